/*
 * The company settings screen, shown inside the main window (基礎設定). Its tabs edit the company's
 * row (CompanyData), the file's settings kept in tb_value (SystemData), the departments and the names
 * of the pay, deduction and attendance items. Departments are written at once by AddDepartmentForm;
 * everything else is written by the save button (or Ctrl+S) in one transaction, after which the data
 * the other screens read (App.Company, App.systemData, the item lists, Calc's employment insurance
 * rate) is loaded again.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// 基礎設定（事業所情報・保険料率・部門・項目名）画面
    /// </summary>
    public partial class CompanyForm : MyForm
    {
        /// <summary>
        /// 表示してから保存していない変更があるか
        /// </summary>
        bool modified = false;

        /// <summary>
        /// 表示している給与ファイル
        /// </summary>
        string filePath;

        public CompanyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls are filled before the change handlers are attached, so the values loaded on
        /// first display do not set modified; on later reloads ShowData clears the flag itself at
        /// its end.
        /// </summary>
        private void CompanyForm_Load(object sender, EventArgs e)
        {
            ShowData();

            // 値の変更を検知する
            foreach (Control c in GetAllControls(this))
            {
                // Each TextBox, CheckBox, ComboBox and DataGridView found under the form gets
                // Changed, so editing any of them marks the screen unsaved.
                if (c is TextBox) c.TextChanged += Changed;
                else if (c is CheckBox) ((CheckBox)c).CheckedChanged += Changed;
                else if (c is ComboBox) ((ComboBox)c).SelectedIndexChanged += Changed;
                else if (c is DataGridView) ((DataGridView)c).CellValueChanged += Changed;
            }
        }

        /// <summary>
        /// Only sets the flag; ConfirmClose reads it and Save or a discard clears it.
        /// </summary>
        void Changed(object sender, EventArgs e)
        {
            modified = true;
        }

        void ShowData()
        {
            // Remembered so that Save can tell whether the current pay file changed while this
            // screen was open.
            filePath = App.CurrentKyuyoFilePath;
            CompanyData c = App.Company;
            txtName.Text = c.cmp_name;
            txtKanaName.Text = c.cmp_kananame;
            txtPostno.Text = c.cmp_postno;
            txtAddress.Text = c.cmp_address;
            txtTelno.Text = c.cmp_telno;
            txtDelegateName.Text = c.cmp_delegatename;
            // The five boxes hold the parts of the number in order; Save joins them back with "-".
            for (int i = 0; i < 5; i++)
            {
                RoudouHokenBangouBoxes()[i].Text = c.GetRoudouHokenBangouPart(i);
            }

            cmbNenmatsuKanpu.Items.Clear();
            foreach (NenmatsuKanpu k in Enum.GetValues(typeof(NenmatsuKanpu)))
            {
                cmbNenmatsuKanpu.Items.Add(Enums.ToString(k));
            }
            // The items were added in enum declaration order, so the enum's integer value is used
            // directly as the index; this holds only while the enum values run 0, 1, 2… in that
            // order.
            cmbNenmatsuKanpu.SelectedIndex = (int)c.cmp_nenmatsukanpu;
            cmbNenmatsuTyoushuu.Items.Clear();
            foreach (NenmatsuTyoushuu t in Enum.GetValues(typeof(NenmatsuTyoushuu)))
            {
                cmbNenmatsuTyoushuu.Items.Add(Enums.ToString(t));
            }
            cmbNenmatsuTyoushuu.SelectedIndex = (int)c.cmp_nenmatsutyoushuu;

            // 0:切上げ 1:切捨て 2:四捨五入 3:五捨六入
            cmbKenkouHokenRound.SelectedIndex = (int)c.cmp_kenkouhokenround;
            cmbKouseiNenkinRound.SelectedIndex = (int)c.cmp_kouseinenkinround;
            cmbJikyuuRound.SelectedIndex = (int)c.cmp_jikyuuround;

            txtKtHH.Text = c.cmp_kt_h_h.ToString();
            txtKtHS.Text = c.cmp_kt_h_s.ToString();
            txtKtKH.Text = c.cmp_kt_k_h.ToString();
            txtKtKS.Text = c.cmp_kt_k_s.ToString();
            txtKtKekkin.Text = c.cmp_kt_kekkin.ToString();
            txtKtHushuurou.Text = c.cmp_kt_hushuurou.ToString();
            // 時間外の割増率はSystemDataに読み込まれないので直接読む
            txtOver45.Text = DB.ToString(App.DB.GetOne("select val_value from tb_value where val_name=?", "jikangai_over45"));
            txtOver60.Text = DB.ToString(App.DB.GetOne("select val_value from tb_value where val_name=?", "jikangai_over60"));

            SystemData sd = App.systemData;
            cmbTodouhuken.Items.Clear();
            foreach (TodouhukenTableRow r in Calc.TodouhukenList)
            {
                cmbTodouhuken.Items.Add(new CustomItem(r.name, r.code));
            }
            cmbTodouhuken.SelectByTag(sd.todouhuken);
            chkShahoAuto.Checked = sd.shahoritsu_auto;
            txtKenpo1.Text = sd.kenpo_ritsu1.ToString();
            txtKenpo2.Text = sd.kenpo_ritsu2.ToString();
            txtKousei.Text = sd.kousei_ritsu.ToString();
            chkKoyouAuto.Checked = sd.koyouritsu_auto;
            // koyou_jigyouは1から（KoyouHokenJigyouKubunの順）
            cmbKoyouJigyou.SelectedIndex = sd.koyou_jigyou - 1;
            txtKoyou.Text = sd.koyou_ritsu.ToString();
            // kyuyo_timing is stored from 1 while the list index starts at 0; Save adds the 1
            // back.
            cmbKyuyoTiming.SelectedIndex = (int)sd.kyuyo_timing - 1;
            txtGensenSeiribangou.Text = sd.gensen_senribangou;
            cmbGensenNouhu.SelectedIndex = (int)sd.gensen_nouhu;
            // Both boxes get the stored password, so Save's match check passes unless the user
            // edits only one of them.
            txtPassword.Text = sd.password;
            txtPassword2.Text = sd.password;
            chkCustomFormat.Checked = sd.use_custom_format;
            txtCustomFormat.Text = sd.custom_format_filename;
            // Called after the auto checkboxes and the prefecture are set, so the enabled state
            // and the auto labels match the loaded values.
            ShowAutoRates();

            ShowDepartments();

            // Taxable items come first, then non-taxable ones, in one grid; Save finds non-taxable
            // item i at row (taxable count + i), e.g. with 10 taxable items 非課税1 is row 10.
            gridShikyuu.Rows.Clear();
            for (int i = 0; i < App.KyuyoKazeiKoumokuList.Length; i++)
            {
                gridShikyuu.Rows.Add("課税" + (i + 1), App.KyuyoKazeiKoumokuList[i].name);
            }
            for (int i = 0; i < App.KyuyoHikazeiKoumokuList.Length; i++)
            {
                gridShikyuu.Rows.Add("非課税" + (i + 1), App.KyuyoHikazeiKoumokuList[i].name);
            }
            gridKoujyo.Rows.Clear();
            for (int i = 0; i < App.KyuyoKoujyoKoumokuList.Length; i++)
            {
                gridKoujyo.Rows.Add((i + 1).ToString(), App.KyuyoKoujyoKoumokuList[i].name);
            }
            gridKintai.Rows.Clear();
            for (int i = 0; i < App.KyuyoKintaiKoumokuList.Length; i++)
            {
                gridKintai.Rows.Add((i + 1).ToString(), App.KyuyoKintaiKoumokuList[i].name);
            }
            // Filling the controls fires Changed whenever the handlers are already attached (a
            // reload from Save), so the flag is cleared last.
            modified = false;
        }

        /// <summary>
        /// The order must match the part index used by GetRoudouHokenBangouPart and by Save's join.
        /// </summary>
        KyuyoTextbox[] RoudouHokenBangouBoxes()
        {
            return new KyuyoTextbox[] { txtRoudouHoken0, txtRoudouHoken1, txtRoudouHoken2, txtRoudouHoken3, txtRoudouHoken4 };
        }

        /// <summary>
        /// 自動設定の料率を表示し、自動のときは手入力の料率を使えなくする
        /// </summary>
        void ShowAutoRates()
        {
            // Disabling only blocks input; Save still parses and writes these boxes, so they must
            // keep valid numbers even in auto mode.
            txtKenpo1.Enabled = !chkShahoAuto.Checked;
            txtKenpo2.Enabled = !chkShahoAuto.Checked;
            // Cleared first so the labels stay empty when no prefecture is chosen or no table row
            // is found for it.
            lblKenpo1Auto.Text = "";
            lblKenpo2Auto.Text = "";
            if (chkShahoAuto.Checked && cmbTodouhuken.SelectedItem != null)
            {
                TodouhukenbetsuKenkouhokenryouTableRow row = Calc.GetKenkouhokenryouTableRow((string)cmbTodouhuken.SelectedItemObj);
                if (row != null)
                {
                    lblKenpo1Auto.Text = string.Format("自動：{0:0.###}％", row.kenpo_ritsu);
                    // The second rate adds kaigo_ritsu to kenpo_ritsu; "0.###" prints up to three
                    // decimals, so 10.0 shows as "10" and 9.875 as "9.875".
                    lblKenpo2Auto.Text = string.Format("自動：{0:0.###}％", row.kenpo_ritsu + row.kaigo_ritsu);
                }
            }
            txtKoyou.Enabled = !chkKoyouAuto.Checked;
            // The automatic employment insurance rate is shown per thousand.
            lblKoyouAuto.Text = chkKoyouAuto.Checked ? "自動：" + Calc.雇用保険料率 + "/1000" : "";
        }

        /// <summary>
        /// 自動設定のチェックや都道府県が変わったとき
        /// </summary>
        private void autoRates_Changed(object sender, EventArgs e)
        {
            ShowAutoRates();
        }

        private void btnFindAddress_Click(object sender, EventArgs e)
        {
            string address = Util.FindAddressByPostno(txtPostno.Text);
            // An empty string from the lookup means no address matched the postal code; the
            // address box is then left as it was.
            if (address == "")
            {
                Util.MsgBox("郵便番号に該当する住所が見つかりません。");
                return;
            }
            txtAddress.Text = address;
        }

        /// <summary>
        /// 様式ファイルを自分専用フォーマットのフォルダにコピーして使う
        /// </summary>
        private void btnCustomFormat_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excelファイル (*.xls)|*.xls";
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            // Only the file name is kept (in txtCustomFormat), so the file must live in
            // CustomFormatDirectory under that name.
            string dest = App.CustomFormatDirectory + "/" + Path.GetFileName(dialog.FileName);
            try
            {
                // Skips the copy when the chosen file already is the destination, since copying a
                // file onto itself raises an IOException; otherwise an existing file of that name
                // is overwritten.
                if (Path.GetFullPath(dialog.FileName) != Path.GetFullPath(dest))
                    File.Copy(dialog.FileName, dest, true);
            }
            catch (Exception ex)
            {
                Util.MsgBox("様式ファイルをコピーできません。\n" + ex.Message);
                return;
            }
            // Setting these fires Changed, so the choice counts as an unsaved change until Save.
            txtCustomFormat.Text = Path.GetFileName(dest);
            chkCustomFormat.Checked = true;
        }

        #region 部門

        void ShowDepartments()
        {
            treeDepartment.Nodes.Clear();
            TreeNode root = new TreeNode(App.Company.cmp_name);
            // The root stands for the company itself (dep_sno 0); the tag is a boxed long so the
            // (long) unboxing casts on Tag succeed, which an int would not.
            root.Tag = 0L;
            AddDepartmentNodes(root);
            treeDepartment.Nodes.Add(root);
            treeDepartment.ExpandAll();
            treeDepartment.SelectedNode = root;
        }

        void AddDepartmentNodes(TreeNode parent)
        {
            foreach (DepartmentData d in App.Company.departments)
            {
                // Scans the whole department list for children of this node; dep_sno 0 is skipped
                // because it is the company, already shown as the root.
                if (d.dep_sno != 0 && d.dep_parentsno == (long)parent.Tag)
                {
                    TreeNode node = new TreeNode(d.dep_name);
                    node.Tag = d.dep_sno;
                    AddDepartmentNodes(node);
                    parent.Nodes.Add(node);
                }
            }
        }

        private void btnAddDepartment_Click(object sender, EventArgs e)
        {
            using (AddDepartmentForm form = new AddDepartmentForm())
            {
                form.Mode = AddDepartmentFormMode.Add;
                // With nothing selected the new department goes directly under the company.
                form.ParentDeptSno = treeDepartment.SelectedNode == null ? 0L : (long)treeDepartment.SelectedNode.Tag;
                if (form.ShowDialog() == DialogResult.OK)
                    ShowDepartments();
            }
        }

        private void btnEditDepartment_Click(object sender, EventArgs e)
        {
            TreeNode node = treeDepartment.SelectedNode;
            // 会社自体（dep_sno 0）は部門として変更できない
            if (node == null || node.Parent == null)
            {
                Util.MsgBox("変更する部門を選んでください。");
                return;
            }
            using (AddDepartmentForm form = new AddDepartmentForm())
            {
                form.Mode = AddDepartmentFormMode.Edit;
                form.DeptSno = (long)node.Tag;
                form.ParentDeptSno = (long)node.Parent.Tag;
                if (form.ShowDialog() == DialogResult.OK)
                    ShowDepartments();
            }
        }

        #endregion

        #region 保存

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void CompanyForm_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps the shortcut key from also reaching the focused control.
            if (IsShortcutRegister(e))
            {
                e.SuppressKeyPress = true;
                Save();
            }
        }

        /// <summary>
        /// 数値の入力欄を読む（Integerの欄は整数のみ）。正しくなければメッセージを出してその欄を選ぶ。
        /// </summary>
        bool ParseRate(KyuyoTextbox box, out double value)
        {
            // Accepts only values of zero or more, and for Integer boxes only whole numbers: "2"
            // passes, "1.5" and "-1" fail.
            if (double.TryParse(box.Text, out value) && value >= 0
                && (box.Type != KyuyoTextboxType.Integer || value == Math.Floor(value)))
                return true;
            Util.MsgBox(box.Description + "に正しい数値を入力してください。");
            // The cast requires each checked box to sit directly on a tab page; that page is
            // brought to front so the selected box is visible.
            tabControl1.SelectedTab = (TabPage)box.Parent;
            box.Select();
            return false;
        }

        bool Save()
        {
            // 表示中に給与ファイルが切り替わったなら、前のファイルの値を書き込まない
            if (filePath != App.CurrentKyuyoFilePath)
            {
                Util.MsgBox("給与ファイルが切り替わったので、基礎設定を表示し直します。");
                ShowData();
                return false;
            }
            // The array order fixes the meaning of rates[i]: 0–3 overtime kinds, 4 absence, 5
            // non-work, 6–7 over-45/over-60, 8–9 health insurance, 10 pension, 11 employment
            // insurance; reordering it shifts every write below.
            KyuyoTextbox[] rateBoxes = { txtKtHH, txtKtHS, txtKtKH, txtKtKS, txtKtKekkin, txtKtHushuurou,
                txtOver45, txtOver60, txtKenpo1, txtKenpo2, txtKousei, txtKoyou };
            double[] rates = new double[rateBoxes.Length];
            for (int i = 0; i < rateBoxes.Length; i++)
            {
                // Stops at the first invalid box, which ParseRate has already reported and
                // focused.
                if (!ParseRate(rateBoxes[i], out rates[i]))
                    return false;
            }
            if (txtPassword.Text != txtPassword2.Text)
            {
                Util.MsgBox("パスワードと確認用のパスワードが一致しません。");
                tabControl1.SelectedTab = tabHoken;
                return false;
            }
            if (chkCustomFormat.Checked && txtCustomFormat.Text == "")
            {
                Util.MsgBox("独自の帳票様式を使うときは様式ファイルを選んでください。");
                tabControl1.SelectedTab = tabHoken;
                return false;
            }
            // Only the four overtime rates are compared with the statutory minimums, and the user
            // may still choose to save.
            if (rates[0] < Calc.HOUTEI_KT_H_H || rates[1] < Calc.HOUTEI_KT_H_S || rates[2] < Calc.HOUTEI_KT_K_H || rates[3] < Calc.HOUTEI_KT_K_S)
            {
                if (Util.DialogYesNo("割増率が法定の割増率を下回っています。このまま保存しますか？") != DialogResult.Yes)
                    return false;
            }
            // Commits any cell still being edited so its text is in Cells[1].Value when the names
            // are read below.
            gridShikyuu.EndEdit();
            gridKoujyo.EndEdit();
            gridKintai.EndEdit();

            // Loads the stored row and overwrites only the edited fields, so columns this screen
            // does not show keep their stored values.
            CompanyData c = new CompanyData();
            c.LoadBySno(App.Company.cmp_sno);
            c.cmp_name = txtName.Text;
            c.cmp_kananame = txtKanaName.Text;
            c.cmp_postno = txtPostno.Text;
            c.cmp_address = txtAddress.Text;
            c.cmp_telno = txtTelno.Text;
            c.cmp_delegatename = txtDelegateName.Text;
            string[] parts = new string[5];
            for (int i = 0; i < 5; i++)
            {
                parts[i] = RoudouHokenBangouBoxes()[i].Text.Trim();
            }
            c.cmp_roudouhokenbangou = string.Join("-", parts);
            // With all five parts empty the join gives four separators only, "----", which is
            // stored as an empty number.
            if (c.cmp_roudouhokenbangou == "----")
                c.cmp_roudouhokenbangou = "";
            c.cmp_nenmatsukanpu = (NenmatsuKanpu)cmbNenmatsuKanpu.SelectedIndex;
            c.cmp_nenmatsutyoushuu = (NenmatsuTyoushuu)cmbNenmatsuTyoushuu.SelectedIndex;
            c.cmp_kenkouhokenround = cmbKenkouHokenRound.SelectedIndex;
            c.cmp_kouseinenkinround = cmbKouseiNenkinRound.SelectedIndex;
            c.cmp_jikyuuround = cmbJikyuuRound.SelectedIndex;
            // The rates are narrowed from double to float for the company row.
            c.cmp_kt_h_h = (float)rates[0];
            c.cmp_kt_h_s = (float)rates[1];
            c.cmp_kt_k_h = (float)rates[2];
            c.cmp_kt_k_s = (float)rates[3];
            c.cmp_kt_kekkin = (float)rates[4];
            c.cmp_kt_hushuurou = (float)rates[5];

            DB db = App.DB;
            // Every write below runs in one transaction; if any of them throws before Commit,
            // disposing the transaction rolls all of them back and the reload steps after the
            // block are skipped.
            using (System.Data.SQLite.SQLiteTransaction trans = db.Begin())
            {
                c.Save();

                SystemData.InsertOrUpdate(db, "jikangai_over45", rates[6]);
                SystemData.InsertOrUpdate(db, "jikangai_over60", rates[7]);
                SystemData.InsertOrUpdate(db, "shahoritsu_auto", Util.DBValue(chkShahoAuto));
                if (cmbTodouhuken.SelectedItem != null)
                    SystemData.InsertOrUpdate(db, "todouhuken", cmbTodouhuken.SelectedItemObj);
                SystemData.InsertOrUpdate(db, "kenpo_ritsu1", rates[8]);
                SystemData.InsertOrUpdate(db, "kenpo_ritsu2", rates[9]);
                SystemData.InsertOrUpdate(db, "kousei_ritsu", rates[10]);
                SystemData.InsertOrUpdate(db, "koyouritsu_auto", Util.DBValue(chkKoyouAuto));
                // Adds back the 1 that ShowData subtracts for the list index.
                SystemData.InsertOrUpdate(db, "koyou_jigyou", cmbKoyouJigyou.SelectedIndex + 1);
                // The cast to long drops any fraction, e.g. 3.9 is stored as 3.
                SystemData.InsertOrUpdate(db, "koyou_ritsu", (long)rates[11]);
                SystemData.InsertOrUpdate(db, "kyuyo_timing", cmbKyuyoTiming.SelectedIndex + 1);
                SystemData.InsertOrUpdate(db, "gensen_senribangou", txtGensenSeiribangou.Text);
                SystemData.InsertOrUpdate(db, "gensen_nouhu", cmbGensenNouhu.SelectedIndex);
                SystemData.InsertOrUpdate(db, "password", txtPassword.Text);
                SystemData.InsertOrUpdate(db, "use_custom_format", Util.DBValue(chkCustomFormat));
                SystemData.InsertOrUpdate(db, "custom_format_filename", txtCustomFormat.Text);

                // The in-memory item objects are renamed and saved row by row, relying on the grid
                // rows still being in the order ShowData added them.
                for (int i = 0; i < App.KyuyoKazeiKoumokuList.Length; i++)
                {
                    App.KyuyoKazeiKoumokuList[i].name = Util.ToString(gridShikyuu.Rows[i].Cells[1].Value);
                    App.KyuyoKazeiKoumokuList[i].Save();
                }
                for (int i = 0; i < App.KyuyoHikazeiKoumokuList.Length; i++)
                {
                    App.KyuyoHikazeiKoumokuList[i].name = Util.ToString(gridShikyuu.Rows[App.KyuyoKazeiKoumokuList.Length + i].Cells[1].Value);
                    App.KyuyoHikazeiKoumokuList[i].Save();
                }
                for (int i = 0; i < App.KyuyoKoujyoKoumokuList.Length; i++)
                {
                    App.KyuyoKoujyoKoumokuList[i].name = Util.ToString(gridKoujyo.Rows[i].Cells[1].Value);
                    App.KyuyoKoujyoKoumokuList[i].Save();
                }
                for (int i = 0; i < App.KyuyoKintaiKoumokuList.Length; i++)
                {
                    App.KyuyoKintaiKoumokuList[i].name = Util.ToString(gridKintai.Rows[i].Cells[1].Value);
                    App.KyuyoKintaiKoumokuList[i].Save();
                }
                trans.Commit();
            }

            // 他の画面が読むデータを読み直す。最後に使った月はメモリ上の値を残す。
            int lastUsedMonth = App.LastUsedMonth;
            App.systemData.Load(db);
            App.LastUsedMonth = lastUsedMonth;
            // Reloads App.Company, so the department tree and other screens see the saved row.
            App.LoadCompanyData();
            App.LoadKyuyoMeisaiKoumoku();
            // 雇用保険の事業の種類を料率に反映する（Calc.Initと同じく今日の日付で）
            Calc.SetProcessDate(DateTime.Now);

            // Rebuilt so the root node shows the company name just saved.
            ShowDepartments();
            ShowAutoRates();
            modified = false;
            App.SetStatusLabel("基礎設定を保存しました。");
            return true;
        }

        /// <summary>
        /// 保存していない変更があれば、保存するかどうか尋ねる。
        /// </summary>
        public override bool ConfirmClose()
        {
            // Nothing edited since the last load or save, so closing needs no question.
            if (!modified)
                return true;
            DialogResult r = MessageBox.Show("基礎設定の変更が保存されていません。保存しますか？", Application.ProductName,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel)
                return false;
            if (r == DialogResult.Yes)
                return Save();
            // Choosing No discards the edits: the flag is cleared and closing goes ahead.
            modified = false;
            return true;
        }

        #endregion
    }
}
