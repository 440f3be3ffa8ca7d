/*
 * The monthly pay slip screen shown inside the main window for the processing month. Picking an
 * employee in the tree shows that employee's slip for the month, or a new one filled from the
 * employee's default amounts and computed at once. The attendance, payment and deduction grids
 * edit the slip; a change of attendance or pay (or 計算) computes insurance and income tax with
 * KyuyoMeisaiData.CalcKyuyoKoujyo at the rates of the month's pay date, and 登録 stores the slip
 * and copies its figures into the employee's yearly data (tb_modify), which the year-end
 * adjustment and the payment slip read. A registered (確定) month is read-only. The salary menu
 * prints the month's pay slips, pay list and withholding-tax payment slip from here.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// 給与明細入力フォーム
    /// </summary>
    class KyuyoMeisaiForm : MyForm
    {
        /// <summary>
        /// May be null; the month and payment-slip button updates are then skipped.
        /// </summary>
        public MainForm MainForm;

        /// <summary>
        /// 表示中の社員
        /// </summary>
        public EmployeeData CurrentEmpData;

        /// <summary>
        /// 処理月（最後に使った月として保存される）
        /// </summary>
        public int ProcessMonth
        {
            // Stored in App.LastUsedMonth, which is the same value KyuyoForm starts from.
            get { return App.LastUsedMonth; }
            set { App.LastUsedMonth = value; }
        }

        /// <summary>
        /// The processing month's settings, reloaded by Init. kml_registered decides whether slips
        /// can be edited.
        /// </summary>
        KyuyoData KyuyoData;
        /// <summary>
        /// The slip shown for CurrentEmpData, or null when no employee is shown. kms_sno 0 means it
        /// has not been stored yet.
        /// </summary>
        KyuyoMeisaiData meisai;
        /// <summary>
        /// Set only through SetEditingStatus; ConfirmClose asks to save only when it is Modified.
        /// </summary>
        EditingStatus editingStatus;

        /// <summary>
        /// グリッドに値を表示している間はtrue（変更扱いにしない）
        /// </summary>
        bool showing;

        public KyuyoMeisaiForm()
        {
            InitializeComponent();
            // Only the amount columns are limited to integers; attendance stays text because it
            // holds times such as 160:30.
            gridSikyuu.ColumnTypes[1] = KyuyoDataGridViewColumnType.IntegerOnly;
            gridKoujyo.ColumnTypes[1] = KyuyoDataGridViewColumnType.IntegerOnly;
            gridSyuukei.ColumnTypes[1] = KyuyoDataGridViewColumnType.IntegerOnly;
            // The tree's selection drives which slip is shown.
            employeeTree.SetTreeViewAfterSelect(employeeTree_AfterSelect);
        }

        /// <summary>
        /// 処理月を読み込み直し、社員未選択の状態にする
        /// </summary>
        public void Init()
        {
            KyuyoData = App.GetKyuyoData(ProcessMonth);
            // A registered month keeps its stored item names.
            if (!KyuyoData.kml_registered)
            {
                // 確定前の月は項目名を現在の設定から書き写す
                KyuyoData.CopyMeisaiKoumoku();
                KyuyoData.Save();
            }
            ReloadTree();
            // Drops the shown slip without asking, so unsaved edits are lost. Callers must run
            // ConfirmClose first if that matters.
            ShowEmployee(null);
            if (MainForm != null)
            {
                MainForm.SetKyuyoMonthSelected(ProcessMonth);
            }
            ShowNouhushoButton();
        }

        public void ShowDataBySno(long sno)
        {
            Init();
            // Init clears the screen first, so the slip shown is reread from the database for
            // ProcessMonth.
            ShowEmployee(App.GetEmployee(sno));
        }

        public void ReloadTree()
        {
            employeeTree.BuildByEmployeeList(App.EmpList);
            if (CurrentEmpData != null)
            {
                // Keeps the shown employee selected after the tree is rebuilt.
                employeeTree.SelectByEmpsno(CurrentEmpData.sno);
            }
        }

        /// <summary>
        /// 半年払いの納付書は6月・12月だけ印刷できる
        /// </summary>
        public void ShowNouhushoButton()
        {
            if (MainForm != null)
            {
                MainForm.ShowNouhushoButton(App.systemData.IsNouhushoMaitsuki || ProcessMonth == 6 || ProcessMonth == 12);
            }
        }

        public void SetEditingStatus(bool registered, bool modified)
        {
            // Modified wins over registered: (true, true) gives Modified, (true, false) gives
            // Registered, and (false, false) gives NotRegistered.
            editingStatus = modified ? EditingStatus.Modified : (registered ? EditingStatus.Registered : EditingStatus.NotRegistered);
            switch (editingStatus)
            {
                case EditingStatus.Modified:
                    lblEditingStatus.Text = "変更あり";
                    lblEditingStatus.BackColor = Properties.Settings.Default.ESLColorModified;
                    break;
                case EditingStatus.Registered:
                    lblEditingStatus.Text = "登録済み";
                    lblEditingStatus.BackColor = Properties.Settings.Default.ESLColorRegistered;
                    break;
                default:
                    lblEditingStatus.Text = "未登録";
                    lblEditingStatus.BackColor = Properties.Settings.Default.ESLColorNotRegistered;
                    break;
            }
        }

        /// <summary>
        /// 変更があれば登録するか尋ねる。キャンセルならfalse
        /// </summary>
        public override bool ConfirmClose()
        {
            if (editingStatus != EditingStatus.Modified)
                return true;

            switch (MessageBox.Show("給与明細が変更されています。登録しますか？", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    Save();
                    return true;
                case DialogResult.No:
                    // No rereads the employee's slip through ShowEmployee, which throws away the
                    // edits in memory.
                    ShowEmployee(CurrentEmpData);
                    return true;
                default:
                    // Cancel, or closing the box, keeps the form open with its edits.
                    return false;
            }
        }

        #region 印刷

        public void PreviewMeisai()
        {
            // Printing reads stored slips, so pending edits must be saved or dropped first.
            if (!ConfirmClose()) return;
            KyuyoMeisaiPrint print = new KyuyoMeisaiPrint(ProcessMonth, App.EmpList);
            print.LoadData();
            print.Preview();
        }

        public void PreviewIchiran()
        {
            if (!ConfirmClose()) return;
            KyuyoIchiranPrint print = new KyuyoIchiranPrint(ProcessMonth);
            print.LoadData();
            print.Preview();
        }

        /// <summary>
        /// 源泉納付書（毎月払いは処理月、半年払いは6月・12月までの半年分）
        /// </summary>
        public void PreviewNouhusho(bool maitsuki)
        {
            if (!ConfirmClose()) return;
            NouhushoPrint print = new NouhushoPrint(maitsuki);
            // Month must be set before LoadData.
            print.Month = ProcessMonth;
            print.LoadData();
            print.Preview();
        }

        public void BankTransfer()
        {
            Util.MsgBox("未実装");
        }

        #endregion

        /// <summary>
        /// 社員の明細を表示する。未登録なら社員の既定額から作って計算する（確定済みの月は空のまま）
        /// </summary>
        void ShowEmployee(EmployeeData emp)
        {
            CurrentEmpData = emp;
            // Cleared first, so a null employee leaves an empty, read-only screen.
            meisai = null;
            if (emp != null)
            {
                // Records the employee in App for other screens.
                App.GlobalEmployeeSno = emp.sno;
                employeeTree.SelectByEmpsno(emp.sno);
                SetPrevNextButtonState(App.EmpList, emp.sno, btnPrev, btnNext);
                // Returns null when the employee has no stored slip for the month.
                meisai = KyuyoMeisaiData.Find(emp.sno, ProcessMonth);
                if (meisai == null)
                {
                    meisai = new KyuyoMeisaiData();
                    meisai.KyuyoData = KyuyoData;
                    meisai.kms_month = ProcessMonth;
                    meisai.kms_empsno = emp.sno;
                    // In a registered month, a new slip stays blank and uncomputed, and kms_sno
                    // stays 0, so it shows as 未登録.
                    if (!KyuyoData.kml_registered)
                    {
                        for (int i = 0; i < meisai.kms_sikyuu.Length; i++)
                        {
                            // sdefault and kdefault are read by the same index as the slip's
                            // arrays, so they must be at least as long.
                            meisai.kms_sikyuu[i] = emp.sdefault[i].ToString();
                        }
                        for (int i = 0; i < meisai.kms_koujyo.Length; i++)
                        {
                            meisai.kms_koujyo[i] = emp.kdefault[i].ToString();
                        }
                        CalcMeisai();
                    }
                }
                lblEmployee.Text = emp.CodeAndFullname;
            }
            else
            {
                lblEmployee.Text = "左の一覧から社員を選んでください。";
                btnPrev.Enabled = btnNext.Enabled = false;
            }
            ShowMeisai();
            // The slip counts as registered only when it has a stored row (kms_sno nonzero).
            SetEditingStatus(meisai != null && meisai.kms_sno != 0, false);
        }

        void ShowMeisai()
        {
            DateTime d = KyuyoData.kml_sikyuubi;
            lblMonth.Text = string.Format("{0}月の給与　支給日 {1}年{2}月{3}日{4}", ProcessMonth, Util.WarekiGengouYear(d.Year), d.Month, d.Day,
                KyuyoData.kml_registered ? "　（確定済み）" : "");
            btnKakutei.Text = KyuyoData.kml_registered ? "確定を解除する" : "この月を確定する";

            // Editing needs a slip and an unregistered month; otherwise the value columns and the
            // 計算 and 登録 buttons are locked.
            bool editable = meisai != null && !KyuyoData.kml_registered;
            colKintai.ReadOnly = colSikyuu.ReadOnly = colKoujyo.ReadOnly = !editable;
            btnCalc.Enabled = btnSave.Enabled = editable;
            btnEmployeeInfo.Enabled = meisai != null;

            // While true, grid_CellValueChanged ignores the values added below.
            showing = true;
            gridKintai.Rows.Clear();
            gridSikyuu.Rows.Clear();
            gridKoujyo.Rows.Clear();
            if (meisai != null)
            {
                for (int i = 0; i < meisai.kms_kintai.Length; i++)
                {
                    gridKintai.Rows.Add(KyuyoData.kml_kintainame[i], meisai.kms_kintai[i]);
                }
                // grid_CellValueChanged reads these two rows at indexes 9 and 10, which matches
                // when kms_kintai has nine entries.
                gridKintai.Rows.Add("有休取得日数", meisai.kms_yuukyuushutoku);
                gridKintai.Rows.Add("有休残日数", meisai.kms_yuukyuunokori);
                for (int i = 0; i < meisai.kms_sikyuu.Length; i++)
                {
                    gridSikyuu.Rows.Add(KyuyoData.kml_sikyuuname[i], meisai.kms_sikyuu[i]);
                }
                for (int i = 0; i < meisai.kms_koujyo.Length; i++)
                {
                    gridKoujyo.Rows.Add(KyuyoData.kml_koujyoname[i], meisai.kms_koujyo[i]);
                }
            }
            showing = false;
            ShowSyuukei();
        }

        void ShowSyuukei()
        {
            gridSyuukei.Rows.Clear();
            if (meisai != null)
            {
                gridSyuukei.Rows.Add("課税支給計", meisai.KazeiSum.ToString());
                gridSyuukei.Rows.Add("非課税支給計", meisai.HikazeiSum.ToString());
                // kms_syuukei[0] holds the gross pay, [1] the deduction total, [2] the year-end
                // amount and [8] the net pay.
                gridSyuukei.Rows.Add("総支給額", meisai.kms_syuukei[0]);
                gridSyuukei.Rows.Add("社会保険計", meisai.ShahoKei.ToString());
                gridSyuukei.Rows.Add("控除計", meisai.kms_syuukei[1]);
                gridSyuukei.Rows.Add("年末調整", meisai.kms_syuukei[2]);
                gridSyuukei.Rows.Add("差引支給額", meisai.kms_syuukei[8]);
            }
        }

        /// <summary>
        /// 社会保険・所得税・集計を計算する
        /// </summary>
        void CalcMeisai()
        {
            // Copies the employee's current dependants, class and employment-insurance flag onto
            // the slip, so the slip keeps them for this month.
            meisai.kms_huyoushinzokusuu = CurrentEmpData.HuyouShinzokuCountForShotokuzei;
            meisai.kms_shainkubun = (long)CurrentEmpData.kubun;
            meisai.kms_koyouhoken = CurrentEmpData.koyouhihokensha;

            // 時給の社員は出勤時数から基本給を出す
            string[] t = meisai.kms_kintai[1].Split(':');
            // kms_kintai[1] is read as hours:minutes; "160:30" gives 160*60+30 = 9630 minutes. A
            // value without ':' passes an empty string for the minutes.
            meisai.CalcKyuyoFromWorkTime(CurrentEmpData, (int)(Util.ParseLong(t[0]) * 60 + Util.ParseLong(t.Length > 1 ? t[1] : "")));

            // The year-end amount is set only for target employees, and only in the company's
            // year-end month.
            if (CurrentEmpData.nenmatsutaishou && App.Company.IsDoNenmatsu(ProcessMonth))
            {
                CurrentEmpData.LoadNenmatsuData();
                meisai.Nenmatsu = CurrentEmpData.NenmatsuData.GetGakuToShowKyuyoMeisaiForm(ProcessMonth);
            }

            try
            {
                // 支給日の保険料率で計算する
                Calc.SetProcessDate(KyuyoData.kml_sikyuubi);
                // Must follow SetProcessDate, which sets the date the rates are taken from.
                meisai.CalcKyuyoKoujyo(CurrentEmpData, KyuyoData);
            }
            catch (Exception ex)
            {
                // 税額表にない金額、生年月日の未入力など
                Util.MsgBox("給与を計算できません。\n" + ex.Message);
            }
        }

        /// <summary>
        /// 明細を保存し、年間データの当月分に写す
        /// </summary>
        void Save()
        {
            // kms_sno 0 means no stored row yet. Insert's key is kept, so a later Save updates
            // that row instead of adding another.
            if (meisai.kms_sno == 0)
            {
                meisai.kms_sno = meisai.Insert();
            }
            else
            {
                meisai.Save();
            }

            // Zero-based month index; ProcessMonth 4 writes slot 3.
            int m = ProcessMonth - 1;
            // The yearly data is loaded before the setters, which write only this month's slot.
            CurrentEmpData.LoadModifyData();
            ModifyData md = CurrentEmpData.modifyData;
            md.SetKazeiSum(m, meisai.KazeiSum);
            md.SetHikazeiSum(m, meisai.HikazeiSum);
            md.SetShaho(m, meisai.ShahoKei);
            md.SetGensen(m, meisai.Shotokuzei);
            md.SetShainKubun(m, meisai.kms_shainkubun);
            md.SetKoyouHoken(m, meisai.kms_koyouhoken);
            md.SetHuyouShinzoku(m, meisai.kms_huyoushinzokusuu);
            // The attendance days string goes through Util.ParseLong before it is stored as an
            // int.
            md.SetShukkin(m, (int)Util.ParseLong(meisai.GetShukkinNissuuString()));
            md.Save();

            // The slip is stored and matches the screen, so the status shows 登録済み.
            SetEditingStatus(true, false);
            App.SetStatusLabel("給与明細を保存しました。");
        }

        #region イベント

        private void employeeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EmployeeTreeNode node = (EmployeeTreeNode)e.Node;
            // Department nodes are ignored, and so is the current employee. This also ends the
            // re-entry caused by SelectByEmpsno in ShowEmployee and below.
            if (node.Type != EmployeeNodeType.EMPLOYEE || (CurrentEmpData != null && CurrentEmpData.sno == node.Sno))
                return;

            if (!ConfirmClose())
            {
                // Cancel puts the tree back on the shown employee. The AfterSelect this raises
                // returns at the check above. CurrentEmpData is set here, because Cancel is only
                // possible while a slip is modified.
                employeeTree.SelectByEmpsno(CurrentEmpData.sno);
                return;
            }
            ShowEmployee(App.GetEmployee(node.Sno));
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips values written by the form itself and changes made while no slip is shown.
            if (showing || meisai == null)
                return;

            // Whichever grid fired, the whole slip is rebuilt from all three grids. Amounts are
            // normalised through Util.ParseLong.
            for (int i = 0; i < meisai.kms_kintai.Length; i++)
            {
                meisai.kms_kintai[i] = Convert.ToString(gridKintai[1, i].Value);
            }
            meisai.kms_yuukyuushutoku = Convert.ToString(gridKintai[1, 9].Value);
            meisai.kms_yuukyuunokori = Convert.ToString(gridKintai[1, 10].Value);
            for (int i = 0; i < meisai.kms_sikyuu.Length; i++)
            {
                meisai.kms_sikyuu[i] = Util.ParseLong(gridSikyuu[1, i].Value).ToString();
            }
            for (int i = 0; i < meisai.kms_koujyo.Length; i++)
            {
                meisai.kms_koujyo[i] = Util.ParseLong(gridKoujyo[1, i].Value).ToString();
            }
            // The gross and deduction totals are set before Syuukei, which works out the remaining
            // summary values.
            meisai.kms_syuukei[0] = meisai.KazeiHikazeiSum.ToString();
            meisai.kms_syuukei[1] = meisai.KoujyoSum.ToString();
            meisai.Syuukei();

            // A deduction edit keeps the typed amounts. An attendance or pay edit recomputes,
            // overwriting pay row 0 and deduction rows 0 to 3 with the results.
            if (sender != gridKoujyo)
            {
                // 勤怠・支給が変われば保険料と税額を計算し直す（時給の基本給も）
                CalcMeisai();
                // The write-back is guarded, so it does not run this handler again.
                showing = true;
                gridSikyuu[1, 0].Value = meisai.kms_sikyuu[0];
                for (int i = 0; i < 4; i++)
                {
                    gridKoujyo[1, i].Value = meisai.kms_koujyo[i];
                }
                showing = false;
            }
            ShowSyuukei();
            // Any edit marks the slip Modified; registered stays as stored.
            SetEditingStatus(meisai.kms_sno != 0, true);
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            CalcMeisai();
            // The whole slip is redrawn, because CalcMeisai may change pay and deduction values.
            ShowMeisai();
            SetEditingStatus(meisai.kms_sno != 0, true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Moves only when ConfirmClose allows it.
            if (ConfirmClose()) ShowEmployee(prevEmp);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (ConfirmClose()) ShowEmployee(nextEmp);
        }

        private void btnKakutei_Click(object sender, EventArgs e)
        {
            if (!ConfirmClose()) return;
            // Toggles confirmation for the whole month. ShowMeisai then reapplies the read-only
            // state and the button text.
            KyuyoData.kml_registered = !KyuyoData.kml_registered;
            KyuyoData.Save();
            ShowMeisai();
        }

        private void btnEmployeeInfo_Click(object sender, EventArgs e)
        {
            // Passes this form and the employee's sno to MainForm.ShowEmployeeForm.
            GoBackParameter gb = new GoBackParameter();
            gb.Form = this;
            gb.emp_sno = CurrentEmpData.sno;
            MainForm.ShowEmployeeForm(gb);
        }

        /// <summary>
        /// Ctrl+S・F2・F3 はグリッドの編集中でも受け取る
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey runs before the focused control, so these shortcuts also work while a
            // grid cell is being edited.
            KeyEventArgs e = new KeyEventArgs(keyData);
            Button b = IsShortcutRegister(e) ? btnSave : IsShortcutPrev(e) ? btnPrev : IsShortcutNext(e) ? btnNext : null;
            if (b == null)
                return base.ProcessCmdKey(ref msg, keyData);

            // ボタンにフォーカスを移して入力中のセルを確定させる
            b.Select();
            b.PerformClick();
            // True stops the key from reaching the grid as well.
            return true;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Disposed together with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls created in InitializeComponent. Only the value columns colKintai, colSikyuu and
        /// colKoujyo change to read-only at run time.
        /// </summary>
        private EmployeeTree employeeTree;
        private Label lblMonth;
        private Label lblEmployee;
        private Label lblEditingStatus;
        private KyuyoDataGridView gridKintai;
        private KyuyoDataGridView gridSikyuu;
        private KyuyoDataGridView gridKoujyo;
        private KyuyoDataGridView gridSyuukei;
        private DataGridViewTextBoxColumn colKintaiName;
        private DataGridViewTextBoxColumn colKintai;
        private DataGridViewTextBoxColumn colSikyuuName;
        private DataGridViewTextBoxColumn colSikyuu;
        private DataGridViewTextBoxColumn colKoujyoName;
        private DataGridViewTextBoxColumn colKoujyo;
        private DataGridViewTextBoxColumn colSyuukeiName;
        private DataGridViewTextBoxColumn colSyuukei;
        private Button btnPrev;
        private Button btnNext;
        private Button btnEmployeeInfo;
        private Button btnCalc;
        private Button btnSave;
        private Button btnKakutei;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.employeeTree = new kyuyo.EmployeeTree();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.lblEditingStatus = new System.Windows.Forms.Label();
            this.gridKintai = new kyuyo.KyuyoDataGridView();
            this.colKintaiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKintai = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridSikyuu = new kyuyo.KyuyoDataGridView();
            this.colSikyuuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSikyuu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKoujyo = new kyuyo.KyuyoDataGridView();
            this.colKoujyoName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKoujyo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridSyuukei = new kyuyo.KyuyoDataGridView();
            this.colSyuukeiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSyuukei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnEmployeeInfo = new System.Windows.Forms.Button();
            this.btnCalc = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnKakutei = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridKintai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSikyuu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKoujyo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSyuukei)).BeginInit();
            this.SuspendLayout();
            // 
            // employeeTree
            // 
            this.employeeTree.Location = new System.Drawing.Point(0, 0);
            this.employeeTree.Name = "employeeTree";
            this.employeeTree.Size = new System.Drawing.Size(263, 496);
            this.employeeTree.TabIndex = 0;
            // 
            // lblMonth
            // 
            this.lblMonth.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMonth.Location = new System.Drawing.Point(270, 13);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(520, 20);
            this.lblMonth.TabIndex = 10;
            // 
            // lblEmployee
            // 
            this.lblEmployee.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEmployee.Location = new System.Drawing.Point(270, 40);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(520, 20);
            this.lblEmployee.TabIndex = 11;
            // 
            // lblEditingStatus
            // 
            this.lblEditingStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEditingStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEditingStatus.Location = new System.Drawing.Point(810, 13);
            this.lblEditingStatus.Name = "lblEditingStatus";
            this.lblEditingStatus.Size = new System.Drawing.Size(100, 24);
            this.lblEditingStatus.TabIndex = 12;
            this.lblEditingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridKintai
            // 
            this.gridKintai.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridKintai.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKintaiName,
            this.colKintai});
            this.gridKintai.Location = new System.Drawing.Point(270, 68);
            this.gridKintai.Name = "gridKintai";
            this.gridKintai.RowHeadersVisible = false;
            this.gridKintai.RowTemplate.Height = 21;
            this.gridKintai.Size = new System.Drawing.Size(200, 246);
            this.gridKintai.TabIndex = 1;
            this.gridKintai.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            // 
            // colKintaiName
            // 
            this.colKintaiName.HeaderText = "勤怠";
            this.colKintaiName.Name = "colKintaiName";
            this.colKintaiName.ReadOnly = true;
            this.colKintaiName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKintaiName.FillWeight = 110F;
            // 
            // colKintai
            // 
            this.colKintai.HeaderText = "日数・時間";
            this.colKintai.Name = "colKintai";
            this.colKintai.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKintai.FillWeight = 85F;
            // 
            // gridSikyuu
            // 
            this.gridSikyuu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSikyuu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSikyuuName,
            this.colSikyuu});
            this.gridSikyuu.Location = new System.Drawing.Point(480, 68);
            this.gridSikyuu.Name = "gridSikyuu";
            this.gridSikyuu.RowHeadersVisible = false;
            this.gridSikyuu.RowTemplate.Height = 21;
            this.gridSikyuu.Size = new System.Drawing.Size(220, 386);
            this.gridSikyuu.TabIndex = 2;
            this.gridSikyuu.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            // 
            // colSikyuuName
            // 
            this.colSikyuuName.HeaderText = "支給";
            this.colSikyuuName.Name = "colSikyuuName";
            this.colSikyuuName.ReadOnly = true;
            this.colSikyuuName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSikyuuName.FillWeight = 120F;
            // 
            // colSikyuu
            // 
            this.colSikyuu.HeaderText = "金額";
            this.colSikyuu.Name = "colSikyuu";
            this.colSikyuu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSikyuu.FillWeight = 95F;
            // 
            // gridKoujyo
            // 
            this.gridKoujyo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridKoujyo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKoujyoName,
            this.colKoujyo});
            this.gridKoujyo.Location = new System.Drawing.Point(710, 68);
            this.gridKoujyo.Name = "gridKoujyo";
            this.gridKoujyo.RowHeadersVisible = false;
            this.gridKoujyo.RowTemplate.Height = 21;
            this.gridKoujyo.Size = new System.Drawing.Size(200, 206);
            this.gridKoujyo.TabIndex = 3;
            this.gridKoujyo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            // 
            // colKoujyoName
            // 
            this.colKoujyoName.HeaderText = "控除";
            this.colKoujyoName.Name = "colKoujyoName";
            this.colKoujyoName.ReadOnly = true;
            this.colKoujyoName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKoujyoName.FillWeight = 110F;
            // 
            // colKoujyo
            // 
            this.colKoujyo.HeaderText = "金額";
            this.colKoujyo.Name = "colKoujyo";
            this.colKoujyo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKoujyo.FillWeight = 85F;
            // 
            // gridSyuukei
            // 
            this.gridSyuukei.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSyuukei.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSyuukeiName,
            this.colSyuukei});
            this.gridSyuukei.Location = new System.Drawing.Point(710, 288);
            this.gridSyuukei.Name = "gridSyuukei";
            this.gridSyuukei.ReadOnly = true;
            this.gridSyuukei.RowHeadersVisible = false;
            this.gridSyuukei.RowTemplate.Height = 21;
            this.gridSyuukei.Size = new System.Drawing.Size(200, 166);
            this.gridSyuukei.TabIndex = 4;
            this.gridSyuukei.TabStop = false;
            // 
            // colSyuukeiName
            // 
            this.colSyuukeiName.HeaderText = "集計";
            this.colSyuukeiName.Name = "colSyuukeiName";
            this.colSyuukeiName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSyuukeiName.FillWeight = 110F;
            // 
            // colSyuukei
            // 
            this.colSyuukei.HeaderText = "金額";
            this.colSyuukei.Name = "colSyuukei";
            this.colSyuukei.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSyuukei.FillWeight = 85F;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(270, 466);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(90, 28);
            this.btnPrev.TabIndex = 5;
            this.btnPrev.Text = "← 前へ(F2)";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(366, 466);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 28);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "次へ(F3) →";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnEmployeeInfo
            // 
            this.btnEmployeeInfo.Location = new System.Drawing.Point(480, 466);
            this.btnEmployeeInfo.Name = "btnEmployeeInfo";
            this.btnEmployeeInfo.Size = new System.Drawing.Size(100, 28);
            this.btnEmployeeInfo.TabIndex = 7;
            this.btnEmployeeInfo.Text = "社員情報修正";
            this.btnEmployeeInfo.UseVisualStyleBackColor = true;
            this.btnEmployeeInfo.Click += new System.EventHandler(this.btnEmployeeInfo_Click);
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(610, 466);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(90, 28);
            this.btnCalc.TabIndex = 8;
            this.btnCalc.Text = "計算";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(710, 466);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "登録(Ctrl+S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnKakutei
            // 
            this.btnKakutei.Location = new System.Drawing.Point(810, 466);
            this.btnKakutei.Name = "btnKakutei";
            this.btnKakutei.Size = new System.Drawing.Size(100, 28);
            this.btnKakutei.TabIndex = 13;
            this.btnKakutei.UseVisualStyleBackColor = true;
            this.btnKakutei.Click += new System.EventHandler(this.btnKakutei_Click);
            // 
            // KyuyoMeisaiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 600);
            this.Controls.Add(this.employeeTree);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.lblEmployee);
            this.Controls.Add(this.lblEditingStatus);
            this.Controls.Add(this.gridKintai);
            this.Controls.Add(this.gridSikyuu);
            this.Controls.Add(this.gridKoujyo);
            this.Controls.Add(this.gridSyuukei);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnEmployeeInfo);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnKakutei);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "KyuyoMeisaiForm";
            this.Text = "給与明細";
            ((System.ComponentModel.ISupportInitialize)(this.gridKintai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSikyuu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKoujyo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSyuukei)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
