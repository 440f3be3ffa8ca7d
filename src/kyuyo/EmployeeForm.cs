/*
 * Edits one employee record at a time, held in empData, against the shared list App.EmpList and
 * the employee tree. Init rebuilds the department list, the default-pay grid and the tree, then
 * starts a blank new entry. ShowData copies empData into the controls while bShowing is set, so
 * change events do not mark the form modified, and GetData copies the controls back. SaveData
 * validates, writes the employee and the pay defaults in one transaction, then refreshes the list,
 * the tree and the display. Choosing another employee, starting a new one or closing all go
 * through ConfirmClose, which can save, discard or cancel.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// 社員情報入力フォーム
    /// </summary>
    public partial class EmployeeForm : MyForm
    {
        /// <summary>
        /// May be null, so every use below checks it first.
        /// </summary>
        public MainForm MainForm;

        /// <summary>
        /// 表示中の社員（未登録の新規社員はsno=0）
        /// </summary>
        EmployeeData empData;

        /// <summary>
        /// 画面に表示中（変更とみなさない）
        /// </summary>
        bool bShowing;

        /// <summary>
        /// 未保存の変更がある
        /// </summary>
        bool bModified;

        /// <summary>
        /// 支給項目の数（課税14・非課税4）。給与の初期値の行のTagは支給i、控除はSIKYUU_COUNT+i
        /// </summary>
        const int SIKYUU_COUNT = 18;

        public EmployeeForm()
        {
            InitializeComponent();

            // Column 1 of the defaults grid holds the amount, so it only accepts integers.
            gridDefault.ColumnTypes[1] = KyuyoDataGridViewColumnType.IntegerOnly;
            employeeTree.SetTreeViewAfterSelect(employeeTree_AfterSelect);
            employeeTree.TreeView.AllowDrop = true;
            // Drops onto the tree are handled here as well, so the form can catch up with
            // department moves the tree has already stored.
            employeeTree.TreeView.DragDrop += new DragEventHandler(employeeTree_DragDrop);
        }

        /// <summary>
        /// 表示のたびに呼ばれる。部門・項目名・社員は他の画面で変わるので作り直す。
        /// </summary>
        public void Init()
        {
            // Rebuilt on every display because departments may have been added on other screens
            // since the last one.
            cmbDepartment.InitDepartmentComboBox(true, "（なし）");
            chkAutoNumbering.Checked = Properties.Settings.Default.EmployeeCodeAutoNumbering;

            // 給与の初期値：名前のある支給項目（課税14・非課税4）と控除項目5～9
            gridDefault.Rows.Clear();
            for (int i = 0; i < SIKYUU_COUNT; i++)
            {
                // Indexes 0 to 13 come from the taxable list and 14 to 17 from the non-taxable
                // list at i - 14. Items with an empty name get no row, so the grid can hold fewer
                // than 18 supply rows.
                string name = (i < 14) ? App.KyuyoKazeiKoumokuList[i].name : App.KyuyoHikazeiKoumokuList[i - 14].name;
                if (name != "")
                    gridDefault.Rows[gridDefault.Rows.Add(name, 0L)].Tag = i;
            }
            // Only deduction items at indexes 4 to 8 get rows. Their Tag is SIKYUU_COUNT + i, for
            // example 18 + 4 = 22 for index 4.
            for (int i = 4; i < 9; i++)
            {
                string name = App.KyuyoKoujyoKoumokuList[i].name;
                if (name != "")
                    gridDefault.Rows[gridDefault.Rows.Add(name + "（控除）", 0L)].Tag = SIKYUU_COUNT + i;
            }

            employeeTree.BuildByEmployeeList(App.EmpList);
            // Each display of the form therefore starts on a blank new employee.
            ShowNew();
        }

        /// <summary>
        /// 指定した社員を表示する
        /// </summary>
        public void ShowDataBySno(long sno)
        {
            EmployeeData ed = EmployeeData.FindBySno(sno);
            // An unknown sno falls back to a blank new entry instead of leaving the old employee
            // on screen.
            if (ed == null)
            {
                ShowNew();
                return;
            }
            empData = ed;
            // Records the employee shown here in App.GlobalEmployeeSno, which DeleteEmployee
            // clears again.
            App.GlobalEmployeeSno = sno;
            ShowData();
            employeeTree.SelectByEmpsno(sno);
        }

        public override void SetInitialFocus()
        {
            // A blank code means a new entry without auto-numbering, so the cursor starts in the
            // code box.
            if (txtCode.Text == "")
                txtCode.Select();
            else
                txtLname.Select();
        }

        public override bool ConfirmClose()
        {
            if (!bModified)
                return true;

            // Yes saves, No drops the edits and Cancel keeps the form as it is.
            DialogResult r = MessageBox.Show("社員情報が変更されています。登録しますか？", Application.ProductName,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel)
                return false;
            // Returns SaveData's result, so failed validation keeps the form open on the faulty
            // field.
            if (r == DialogResult.Yes)
                return SaveData();

            // Discarding only clears the flag. empData was never changed, because edits reach it
            // only through GetData.
            bModified = false;
            return true;
        }

        /// <summary>
        /// 新規社員の入力を始める
        /// </summary>
        void ShowNew()
        {
            empData = new EmployeeData();
            empData.cmpsno = App.Company.cmp_sno;
            empData.kenkouhoken = true;
            empData.koyouhihokensha = true;
            empData.nenmatsutaishou = true;
            EmployeeTreeNode node = employeeTree.GetSelectedNode();
            // A new employee starts in the department selected in the tree, if one is selected.
            if (node != null && node.Type == EmployeeNodeType.DEPARTMENT)
                empData.deptsno = node.Sno;
            // 表示中でない社員をもう一度選べるように選択を外す
            employeeTree.SetSelectedNode(null);
            if (Properties.Settings.Default.EmployeeCodeAutoNumbering)
                empData.code = NextCode();
            ShowData();
        }

        /// <summary>
        /// 数字の社員コードの最大値＋１を返す
        /// </summary>
        static string NextCode()
        {
            long max = 0;
            foreach (EmployeeData ed in App.EmpList)
            {
                long n;
                // Codes that are not whole numbers are skipped. For example "0007", "12" and "A3"
                // give a maximum of 12, and FormatCode("13") is returned.
                if (long.TryParse(ed.code.Trim(), out n) && n > max)
                    max = n;
            }
            return EmployeeData.FormatCode((max + 1).ToString());
        }

        void ShowData()
        {
            // Setting controls fires Data_Changed, so this flag stops programmatic filling from
            // counting as an edit. The finally block clears it even if a control throws.
            bShowing = true;
            try
            {
                txtCode.Text = (empData.code ?? "").Trim();
                cmbZaishoku.SelectedIndex = (int)empData.zaishokukubun;
                txtLname.Text = empData.lname;
                txtFname.Text = empData.fname;
                txtLkana.Text = empData.lkana;
                txtFkana.Text = empData.fkana;
                cmbDepartment.SelectByTag(empData.deptsno);
                txtClassname.Text = empData.classname;
                cmbSex.SelectedIndex = (int)empData.sex;
                dateBirth.SetDateTime(empData.birthdate);
                dateEnter.SetDateTime(empData.enterdate);
                dateQuit.SetDateTime(empData.quitdate);

                txtPostno.Text = empData.postno;
                txtAddress1.Text = empData.address1;
                txtAddress2.Text = empData.address2;
                txtTelno.Text = empData.telno;
                txtEmail.Text = empData.email;

                cmbGetsugaku.SelectedIndex = (int)empData.getsugakukubun;
                cmbKihonkyu.SelectedIndex = (int)empData.kihonkyukubun;
                // The combo's first entry stands for the enum value -1, so the index is the value
                // plus one. GetData subtracts the one again.
                cmbKubun.SelectedIndex = (int)empData.kubun + 1;
                txtJikantanka.LongValue = empData.jikantanka;
                txtHyoujyun.LongValue = empData.hyoujyunhoushugetsugaku;
                chkKenkouhoken.Checked = empData.kenkouhoken;
                chkKoyou.Checked = empData.koyouhihokensha;
                chkNenmatsu.Checked = empData.nenmatsutaishou;
                txtYuukyuu.LongValue = empData.yuukyuu;
                txtZennenYuukyuu.Text = empData.zennenyuukyuu.ToString();
                txtKtHH.LongValue = empData.kt_h_h;
                txtKtHS.LongValue = empData.kt_h_s;
                txtKtKH.LongValue = empData.kt_k_h;
                txtKtKS.LongValue = empData.kt_k_s;
                txtKtKekkin.LongValue = empData.kt_kekkin;
                txtKtHushuurou.LongValue = empData.kt_hushuurou;

                foreach (DataGridViewRow row in gridDefault.Rows)
                {
                    // The Tag set in Init says which array slot a row shows: below SIKYUU_COUNT it
                    // is sdefault, otherwise kdefault[Tag - 18].
                    int i = (int)row.Tag;
                    row.Cells[1].Value = (i < SIKYUU_COUNT) ? empData.sdefault[i] : empData.kdefault[i - SIKYUU_COUNT];
                }

                if (empData.sno == 0)
                    lblHuyou.Text = "登録後に入力できます";
                else
                    lblHuyou.Text = string.Format("扶養親族等の数 {0}人", empData.HuyouShinzokuCountForShotokuzei);
                // Dependents and deleting both need a stored serial number, so they stay disabled
                // until the employee has been saved.
                btnHuyou.Enabled = (empData.sno != 0);
                btnDelete.Enabled = (empData.sno != 0);
            }
            finally
            {
                bShowing = false;
            }
            // Cleared after the fill, so the form only becomes modified when the user changes
            // something afterwards.
            bModified = false;
        }

        /// <summary>
        /// 画面の内容をempDataに書き戻す
        /// </summary>
        void GetData()
        {
            // Formatted the same way SaveData formats the code for its duplicate check, so the
            // stored code matches what was checked.
            empData.code = EmployeeData.FormatCode(txtCode.Text.Trim());
            empData.zaishokukubun = cmbZaishoku.SelectedIndex;
            empData.lname = txtLname.Text.Trim();
            empData.fname = txtFname.Text.Trim();
            empData.lkana = txtLkana.Text.Trim();
            empData.fkana = txtFkana.Text.Trim();
            empData.deptsno = (long)cmbDepartment.SelectedItemObj;
            empData.classname = txtClassname.Text;
            empData.sex = cmbSex.SelectedIndex;
            empData.birthdate = dateBirth.GetDateTime();
            empData.enterdate = dateEnter.GetDateTime();
            empData.quitdate = dateQuit.GetDateTime();

            empData.postno = txtPostno.Text;
            empData.address1 = txtAddress1.Text;
            empData.address2 = txtAddress2.Text;
            empData.telno = txtTelno.Text;
            empData.email = txtEmail.Text;

            empData.getsugakukubun = cmbGetsugaku.SelectedIndex;
            empData.kihonkyukubun = cmbKihonkyu.SelectedIndex;
            // Reverses the +1 offset used in ShowData.
            empData.kubun = (ShainKubun)(cmbKubun.SelectedIndex - 1);
            empData.jikantanka = txtJikantanka.LongValue;
            empData.hyoujyunhoushugetsugaku = txtHyoujyun.LongValue;
            empData.kenkouhoken = chkKenkouhoken.Checked;
            empData.koyouhihokensha = chkKoyou.Checked;
            empData.nenmatsutaishou = chkNenmatsu.Checked;
            empData.yuukyuu = txtYuukyuu.LongValue;
            empData.zennenyuukyuu = Util.ParseDouble(txtZennenYuukyuu.Text);
            empData.kt_h_h = txtKtHH.LongValue;
            empData.kt_h_s = txtKtHS.LongValue;
            empData.kt_k_h = txtKtKH.LongValue;
            empData.kt_k_s = txtKtKS.LongValue;
            empData.kt_kekkin = txtKtKekkin.LongValue;
            empData.kt_hushuurou = txtKtHushuurou.LongValue;

            // Commits the cell still being edited, so its value is read instead of the previous
            // one.
            gridDefault.EndEdit();
            foreach (DataGridViewRow row in gridDefault.Rows)
            {
                int i = (int)row.Tag;
                long v = Util.ParseLong(row.Cells[1].Value);
                if (i < SIKYUU_COUNT)
                    empData.sdefault[i] = v;
                else
                    empData.kdefault[i - SIKYUU_COUNT] = v;
            }
        }

        /// <summary>
        /// 入力を確認して登録する。登録できたらtrue
        /// </summary>
        bool SaveData()
        {
            string code = EmployeeData.FormatCode(txtCode.Text.Trim());
            // The code is trimmed again after formatting, so a code that formats to only blanks
            // also counts as missing.
            if (code.Trim() == "")
            {
                Util.MsgBox("社員コードを入力してください。");
                txtCode.Select();
                return false;
            }
            EmployeeData other = EmployeeData.FindFromListByCode(App.EmpList, code);
            // A match with the same sno is the employee being edited, so keeping one's own code is
            // allowed.
            if (other != null && other.sno != empData.sno)
            {
                Util.MsgBox("社員コード「" + code.Trim() + "」は" + other.FullName + "さんに使われています。");
                txtCode.Select();
                return false;
            }
            if (txtLname.Text.Trim() == "")
            {
                Util.MsgBox("氏名を入力してください。");
                txtLname.Select();
                return false;
            }
            // A birth date that reads back as the default DateTime is treated as not entered.
            if (dateBirth.GetDateTime() == new DateTime())
            {
                Util.MsgBox("生年月日を入力してください。");
                dateBirth.Select();
                return false;
            }
            double d;
            // An empty box is accepted; anything else must parse as a number.
            if (txtZennenYuukyuu.Text != "" && !double.TryParse(txtZennenYuukyuu.Text, out d))
            {
                Util.MsgBox("前年繰越の有給日数は数値で入力してください。");
                txtZennenYuukyuu.Select();
                return false;
            }

            // Controls are copied into empData only after every check has passed.
            GetData();
            bool isNew = (empData.sno == 0);
            // The employee row and the pay defaults are committed together. If anything throws
            // before Commit, disposing the transaction rolls both back.
            using (SQLiteTransaction trans = App.DB.Begin())
            {
                if (isNew)
                    empData.sno = empData.Insert();
                else
                    empData.Save();

                // 給与の初期値
                UpdateSQLBuilder sb = new UpdateSQLBuilder("tb_kyuyodefault");
                // Columns kdf_s1 to kdf_s18 take sdefault[0] to sdefault[17].
                for (int i = 0; i < SIKYUU_COUNT; i++)
                    sb.Add("kdf_s" + (i + 1), empData.sdefault[i]);
                // Columns kdf_k5 to kdf_k9 take kdefault[4] to kdefault[8], the same slots as the
                // deduction rows built in Init. For example, i = 5 writes kdefault[4] to kdf_k5.
                for (int i = 5; i <= 9; i++)
                    sb.Add("kdf_k" + i, empData.kdefault[i - 1]);
                sb.SetWhere("kdf_empsno=?", empData.sno);
                App.DB.Execute(sb);

                trans.Commit();
            }

            // A new employee is read back from the database and added to the list. An existing one
            // is reloaded and the list is re-sorted, so the order reflects the edited values.
            if (isNew)
                App.AddEmployee(EmployeeData.FindBySno(empData.sno));
            else
            {
                App.ReloadEmployeeData(empData.sno);
                App.SortEmployeeList();
            }
            EmployeeTreeChanged();
            // Re-displaying clears bModified and selects the saved employee in the rebuilt tree.
            ShowDataBySno(empData.sno);
            App.SetStatusLabel(empData.FullName + "さんを登録しました。");
            return true;
        }

        /// <summary>
        /// 社員ツリーを作り直し、他の画面にも知らせる
        /// </summary>
        void EmployeeTreeChanged()
        {
            employeeTree.BuildByEmployeeList(App.EmpList);
            employeeTree.SelectByEmpsno(empData.sno);
            // Other screens are only told to reload their trees when a MainForm is attached.
            if (MainForm != null)
                MainForm.NotifyMustTreeReload();
        }

        /// <summary>
        /// 表示中の社員を削除する
        /// </summary>
        void DeleteEmployee()
        {
            using (SQLiteTransaction trans = App.DB.Begin())
            {
                EmployeeData.Delete(empData.sno, App.DB);
                trans.Commit();
            }
            App.RemoveEmployee(empData.sno);
            // If the deleted employee was the one shared across screens, the shared value is reset
            // to 0.
            if (App.GlobalEmployeeSno == empData.sno)
                App.GlobalEmployeeSno = 0;

            // With a fresh empData, EmployeeTreeChanged looks for sno 0 instead of the deleted
            // employee's number.
            empData = new EmployeeData();
            EmployeeTreeChanged();
            ShowNew();
        }

        private void Data_Changed(object sender, EventArgs e)
        {
            // Wired to the input controls' change events. Only changes made outside ShowData count
            // as edits.
            if (!bShowing)
                bModified = true;
        }

        private void employeeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EmployeeTreeNode node = (EmployeeTreeNode)e.Node;
            // Department nodes and a reselection of the current employee are ignored. This also
            // stops the reselect below from re-entering this handler.
            if (node == null || node.Type != EmployeeNodeType.EMPLOYEE || node.Sno == empData.sno)
                return;

            if (!ConfirmClose())
            {
                // 選択を表示中の社員に戻す
                employeeTree.SelectByEmpsno(empData.sno);
                return;
            }
            ShowDataBySno(node.Sno);
        }

        /// <summary>
        /// ツリーで社員が部門を移動したら（移動はツリーが保存する）社員データを読み直す
        /// </summary>
        private void employeeTree_DragDrop(object sender, DragEventArgs e)
        {
            EmployeeTreeNode node = (EmployeeTreeNode)e.Data.GetData(typeof(EmployeeTreeNode));
            if (node != null && node.Type == EmployeeNodeType.EMPLOYEE)
            {
                App.ReloadEmployeeData(node.Sno);
                // The move has already been stored. When the moved employee is the one on screen,
                // only its department is refreshed, so other unsaved edits stay.
                if (node.Sno == empData.sno)
                {
                    empData.deptsno = App.GetEmployee(node.Sno).deptsno;
                    bool wasShowing = bShowing;
                    // The combo change comes from the tree, not from the user, so bShowing is
                    // raised for it and then restored to its earlier value.
                    bShowing = true;
                    cmbDepartment.SelectByTag(empData.deptsno);
                    bShowing = wasShowing;
                }
            }
            if (MainForm != null)
                MainForm.NotifyMustTreeReload();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!ConfirmClose())
                return;
            ShowNew();
            txtCode.Select();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Going back only happens after a successful save, so a failed validation keeps the
            // user on this form.
            if (SaveData() && MainForm != null)
                MainForm.GoBack(empData.sno);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // An unsaved employee has nothing stored to delete.
            if (empData.sno == 0)
                return;
            if (Util.DialogYesNo("「" + empData.FullName + "」さんを削除します。\n" +
                "この社員の給与・賞与・年末調整のデータもすべて削除されます。よろしいですか？") != DialogResult.Yes)
                return;
            DeleteEmployee();
        }

        /// <summary>
        /// 本人・扶養親族情報（HuyouFormは登録済みの社員データを読み書きする）
        /// </summary>
        private void btnHuyou_Click(object sender, EventArgs e)
        {
            // HuyouForm works on the stored record, so pending edits must be saved first. A failed
            // save aborts the dialog.
            if (bModified && !SaveData())
                return;
            using (HuyouForm f = new HuyouForm(empData.sno))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The dialog changes data that ShowData displays, such as the dependent count,
                    // so the employee is reloaded and shown again after OK.
                    App.ReloadEmployeeData(empData.sno);
                    ShowDataBySno(empData.sno);
                }
            }
        }

        private void btnAddDepartment_Click(object sender, EventArgs e)
        {
            using (AddDepartmentForm f = new AddDepartmentForm())
            {
                f.ParentDeptSno = 0;
                if (f.ShowDialog() != DialogResult.OK)
                    return;
                // The combo is rebuilt so the new department exists in it before it is selected.
                cmbDepartment.InitDepartmentComboBox(true, "（なし）");
                cmbDepartment.SelectByTag(f.departmentData.dep_sno);
                EmployeeTreeChanged();
            }
        }

        private void btnFindAddress_Click(object sender, EventArgs e)
        {
            string address = Util.FindAddressByPostno(txtPostno.Text.Trim());
            // An empty result means no address was found for the postal code, and the address
            // fields are left unchanged.
            if (address == "")
            {
                Util.MsgBox("郵便番号に該当する住所が見つかりません。");
                return;
            }
            txtAddress1.Text = address;
            txtAddress2.Select();
        }

        private void chkAutoNumbering_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored at once, so ShowNew and later sessions follow it.
            Properties.Settings.Default.EmployeeCodeAutoNumbering = chkAutoNumbering.Checked;
            // Only an unsaved employee with an empty code is filled in; a code already typed is
            // never replaced.
            if (chkAutoNumbering.Checked && empData != null && empData.sno == 0 && txtCode.Text == "")
                txtCode.Text = NextCode().Trim();
        }

        private void EmployeeForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Both keys go through PerformClick, so they take the same validate-and-save path as
            // the button. SuppressKeyPress keeps the key from reaching the focused control.
            if (MyForm.IsShortcutRegister(e) || e.KeyCode == Keys.F5)
            {
                btnSave.PerformClick();
                e.SuppressKeyPress = true;
            }
        }
    }
}
