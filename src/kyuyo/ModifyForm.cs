/*
 * The yearly data screen shown inside the main window. Picking an employee in the tree shows the
 * employee's 16 rows of ModifyData (12 months and 4 bonuses: taxable and non-taxable pay, social
 * insurance, withholding tax, employee class, employment insurance, dependants and days worked),
 * which the slip screens fill. The user corrects them and 登録 saves them back to tb_modify, which
 * the year-end adjustment and the management reports read. The management menu prints from here.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// 年間データ修正フォーム
    /// </summary>
    class ModifyForm : MyForm
    {
        public MainForm MainForm;

        /// <summary>
        /// 表示中の社員
        /// </summary>
        EmployeeData CurrentEmpData;

        /// <summary>
        /// True once the user edits a cell of the shown employee; ConfirmClose asks before leaving
        /// while it is set, and only SetModified clears it.
        /// </summary>
        bool modified;

        /// <summary>
        /// グリッドに値を表示している間はtrue（変更扱いにしない）
        /// </summary>
        bool showing;

        public ModifyForm()
        {
            InitializeComponent();
            // Columns 1 to 5 and 7 to 8 take integers only; column 0 holds the read-only row name.
            for (int i = 1; i <= 8; i++)
            {
                // 6列目（雇用保険）はチェックボックス
                if (i != 6)
                    grid.ColumnTypes[i] = KyuyoDataGridViewColumnType.IntegerOnly;
            }
            employeeTree.SetTreeViewAfterSelect(employeeTree_AfterSelect);
        }

        /// <summary>
        /// 社員未選択の状態にする（変更があれば先に登録するか尋ねる）
        /// </summary>
        public void Init()
        {
            // If the user cancels the save prompt, the form keeps the current employee and edits.
            if (!ConfirmClose())
                return;
            ReloadTree();
            ShowEmployee(null);
        }

        public void ShowDataBySno(long sno)
        {
            if (!ConfirmClose())
                return;
            ReloadTree();
            // ShowEmployee also handles null, in which case the form shows the no-employee state.
            ShowEmployee(App.GetEmployee(sno));
        }

        public void ReloadTree()
        {
            // Rebuilding the tree drops its selection, so the shown employee is selected again
            // afterwards.
            employeeTree.BuildByEmployeeList(App.EmpList);
            if (CurrentEmpData != null)
            {
                employeeTree.SelectByEmpsno(CurrentEmpData.sno);
            }
        }

        /// <summary>
        /// 全社員の年間データを印刷する
        /// </summary>
        public void PrintNenkanData()
        {
            // Unsaved grid edits are either saved or discarded before printing; Cancel stops the
            // print.
            if (!ConfirmClose()) return;
            NenkanDataPrint print = new NenkanDataPrint(App.EmpList);
            print.LoadData();
            print.Preview();
        }

        /// <summary>
        /// 変更があれば登録するか尋ねる。キャンセルならfalse
        /// </summary>
        public override bool ConfirmClose()
        {
            // Yes saves the grid; No redraws the current employee, which drops the edits and
            // clears modified; Cancel or closing the dialog returns false so the caller stays put.
            if (!modified)
                return true;

            switch (MessageBox.Show("年間データが変更されています。登録しますか？", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    Save();
                    return true;
                case DialogResult.No:
                    ShowEmployee(CurrentEmpData);
                    return true;
                default:
                    return false;
            }
        }

        void ShowEmployee(EmployeeData emp)
        {
            CurrentEmpData = emp;
            // While showing is true, grid_CellValueChanged ignores the cell writes made by the
            // fill below.
            showing = true;
            grid.Rows.Clear();
            if (emp != null)
            {
                App.GlobalEmployeeSno = emp.sno;
                employeeTree.SelectByEmpsno(emp.sno);
                SetPrevNextButtonState(App.EmpList, emp.sno, btnPrev, btnNext);
                // Loaded before modifyData is read, so the grid shows what this load provides.
                emp.LoadModifyData();
                ModifyData md = emp.modifyData;
                for (int i = 0; i < ModifyData.ROW_COUNT; i++)
                {
                    // Rows 0 to 11 are named 1月 to 12月 and later rows 賞与1 onward, e.g. i=12 gives
                    // 賞与1. Cell order here must match the indexes Save reads; the
                    // employment-insurance value goes in as a bool for the checkbox.
                    grid.Rows.Add(i < 12 ? (i + 1) + "月" : "賞与" + (i - 11),
                        md.GetKazeiSum(i).ToString(), md.GetHikazeiSum(i).ToString(), md.GetShaho(i).ToString(),
                        md.GetGensen(i).ToString(), md.GetShainKubun(i).ToString(), md.GetKoyouHoken(i),
                        md.GetHuyouShinzoku(i).ToString(), md.GetShukkin(i).ToString());
                }
                lblEmployee.Text = emp.CodeAndFullname;
            }
            else
            {
                lblEmployee.Text = "左の一覧から社員を選んでください。";
                btnPrev.Enabled = btnNext.Enabled = false;
            }
            // This also gates the Ctrl+S shortcut in ProcessCmdKey.
            btnSave.Enabled = emp != null;
            showing = false;
            ShowTotal();
            // Called last so filling the grid never leaves the form marked as changed.
            SetModified(false);
        }

        /// <summary>
        /// 登録済みの年間合計を表示する
        /// </summary>
        void ShowTotal()
        {
            if (CurrentEmpData == null)
            {
                lblTotal.Text = "";
                return;
            }
            // Sums salary and bonus totals from modifyData, so it reflects the stored data, not
            // unsaved grid edits; Save calls it again after storing.
            ModifyData md = CurrentEmpData.modifyData;
            lblTotal.Text = string.Format("年間合計（給与＋賞与）　課税 {0}円　非課税 {1}円　社会保険 {2}円　源泉所得税 {3}円",
                Util.FormatMoney(md.年間給与課税計 + md.年間賞与課税計), Util.FormatMoney(md.年間給与非課税計 + md.年間賞与非課税計),
                Util.FormatMoney(md.年間給与社保計 + md.年間賞与社保計), Util.FormatMoney(md.年間給与源泉計 + md.年間賞与源泉計));
        }

        void SetModified(bool b)
        {
            modified = b;
            // The status label is hidden when no employee is shown.
            lblEditingStatus.Visible = CurrentEmpData != null;
            lblEditingStatus.Text = b ? "変更あり" : "登録済み";
            lblEditingStatus.BackColor = b ? Properties.Settings.Default.ESLColorModified : Properties.Settings.Default.ESLColorRegistered;
        }

        /// <summary>
        /// グリッドの値を年間データに書き戻して保存する
        /// </summary>
        void Save()
        {
            if (CurrentEmpData == null)
                return;
            // Commits the cell being edited so its value is included in the reads below.
            grid.EndEdit();
            ModifyData md = CurrentEmpData.modifyData;
            // Relies on the grid holding ROW_COUNT rows in the order ShowEmployee added them.
            for (int i = 0; i < ModifyData.ROW_COUNT; i++)
            {
                DataGridViewCellCollection c = grid.Rows[i].Cells;
                md.SetKazeiSum(i, Util.ParseLong(c[1].Value));
                md.SetHikazeiSum(i, Util.ParseLong(c[2].Value));
                md.SetShaho(i, Util.ParseLong(c[3].Value));
                md.SetGensen(i, Util.ParseLong(c[4].Value));
                md.SetShainKubun(i, Util.ParseLong(c[5].Value));
                // A null or false cell value both count as unchecked.
                md.SetKoyouHoken(i, true.Equals(c[6].Value));
                md.SetHuyouShinzoku(i, Util.ParseLong(c[7].Value));
                md.SetShukkin(i, (int)Util.ParseLong(c[8].Value));
            }
            md.Save();
            ShowTotal();
            SetModified(false);
            App.SetStatusLabel("年間データを登録しました。");
        }

        #region イベント

        private void employeeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EmployeeTreeNode node = (EmployeeTreeNode)e.Node;
            if (node.Type != EmployeeNodeType.EMPLOYEE || (CurrentEmpData != null && CurrentEmpData.sno == node.Sno))
                return;

            if (!ConfirmClose())
            {
                // Cancel puts the tree selection back on the employee still on screen.
                employeeTree.SelectByEmpsno(CurrentEmpData.sno);
                return;
            }
            ShowEmployee(App.GetEmployee(node.Sno));
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits made while ShowEmployee fills the grid are not changes.
            if (!showing)
                SetModified(true);
        }

        /// <summary>
        /// A checkbox otherwise commits only when the cell is left; committing at once fires
        /// CellValueChanged on the click, so the form is marked changed immediately.
        /// </summary>
        private void grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // チェックボックスはすぐに値を確定させる
            if (grid.CurrentCell is DataGridViewCheckBoxCell)
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Nothing happens when there is no previous employee or the user cancels the save
            // prompt.
            if (prevEmp != null && ConfirmClose())
                ShowEmployee(prevEmp);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (nextEmp != null && ConfirmClose())
                ShowEmployee(nextEmp);
        }

        /// <summary>
        /// Each shortcut acts only while its button is enabled, checked in the order save,
        /// previous, next; returning true keeps the key from reaching the grid.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // グリッドの編集中でも効くように、ここでショートカットを処理する
            KeyEventArgs e = new KeyEventArgs(keyData);
            if (IsShortcutRegister(e) && btnSave.Enabled)
            {
                Save();
                return true;
            }
            if (IsShortcutPrev(e) && btnPrev.Enabled)
            {
                btnPrev_Click(null, null);
                return true;
            }
            if (IsShortcutNext(e) && btnNext.Enabled)
            {
                btnNext_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private EmployeeTree employeeTree;
        private Label lblEmployee;
        private Label lblEditingStatus;
        private KyuyoDataGridView grid;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colKazei;
        private DataGridViewTextBoxColumn colHikazei;
        private DataGridViewTextBoxColumn colShaho;
        private DataGridViewTextBoxColumn colGensen;
        private DataGridViewTextBoxColumn colKubun;
        private DataGridViewCheckBoxColumn colKoyouHoken;
        private DataGridViewTextBoxColumn colHuyou;
        private DataGridViewTextBoxColumn colShukkin;
        private Label lblKubun;
        private Label lblTotal;
        private Button btnPrev;
        private Button btnNext;
        private Button btnSave;

        /// <summary>
        /// The grid's column order set here is the index order that ShowEmployee writes and Save
        /// reads, so reordering columns means changing both.
        /// </summary>
        private void InitializeComponent()
        {
            this.employeeTree = new kyuyo.EmployeeTree();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.lblEditingStatus = new System.Windows.Forms.Label();
            this.grid = new kyuyo.KyuyoDataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKazei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHikazei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShaho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGensen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKubun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKoyouHoken = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colHuyou = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShukkin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblKubun = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // employeeTree
            // 
            this.employeeTree.Location = new System.Drawing.Point(0, 0);
            this.employeeTree.Name = "employeeTree";
            this.employeeTree.Size = new System.Drawing.Size(263, 496);
            this.employeeTree.TabIndex = 0;
            // 
            // lblEmployee
            // 
            this.lblEmployee.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEmployee.Location = new System.Drawing.Point(270, 13);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(520, 20);
            this.lblEmployee.TabIndex = 10;
            // 
            // lblEditingStatus
            // 
            this.lblEditingStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEditingStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEditingStatus.Location = new System.Drawing.Point(810, 13);
            this.lblEditingStatus.Name = "lblEditingStatus";
            this.lblEditingStatus.Size = new System.Drawing.Size(100, 24);
            this.lblEditingStatus.TabIndex = 11;
            this.lblEditingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grid
            // 
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colKazei,
            this.colHikazei,
            this.colShaho,
            this.colGensen,
            this.colKubun,
            this.colKoyouHoken,
            this.colHuyou,
            this.colShukkin});
            this.grid.Location = new System.Drawing.Point(270, 44);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 21;
            this.grid.Size = new System.Drawing.Size(700, 346);
            this.grid.TabIndex = 1;
            this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            this.grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.grid_CurrentCellDirtyStateChanged);
            // 
            // colName
            // 
            this.colName.HeaderText = "";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 60;
            // 
            // colKazei
            // 
            this.colKazei.HeaderText = "課税支給額";
            this.colKazei.Name = "colKazei";
            this.colKazei.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKazei.Width = 100;
            // 
            // colHikazei
            // 
            this.colHikazei.HeaderText = "非課税支給額";
            this.colHikazei.Name = "colHikazei";
            this.colHikazei.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHikazei.Width = 95;
            // 
            // colShaho
            // 
            this.colShaho.HeaderText = "社会保険料";
            this.colShaho.Name = "colShaho";
            this.colShaho.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colShaho.Width = 90;
            // 
            // colGensen
            // 
            this.colGensen.HeaderText = "源泉所得税";
            this.colGensen.Name = "colGensen";
            this.colGensen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGensen.Width = 90;
            // 
            // colKubun
            // 
            this.colKubun.HeaderText = "社員区分";
            this.colKubun.Name = "colKubun";
            this.colKubun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKubun.Width = 70;
            // 
            // colKoyouHoken
            // 
            this.colKoyouHoken.HeaderText = "雇用保険";
            this.colKoyouHoken.Name = "colKoyouHoken";
            this.colKoyouHoken.Width = 70;
            // 
            // colHuyou
            // 
            this.colHuyou.HeaderText = "扶養親族";
            this.colHuyou.Name = "colHuyou";
            this.colHuyou.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHuyou.Width = 60;
            // 
            // colShukkin
            // 
            this.colShukkin.HeaderText = "出勤日数";
            this.colShukkin.Name = "colShukkin";
            this.colShukkin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colShukkin.Width = 60;
            // 
            // lblKubun
            // 
            this.lblKubun.Location = new System.Drawing.Point(270, 396);
            this.lblKubun.Name = "lblKubun";
            this.lblKubun.Size = new System.Drawing.Size(700, 18);
            this.lblKubun.TabIndex = 12;
            this.lblKubun.Text = "社員区分　0:常用労働者　1:役員　2:役員で労働者扱い　3:臨時労働者　-1:非在籍";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(270, 420);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(700, 36);
            this.lblTotal.TabIndex = 13;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(270, 466);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(90, 28);
            this.btnPrev.TabIndex = 2;
            this.btnPrev.Text = "← 前へ(F2)";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(366, 466);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 28);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "次へ(F3) →";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(870, 466);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "登録(Ctrl+S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ModifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 600);
            this.Controls.Add(this.employeeTree);
            this.Controls.Add(this.lblEmployee);
            this.Controls.Add(this.lblEditingStatus);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lblKubun);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModifyForm";
            this.Text = "年間データ";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
