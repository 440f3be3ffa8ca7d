namespace kyuyo
{
    partial class EmployeeForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.employeeTree = new kyuyo.EmployeeTree();
            this.groupBasic = new System.Windows.Forms.GroupBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new kyuyo.KyuyoTextbox();
            this.chkAutoNumbering = new System.Windows.Forms.CheckBox();
            this.lblZaishoku = new System.Windows.Forms.Label();
            this.cmbZaishoku = new kyuyo.KyuyoComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtLname = new kyuyo.KyuyoTextbox();
            this.txtFname = new kyuyo.KyuyoTextbox();
            this.lblKana = new System.Windows.Forms.Label();
            this.txtLkana = new kyuyo.KyuyoTextbox();
            this.txtFkana = new kyuyo.KyuyoTextbox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.cmbDepartment = new kyuyo.KyuyoComboBox();
            this.btnAddDepartment = new System.Windows.Forms.Button();
            this.lblClassname = new System.Windows.Forms.Label();
            this.txtClassname = new kyuyo.KyuyoTextbox();
            this.lblSex = new System.Windows.Forms.Label();
            this.cmbSex = new kyuyo.KyuyoComboBox();
            this.lblBirth = new System.Windows.Forms.Label();
            this.dateBirth = new kyuyo.DateControl();
            this.lblEnter = new System.Windows.Forms.Label();
            this.dateEnter = new kyuyo.DateControl();
            this.lblQuit = new System.Windows.Forms.Label();
            this.dateQuit = new kyuyo.DateControl();
            this.groupContact = new System.Windows.Forms.GroupBox();
            this.lblPostno = new System.Windows.Forms.Label();
            this.txtPostno = new kyuyo.KyuyoTextbox();
            this.btnFindAddress = new System.Windows.Forms.Button();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress1 = new kyuyo.KyuyoTextbox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new kyuyo.KyuyoTextbox();
            this.lblTelno = new System.Windows.Forms.Label();
            this.txtTelno = new kyuyo.KyuyoTextbox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new kyuyo.KyuyoTextbox();
            this.groupHuyou = new System.Windows.Forms.GroupBox();
            this.lblHuyou = new System.Windows.Forms.Label();
            this.btnHuyou = new System.Windows.Forms.Button();
            this.groupKyuyo = new System.Windows.Forms.GroupBox();
            this.lblGetsugaku = new System.Windows.Forms.Label();
            this.cmbGetsugaku = new kyuyo.KyuyoComboBox();
            this.lblKihonkyu = new System.Windows.Forms.Label();
            this.cmbKihonkyu = new kyuyo.KyuyoComboBox();
            this.lblKubun = new System.Windows.Forms.Label();
            this.cmbKubun = new kyuyo.KyuyoComboBox();
            this.lblJikantanka = new System.Windows.Forms.Label();
            this.txtJikantanka = new kyuyo.KyuyoTextbox();
            this.lblHyoujyun = new System.Windows.Forms.Label();
            this.txtHyoujyun = new kyuyo.KyuyoTextbox();
            this.chkKenkouhoken = new System.Windows.Forms.CheckBox();
            this.chkKoyou = new System.Windows.Forms.CheckBox();
            this.chkNenmatsu = new System.Windows.Forms.CheckBox();
            this.lblYuukyuu = new System.Windows.Forms.Label();
            this.txtYuukyuu = new kyuyo.KyuyoTextbox();
            this.lblZennen = new System.Windows.Forms.Label();
            this.txtZennenYuukyuu = new kyuyo.KyuyoTextbox();
            this.lblTanka = new System.Windows.Forms.Label();
            this.lblKtHH = new System.Windows.Forms.Label();
            this.txtKtHH = new kyuyo.KyuyoTextbox();
            this.lblKtHS = new System.Windows.Forms.Label();
            this.txtKtHS = new kyuyo.KyuyoTextbox();
            this.lblKtKH = new System.Windows.Forms.Label();
            this.txtKtKH = new kyuyo.KyuyoTextbox();
            this.lblKtKS = new System.Windows.Forms.Label();
            this.txtKtKS = new kyuyo.KyuyoTextbox();
            this.lblKtKekkin = new System.Windows.Forms.Label();
            this.txtKtKekkin = new kyuyo.KyuyoTextbox();
            this.lblKtHushuurou = new System.Windows.Forms.Label();
            this.txtKtHushuurou = new kyuyo.KyuyoTextbox();
            this.lblDefault = new System.Windows.Forms.Label();
            this.gridDefault = new kyuyo.KyuyoDataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBasic.SuspendLayout();
            this.groupContact.SuspendLayout();
            this.groupHuyou.SuspendLayout();
            this.groupKyuyo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // employeeTree
            // 
            this.employeeTree.Location = new System.Drawing.Point(0, 0);
            this.employeeTree.Name = "employeeTree";
            this.employeeTree.Size = new System.Drawing.Size(263, 496);
            this.employeeTree.TabIndex = 0;
            // 
            // groupBasic
            // 
            this.groupBasic.Controls.Add(this.lblCode);
            this.groupBasic.Controls.Add(this.txtCode);
            this.groupBasic.Controls.Add(this.chkAutoNumbering);
            this.groupBasic.Controls.Add(this.lblZaishoku);
            this.groupBasic.Controls.Add(this.cmbZaishoku);
            this.groupBasic.Controls.Add(this.lblName);
            this.groupBasic.Controls.Add(this.txtLname);
            this.groupBasic.Controls.Add(this.txtFname);
            this.groupBasic.Controls.Add(this.lblKana);
            this.groupBasic.Controls.Add(this.txtLkana);
            this.groupBasic.Controls.Add(this.txtFkana);
            this.groupBasic.Controls.Add(this.lblDepartment);
            this.groupBasic.Controls.Add(this.cmbDepartment);
            this.groupBasic.Controls.Add(this.btnAddDepartment);
            this.groupBasic.Controls.Add(this.lblClassname);
            this.groupBasic.Controls.Add(this.txtClassname);
            this.groupBasic.Controls.Add(this.lblSex);
            this.groupBasic.Controls.Add(this.cmbSex);
            this.groupBasic.Controls.Add(this.lblBirth);
            this.groupBasic.Controls.Add(this.dateBirth);
            this.groupBasic.Controls.Add(this.lblEnter);
            this.groupBasic.Controls.Add(this.dateEnter);
            this.groupBasic.Controls.Add(this.lblQuit);
            this.groupBasic.Controls.Add(this.dateQuit);
            this.groupBasic.Location = new System.Drawing.Point(268, 0);
            this.groupBasic.Name = "groupBasic";
            this.groupBasic.Size = new System.Drawing.Size(368, 306);
            this.groupBasic.TabIndex = 1;
            this.groupBasic.TabStop = false;
            this.groupBasic.Text = "基本情報";
            // 
            // lblCode
            // 
            this.lblCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCode.Location = new System.Drawing.Point(8, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblCode.Size = new System.Drawing.Size(96, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "社員コード";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(106, 20);
            this.txtCode.MaxLength = 8;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(80, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // chkAutoNumbering
            // 
            this.chkAutoNumbering.AutoSize = true;
            this.chkAutoNumbering.Location = new System.Drawing.Point(196, 22);
            this.chkAutoNumbering.Name = "chkAutoNumbering";
            this.chkAutoNumbering.TabIndex = 2;
            this.chkAutoNumbering.Text = "自動採番";
            this.chkAutoNumbering.UseVisualStyleBackColor = true;
            this.chkAutoNumbering.CheckedChanged += new System.EventHandler(this.chkAutoNumbering_CheckedChanged);
            // 
            // lblZaishoku
            // 
            this.lblZaishoku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblZaishoku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZaishoku.Location = new System.Drawing.Point(8, 48);
            this.lblZaishoku.Name = "lblZaishoku";
            this.lblZaishoku.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblZaishoku.Size = new System.Drawing.Size(96, 23);
            this.lblZaishoku.TabIndex = 3;
            this.lblZaishoku.Text = "在職区分";
            // 
            // cmbZaishoku
            // 
            this.cmbZaishoku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZaishoku.FormattingEnabled = true;
            this.cmbZaishoku.Items.AddRange(new object[] {
            "在職",
            "退職",
            "死亡退職"});
            this.cmbZaishoku.Location = new System.Drawing.Point(106, 48);
            this.cmbZaishoku.Name = "cmbZaishoku";
            this.cmbZaishoku.Size = new System.Drawing.Size(110, 24);
            this.cmbZaishoku.TabIndex = 4;
            this.cmbZaishoku.SelectedIndexChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Location = new System.Drawing.Point(8, 76);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblName.Size = new System.Drawing.Size(96, 23);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "氏名";
            // 
            // txtLname
            // 
            this.txtLname.Location = new System.Drawing.Point(106, 76);
            this.txtLname.Name = "txtLname";
            this.txtLname.Size = new System.Drawing.Size(120, 23);
            this.txtLname.TabIndex = 6;
            this.txtLname.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // txtFname
            // 
            this.txtFname.Location = new System.Drawing.Point(232, 76);
            this.txtFname.Name = "txtFname";
            this.txtFname.Size = new System.Drawing.Size(120, 23);
            this.txtFname.TabIndex = 7;
            this.txtFname.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblKana
            // 
            this.lblKana.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKana.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKana.Location = new System.Drawing.Point(8, 104);
            this.lblKana.Name = "lblKana";
            this.lblKana.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKana.Size = new System.Drawing.Size(96, 23);
            this.lblKana.TabIndex = 8;
            this.lblKana.Text = "フリガナ";
            // 
            // txtLkana
            // 
            this.txtLkana.Location = new System.Drawing.Point(106, 104);
            this.txtLkana.Name = "txtLkana";
            this.txtLkana.Size = new System.Drawing.Size(120, 23);
            this.txtLkana.TabIndex = 9;
            this.txtLkana.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // txtFkana
            // 
            this.txtFkana.Location = new System.Drawing.Point(232, 104);
            this.txtFkana.Name = "txtFkana";
            this.txtFkana.Size = new System.Drawing.Size(120, 23);
            this.txtFkana.TabIndex = 10;
            this.txtFkana.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblDepartment
            // 
            this.lblDepartment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDepartment.Location = new System.Drawing.Point(8, 132);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblDepartment.Size = new System.Drawing.Size(96, 23);
            this.lblDepartment.TabIndex = 11;
            this.lblDepartment.Text = "部門";
            // 
            // cmbDepartment
            // 
            this.cmbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepartment.FormattingEnabled = true;
            this.cmbDepartment.Location = new System.Drawing.Point(106, 132);
            this.cmbDepartment.Name = "cmbDepartment";
            this.cmbDepartment.Size = new System.Drawing.Size(150, 24);
            this.cmbDepartment.TabIndex = 12;
            this.cmbDepartment.SelectedIndexChanged += new System.EventHandler(this.Data_Changed);
            // 
            // btnAddDepartment
            // 
            this.btnAddDepartment.Location = new System.Drawing.Point(262, 131);
            this.btnAddDepartment.Name = "btnAddDepartment";
            this.btnAddDepartment.Size = new System.Drawing.Size(96, 26);
            this.btnAddDepartment.TabIndex = 13;
            this.btnAddDepartment.Text = "部門追加";
            this.btnAddDepartment.UseVisualStyleBackColor = true;
            this.btnAddDepartment.Click += new System.EventHandler(this.btnAddDepartment_Click);
            // 
            // lblClassname
            // 
            this.lblClassname.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblClassname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClassname.Location = new System.Drawing.Point(8, 160);
            this.lblClassname.Name = "lblClassname";
            this.lblClassname.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblClassname.Size = new System.Drawing.Size(96, 23);
            this.lblClassname.TabIndex = 14;
            this.lblClassname.Text = "職位名";
            // 
            // txtClassname
            // 
            this.txtClassname.Location = new System.Drawing.Point(106, 160);
            this.txtClassname.Name = "txtClassname";
            this.txtClassname.Size = new System.Drawing.Size(150, 23);
            this.txtClassname.TabIndex = 15;
            this.txtClassname.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblSex
            // 
            this.lblSex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSex.Location = new System.Drawing.Point(8, 188);
            this.lblSex.Name = "lblSex";
            this.lblSex.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblSex.Size = new System.Drawing.Size(96, 23);
            this.lblSex.TabIndex = 16;
            this.lblSex.Text = "性別";
            // 
            // cmbSex
            // 
            this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSex.FormattingEnabled = true;
            this.cmbSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cmbSex.Location = new System.Drawing.Point(106, 188);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new System.Drawing.Size(60, 24);
            this.cmbSex.TabIndex = 17;
            this.cmbSex.SelectedIndexChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblBirth
            // 
            this.lblBirth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblBirth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBirth.Location = new System.Drawing.Point(8, 216);
            this.lblBirth.Name = "lblBirth";
            this.lblBirth.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblBirth.Size = new System.Drawing.Size(96, 23);
            this.lblBirth.TabIndex = 18;
            this.lblBirth.Text = "生年月日";
            // 
            // dateBirth
            // 
            this.dateBirth.Location = new System.Drawing.Point(106, 216);
            this.dateBirth.Name = "dateBirth";
            this.dateBirth.Size = new System.Drawing.Size(189, 24);
            this.dateBirth.TabIndex = 19;
            this.dateBirth.UserChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblEnter
            // 
            this.lblEnter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblEnter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEnter.Location = new System.Drawing.Point(8, 244);
            this.lblEnter.Name = "lblEnter";
            this.lblEnter.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblEnter.Size = new System.Drawing.Size(96, 23);
            this.lblEnter.TabIndex = 20;
            this.lblEnter.Text = "入社年月日";
            // 
            // dateEnter
            // 
            this.dateEnter.Location = new System.Drawing.Point(106, 244);
            this.dateEnter.Name = "dateEnter";
            this.dateEnter.Size = new System.Drawing.Size(189, 24);
            this.dateEnter.TabIndex = 21;
            this.dateEnter.UserChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblQuit
            // 
            this.lblQuit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblQuit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuit.Location = new System.Drawing.Point(8, 272);
            this.lblQuit.Name = "lblQuit";
            this.lblQuit.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblQuit.Size = new System.Drawing.Size(96, 23);
            this.lblQuit.TabIndex = 22;
            this.lblQuit.Text = "退職年月日";
            // 
            // dateQuit
            // 
            this.dateQuit.Location = new System.Drawing.Point(106, 272);
            this.dateQuit.Name = "dateQuit";
            this.dateQuit.Size = new System.Drawing.Size(189, 24);
            this.dateQuit.TabIndex = 23;
            this.dateQuit.UserChanged += new System.EventHandler(this.Data_Changed);
            // 
            // groupContact
            // 
            this.groupContact.Controls.Add(this.lblPostno);
            this.groupContact.Controls.Add(this.txtPostno);
            this.groupContact.Controls.Add(this.btnFindAddress);
            this.groupContact.Controls.Add(this.lblAddress1);
            this.groupContact.Controls.Add(this.txtAddress1);
            this.groupContact.Controls.Add(this.lblAddress2);
            this.groupContact.Controls.Add(this.txtAddress2);
            this.groupContact.Controls.Add(this.lblTelno);
            this.groupContact.Controls.Add(this.txtTelno);
            this.groupContact.Controls.Add(this.lblEmail);
            this.groupContact.Controls.Add(this.txtEmail);
            this.groupContact.Location = new System.Drawing.Point(268, 310);
            this.groupContact.Name = "groupContact";
            this.groupContact.Size = new System.Drawing.Size(368, 166);
            this.groupContact.TabIndex = 2;
            this.groupContact.TabStop = false;
            this.groupContact.Text = "連絡先";
            // 
            // lblPostno
            // 
            this.lblPostno.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblPostno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPostno.Location = new System.Drawing.Point(8, 20);
            this.lblPostno.Name = "lblPostno";
            this.lblPostno.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblPostno.Size = new System.Drawing.Size(96, 23);
            this.lblPostno.TabIndex = 0;
            this.lblPostno.Text = "郵便番号";
            // 
            // txtPostno
            // 
            this.txtPostno.Location = new System.Drawing.Point(106, 20);
            this.txtPostno.MaxLength = 8;
            this.txtPostno.Name = "txtPostno";
            this.txtPostno.Size = new System.Drawing.Size(90, 23);
            this.txtPostno.TabIndex = 1;
            this.txtPostno.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // btnFindAddress
            // 
            this.btnFindAddress.Location = new System.Drawing.Point(202, 19);
            this.btnFindAddress.Name = "btnFindAddress";
            this.btnFindAddress.Size = new System.Drawing.Size(96, 26);
            this.btnFindAddress.TabIndex = 2;
            this.btnFindAddress.Text = "住所検索";
            this.btnFindAddress.UseVisualStyleBackColor = true;
            this.btnFindAddress.Click += new System.EventHandler(this.btnFindAddress_Click);
            // 
            // lblAddress1
            // 
            this.lblAddress1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblAddress1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAddress1.Location = new System.Drawing.Point(8, 48);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblAddress1.Size = new System.Drawing.Size(96, 23);
            this.lblAddress1.TabIndex = 3;
            this.lblAddress1.Text = "住所１";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(106, 48);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(252, 23);
            this.txtAddress1.TabIndex = 4;
            this.txtAddress1.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblAddress2
            // 
            this.lblAddress2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblAddress2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAddress2.Location = new System.Drawing.Point(8, 76);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblAddress2.Size = new System.Drawing.Size(96, 23);
            this.lblAddress2.TabIndex = 5;
            this.lblAddress2.Text = "住所２";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(106, 76);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(252, 23);
            this.txtAddress2.TabIndex = 6;
            this.txtAddress2.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblTelno
            // 
            this.lblTelno.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblTelno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTelno.Location = new System.Drawing.Point(8, 104);
            this.lblTelno.Name = "lblTelno";
            this.lblTelno.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblTelno.Size = new System.Drawing.Size(96, 23);
            this.lblTelno.TabIndex = 7;
            this.lblTelno.Text = "電話番号";
            // 
            // txtTelno
            // 
            this.txtTelno.Location = new System.Drawing.Point(106, 104);
            this.txtTelno.Name = "txtTelno";
            this.txtTelno.Size = new System.Drawing.Size(150, 23);
            this.txtTelno.TabIndex = 8;
            this.txtTelno.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblEmail
            // 
            this.lblEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEmail.Location = new System.Drawing.Point(8, 132);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblEmail.Size = new System.Drawing.Size(96, 23);
            this.lblEmail.TabIndex = 9;
            this.lblEmail.Text = "メール";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(106, 132);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(252, 23);
            this.txtEmail.TabIndex = 10;
            this.txtEmail.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // groupHuyou
            // 
            this.groupHuyou.Controls.Add(this.lblHuyou);
            this.groupHuyou.Controls.Add(this.btnHuyou);
            this.groupHuyou.Location = new System.Drawing.Point(268, 480);
            this.groupHuyou.Name = "groupHuyou";
            this.groupHuyou.Size = new System.Drawing.Size(368, 58);
            this.groupHuyou.TabIndex = 3;
            this.groupHuyou.TabStop = false;
            this.groupHuyou.Text = "本人・扶養親族";
            // 
            // lblHuyou
            // 
            this.lblHuyou.AutoSize = true;
            this.lblHuyou.Location = new System.Drawing.Point(8, 26);
            this.lblHuyou.Name = "lblHuyou";
            this.lblHuyou.TabIndex = 0;
            this.lblHuyou.Text = "";
            // 
            // btnHuyou
            // 
            this.btnHuyou.Location = new System.Drawing.Point(206, 20);
            this.btnHuyou.Name = "btnHuyou";
            this.btnHuyou.Size = new System.Drawing.Size(152, 28);
            this.btnHuyou.TabIndex = 1;
            this.btnHuyou.Text = "本人・扶養親族...";
            this.btnHuyou.UseVisualStyleBackColor = true;
            this.btnHuyou.Click += new System.EventHandler(this.btnHuyou_Click);
            // 
            // groupKyuyo
            // 
            this.groupKyuyo.Controls.Add(this.lblGetsugaku);
            this.groupKyuyo.Controls.Add(this.cmbGetsugaku);
            this.groupKyuyo.Controls.Add(this.lblKihonkyu);
            this.groupKyuyo.Controls.Add(this.cmbKihonkyu);
            this.groupKyuyo.Controls.Add(this.lblKubun);
            this.groupKyuyo.Controls.Add(this.cmbKubun);
            this.groupKyuyo.Controls.Add(this.lblJikantanka);
            this.groupKyuyo.Controls.Add(this.txtJikantanka);
            this.groupKyuyo.Controls.Add(this.lblHyoujyun);
            this.groupKyuyo.Controls.Add(this.txtHyoujyun);
            this.groupKyuyo.Controls.Add(this.chkKenkouhoken);
            this.groupKyuyo.Controls.Add(this.chkKoyou);
            this.groupKyuyo.Controls.Add(this.chkNenmatsu);
            this.groupKyuyo.Controls.Add(this.lblYuukyuu);
            this.groupKyuyo.Controls.Add(this.txtYuukyuu);
            this.groupKyuyo.Controls.Add(this.lblZennen);
            this.groupKyuyo.Controls.Add(this.txtZennenYuukyuu);
            this.groupKyuyo.Controls.Add(this.lblTanka);
            this.groupKyuyo.Controls.Add(this.lblKtHH);
            this.groupKyuyo.Controls.Add(this.txtKtHH);
            this.groupKyuyo.Controls.Add(this.lblKtHS);
            this.groupKyuyo.Controls.Add(this.txtKtHS);
            this.groupKyuyo.Controls.Add(this.lblKtKH);
            this.groupKyuyo.Controls.Add(this.txtKtKH);
            this.groupKyuyo.Controls.Add(this.lblKtKS);
            this.groupKyuyo.Controls.Add(this.txtKtKS);
            this.groupKyuyo.Controls.Add(this.lblKtKekkin);
            this.groupKyuyo.Controls.Add(this.txtKtKekkin);
            this.groupKyuyo.Controls.Add(this.lblKtHushuurou);
            this.groupKyuyo.Controls.Add(this.txtKtHushuurou);
            this.groupKyuyo.Location = new System.Drawing.Point(642, 0);
            this.groupKyuyo.Name = "groupKyuyo";
            this.groupKyuyo.Size = new System.Drawing.Size(366, 278);
            this.groupKyuyo.TabIndex = 4;
            this.groupKyuyo.TabStop = false;
            this.groupKyuyo.Text = "給与・社会保険";
            // 
            // lblGetsugaku
            // 
            this.lblGetsugaku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblGetsugaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGetsugaku.Location = new System.Drawing.Point(8, 20);
            this.lblGetsugaku.Name = "lblGetsugaku";
            this.lblGetsugaku.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblGetsugaku.Size = new System.Drawing.Size(88, 23);
            this.lblGetsugaku.TabIndex = 0;
            this.lblGetsugaku.Text = "税額表";
            // 
            // cmbGetsugaku
            // 
            this.cmbGetsugaku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGetsugaku.FormattingEnabled = true;
            this.cmbGetsugaku.Items.AddRange(new object[] {
            "甲欄",
            "乙欄"});
            this.cmbGetsugaku.Location = new System.Drawing.Point(98, 20);
            this.cmbGetsugaku.Name = "cmbGetsugaku";
            this.cmbGetsugaku.Size = new System.Drawing.Size(74, 24);
            this.cmbGetsugaku.TabIndex = 1;
            this.cmbGetsugaku.SelectedIndexChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblKihonkyu
            // 
            this.lblKihonkyu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKihonkyu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKihonkyu.Location = new System.Drawing.Point(178, 20);
            this.lblKihonkyu.Name = "lblKihonkyu";
            this.lblKihonkyu.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKihonkyu.Size = new System.Drawing.Size(108, 23);
            this.lblKihonkyu.TabIndex = 2;
            this.lblKihonkyu.Text = "基本給区分";
            // 
            // cmbKihonkyu
            // 
            this.cmbKihonkyu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKihonkyu.FormattingEnabled = true;
            this.cmbKihonkyu.Items.AddRange(new object[] {
            "月給",
            "日給",
            "時給"});
            this.cmbKihonkyu.Location = new System.Drawing.Point(288, 20);
            this.cmbKihonkyu.Name = "cmbKihonkyu";
            this.cmbKihonkyu.Size = new System.Drawing.Size(70, 24);
            this.cmbKihonkyu.TabIndex = 3;
            this.cmbKihonkyu.SelectedIndexChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblKubun
            // 
            this.lblKubun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKubun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKubun.Location = new System.Drawing.Point(8, 48);
            this.lblKubun.Name = "lblKubun";
            this.lblKubun.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKubun.Size = new System.Drawing.Size(88, 23);
            this.lblKubun.TabIndex = 4;
            this.lblKubun.Text = "社員区分";
            // 
            // cmbKubun
            // 
            this.cmbKubun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKubun.FormattingEnabled = true;
            this.cmbKubun.Items.AddRange(new object[] {
            "非在籍",
            "常用労働者",
            "役員",
            "役員で労働者扱い",
            "臨時労働者"});
            this.cmbKubun.Location = new System.Drawing.Point(98, 48);
            this.cmbKubun.Name = "cmbKubun";
            this.cmbKubun.Size = new System.Drawing.Size(180, 24);
            this.cmbKubun.TabIndex = 5;
            this.cmbKubun.SelectedIndexChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblJikantanka
            // 
            this.lblJikantanka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblJikantanka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblJikantanka.Location = new System.Drawing.Point(8, 76);
            this.lblJikantanka.Name = "lblJikantanka";
            this.lblJikantanka.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblJikantanka.Size = new System.Drawing.Size(88, 23);
            this.lblJikantanka.TabIndex = 6;
            this.lblJikantanka.Text = "時間単価";
            // 
            // txtJikantanka
            // 
            this.txtJikantanka.FormatMoney = true;
            this.txtJikantanka.Location = new System.Drawing.Point(98, 76);
            this.txtJikantanka.MaxValue = 9999999999;
            this.txtJikantanka.MinValue = 0;
            this.txtJikantanka.Name = "txtJikantanka";
            this.txtJikantanka.Size = new System.Drawing.Size(74, 23);
            this.txtJikantanka.TabIndex = 7;
            this.txtJikantanka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJikantanka.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtJikantanka.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblHyoujyun
            // 
            this.lblHyoujyun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblHyoujyun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHyoujyun.Location = new System.Drawing.Point(178, 76);
            this.lblHyoujyun.Name = "lblHyoujyun";
            this.lblHyoujyun.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblHyoujyun.Size = new System.Drawing.Size(108, 23);
            this.lblHyoujyun.TabIndex = 8;
            this.lblHyoujyun.Text = "標準報酬月額";
            // 
            // txtHyoujyun
            // 
            this.txtHyoujyun.FormatMoney = true;
            this.txtHyoujyun.Location = new System.Drawing.Point(288, 76);
            this.txtHyoujyun.MaxValue = 9999999999;
            this.txtHyoujyun.MinValue = 0;
            this.txtHyoujyun.Name = "txtHyoujyun";
            this.txtHyoujyun.Size = new System.Drawing.Size(70, 23);
            this.txtHyoujyun.TabIndex = 9;
            this.txtHyoujyun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHyoujyun.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtHyoujyun.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // chkKenkouhoken
            // 
            this.chkKenkouhoken.AutoSize = true;
            this.chkKenkouhoken.Location = new System.Drawing.Point(10, 106);
            this.chkKenkouhoken.Name = "chkKenkouhoken";
            this.chkKenkouhoken.TabIndex = 10;
            this.chkKenkouhoken.Text = "社会保険";
            this.chkKenkouhoken.UseVisualStyleBackColor = true;
            this.chkKenkouhoken.CheckedChanged += new System.EventHandler(this.Data_Changed);
            // 
            // chkKoyou
            // 
            this.chkKoyou.AutoSize = true;
            this.chkKoyou.Location = new System.Drawing.Point(110, 106);
            this.chkKoyou.Name = "chkKoyou";
            this.chkKoyou.TabIndex = 11;
            this.chkKoyou.Text = "雇用保険";
            this.chkKoyou.UseVisualStyleBackColor = true;
            this.chkKoyou.CheckedChanged += new System.EventHandler(this.Data_Changed);
            // 
            // chkNenmatsu
            // 
            this.chkNenmatsu.AutoSize = true;
            this.chkNenmatsu.Location = new System.Drawing.Point(210, 106);
            this.chkNenmatsu.Name = "chkNenmatsu";
            this.chkNenmatsu.TabIndex = 12;
            this.chkNenmatsu.Text = "年末調整の対象";
            this.chkNenmatsu.UseVisualStyleBackColor = true;
            this.chkNenmatsu.CheckedChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblYuukyuu
            // 
            this.lblYuukyuu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblYuukyuu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblYuukyuu.Location = new System.Drawing.Point(8, 132);
            this.lblYuukyuu.Name = "lblYuukyuu";
            this.lblYuukyuu.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblYuukyuu.Size = new System.Drawing.Size(88, 23);
            this.lblYuukyuu.TabIndex = 13;
            this.lblYuukyuu.Text = "有給日数";
            // 
            // txtYuukyuu
            // 
            this.txtYuukyuu.Location = new System.Drawing.Point(98, 132);
            this.txtYuukyuu.MaxValue = 9999999999;
            this.txtYuukyuu.MinValue = 0;
            this.txtYuukyuu.Name = "txtYuukyuu";
            this.txtYuukyuu.Size = new System.Drawing.Size(74, 23);
            this.txtYuukyuu.TabIndex = 14;
            this.txtYuukyuu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYuukyuu.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtYuukyuu.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblZennen
            // 
            this.lblZennen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblZennen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZennen.Location = new System.Drawing.Point(178, 132);
            this.lblZennen.Name = "lblZennen";
            this.lblZennen.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblZennen.Size = new System.Drawing.Size(108, 23);
            this.lblZennen.TabIndex = 15;
            this.lblZennen.Text = "前年繰越";
            // 
            // txtZennenYuukyuu
            // 
            this.txtZennenYuukyuu.Location = new System.Drawing.Point(288, 132);
            this.txtZennenYuukyuu.Name = "txtZennenYuukyuu";
            this.txtZennenYuukyuu.Size = new System.Drawing.Size(70, 23);
            this.txtZennenYuukyuu.TabIndex = 16;
            this.txtZennenYuukyuu.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblTanka
            // 
            this.lblTanka.AutoSize = true;
            this.lblTanka.Location = new System.Drawing.Point(8, 164);
            this.lblTanka.Name = "lblTanka";
            this.lblTanka.TabIndex = 17;
            this.lblTanka.Text = "時間外・欠勤の単価（円）";
            // 
            // lblKtHH
            // 
            this.lblKtHH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtHH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtHH.Location = new System.Drawing.Point(8, 186);
            this.lblKtHH.Name = "lblKtHH";
            this.lblKtHH.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtHH.Size = new System.Drawing.Size(88, 23);
            this.lblKtHH.TabIndex = 18;
            this.lblKtHH.Text = "平日普通";
            // 
            // txtKtHH
            // 
            this.txtKtHH.FormatMoney = true;
            this.txtKtHH.Location = new System.Drawing.Point(98, 186);
            this.txtKtHH.MaxValue = 9999999999;
            this.txtKtHH.MinValue = 0;
            this.txtKtHH.Name = "txtKtHH";
            this.txtKtHH.Size = new System.Drawing.Size(74, 23);
            this.txtKtHH.TabIndex = 19;
            this.txtKtHH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKtHH.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtKtHH.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblKtHS
            // 
            this.lblKtHS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtHS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtHS.Location = new System.Drawing.Point(178, 186);
            this.lblKtHS.Name = "lblKtHS";
            this.lblKtHS.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtHS.Size = new System.Drawing.Size(108, 23);
            this.lblKtHS.TabIndex = 20;
            this.lblKtHS.Text = "平日深夜";
            // 
            // txtKtHS
            // 
            this.txtKtHS.FormatMoney = true;
            this.txtKtHS.Location = new System.Drawing.Point(288, 186);
            this.txtKtHS.MaxValue = 9999999999;
            this.txtKtHS.MinValue = 0;
            this.txtKtHS.Name = "txtKtHS";
            this.txtKtHS.Size = new System.Drawing.Size(70, 23);
            this.txtKtHS.TabIndex = 21;
            this.txtKtHS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKtHS.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtKtHS.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblKtKH
            // 
            this.lblKtKH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtKH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtKH.Location = new System.Drawing.Point(8, 214);
            this.lblKtKH.Name = "lblKtKH";
            this.lblKtKH.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtKH.Size = new System.Drawing.Size(88, 23);
            this.lblKtKH.TabIndex = 22;
            this.lblKtKH.Text = "休日普通";
            // 
            // txtKtKH
            // 
            this.txtKtKH.FormatMoney = true;
            this.txtKtKH.Location = new System.Drawing.Point(98, 214);
            this.txtKtKH.MaxValue = 9999999999;
            this.txtKtKH.MinValue = 0;
            this.txtKtKH.Name = "txtKtKH";
            this.txtKtKH.Size = new System.Drawing.Size(74, 23);
            this.txtKtKH.TabIndex = 23;
            this.txtKtKH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKtKH.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtKtKH.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblKtKS
            // 
            this.lblKtKS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtKS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtKS.Location = new System.Drawing.Point(178, 214);
            this.lblKtKS.Name = "lblKtKS";
            this.lblKtKS.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtKS.Size = new System.Drawing.Size(108, 23);
            this.lblKtKS.TabIndex = 24;
            this.lblKtKS.Text = "休日深夜";
            // 
            // txtKtKS
            // 
            this.txtKtKS.FormatMoney = true;
            this.txtKtKS.Location = new System.Drawing.Point(288, 214);
            this.txtKtKS.MaxValue = 9999999999;
            this.txtKtKS.MinValue = 0;
            this.txtKtKS.Name = "txtKtKS";
            this.txtKtKS.Size = new System.Drawing.Size(70, 23);
            this.txtKtKS.TabIndex = 25;
            this.txtKtKS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKtKS.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtKtKS.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblKtKekkin
            // 
            this.lblKtKekkin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtKekkin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtKekkin.Location = new System.Drawing.Point(8, 242);
            this.lblKtKekkin.Name = "lblKtKekkin";
            this.lblKtKekkin.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtKekkin.Size = new System.Drawing.Size(88, 23);
            this.lblKtKekkin.TabIndex = 26;
            this.lblKtKekkin.Text = "欠勤";
            // 
            // txtKtKekkin
            // 
            this.txtKtKekkin.FormatMoney = true;
            this.txtKtKekkin.Location = new System.Drawing.Point(98, 242);
            this.txtKtKekkin.MaxValue = 9999999999;
            this.txtKtKekkin.MinValue = 0;
            this.txtKtKekkin.Name = "txtKtKekkin";
            this.txtKtKekkin.Size = new System.Drawing.Size(74, 23);
            this.txtKtKekkin.TabIndex = 27;
            this.txtKtKekkin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKtKekkin.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtKtKekkin.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblKtHushuurou
            // 
            this.lblKtHushuurou.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtHushuurou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtHushuurou.Location = new System.Drawing.Point(178, 242);
            this.lblKtHushuurou.Name = "lblKtHushuurou";
            this.lblKtHushuurou.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtHushuurou.Size = new System.Drawing.Size(108, 23);
            this.lblKtHushuurou.TabIndex = 28;
            this.lblKtHushuurou.Text = "不就労";
            // 
            // txtKtHushuurou
            // 
            this.txtKtHushuurou.FormatMoney = true;
            this.txtKtHushuurou.Location = new System.Drawing.Point(288, 242);
            this.txtKtHushuurou.MaxValue = 9999999999;
            this.txtKtHushuurou.MinValue = 0;
            this.txtKtHushuurou.Name = "txtKtHushuurou";
            this.txtKtHushuurou.Size = new System.Drawing.Size(70, 23);
            this.txtKtHushuurou.TabIndex = 29;
            this.txtKtHushuurou.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKtHushuurou.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtKtHushuurou.TextChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = true;
            this.lblDefault.Location = new System.Drawing.Point(644, 284);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.TabIndex = 5;
            this.lblDefault.Text = "給与の初期値（毎月の明細に入る金額）";
            // 
            // gridDefault
            // 
            this.gridDefault.AllowUserToAddRows = false;
            this.gridDefault.AllowUserToDeleteRows = false;
            this.gridDefault.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridDefault.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDefault.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colAmount});
            this.gridDefault.Location = new System.Drawing.Point(642, 304);
            this.gridDefault.Name = "gridDefault";
            this.gridDefault.RowHeadersVisible = false;
            this.gridDefault.Size = new System.Drawing.Size(366, 196);
            this.gridDefault.TabIndex = 6;
            this.gridDefault.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Data_Changed);
            // 
            // colName
            // 
            this.colName.HeaderText = "項目";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 220;
            // 
            // colAmount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colAmount.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAmount.HeaderText = "金額";
            this.colAmount.Name = "colAmount";
            this.colAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAmount.Width = 125;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(642, 508);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(112, 30);
            this.btnNew.TabIndex = 7;
            this.btnNew.Text = "新規登録";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(760, 508);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(112, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "登録(F5)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(878, 508);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(112, 30);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // EmployeeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 546);
            this.Controls.Add(this.employeeTree);
            this.Controls.Add(this.groupBasic);
            this.Controls.Add(this.groupContact);
            this.Controls.Add(this.groupHuyou);
            this.Controls.Add(this.groupKyuyo);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.gridDefault);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "EmployeeForm";
            this.Text = "社員情報";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EmployeeForm_KeyDown);
            this.groupBasic.ResumeLayout(false);
            this.groupBasic.PerformLayout();
            this.groupContact.ResumeLayout(false);
            this.groupContact.PerformLayout();
            this.groupHuyou.ResumeLayout(false);
            this.groupHuyou.PerformLayout();
            this.groupKyuyo.ResumeLayout(false);
            this.groupKyuyo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDefault)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EmployeeTree employeeTree;
        private System.Windows.Forms.GroupBox groupBasic;
        private System.Windows.Forms.Label lblCode;
        private KyuyoTextbox txtCode;
        private System.Windows.Forms.CheckBox chkAutoNumbering;
        private System.Windows.Forms.Label lblZaishoku;
        private KyuyoComboBox cmbZaishoku;
        private System.Windows.Forms.Label lblName;
        private KyuyoTextbox txtLname;
        private KyuyoTextbox txtFname;
        private System.Windows.Forms.Label lblKana;
        private KyuyoTextbox txtLkana;
        private KyuyoTextbox txtFkana;
        private System.Windows.Forms.Label lblDepartment;
        private KyuyoComboBox cmbDepartment;
        private System.Windows.Forms.Button btnAddDepartment;
        private System.Windows.Forms.Label lblClassname;
        private KyuyoTextbox txtClassname;
        private System.Windows.Forms.Label lblSex;
        private KyuyoComboBox cmbSex;
        private System.Windows.Forms.Label lblBirth;
        private DateControl dateBirth;
        private System.Windows.Forms.Label lblEnter;
        private DateControl dateEnter;
        private System.Windows.Forms.Label lblQuit;
        private DateControl dateQuit;
        private System.Windows.Forms.GroupBox groupContact;
        private System.Windows.Forms.Label lblPostno;
        private KyuyoTextbox txtPostno;
        private System.Windows.Forms.Button btnFindAddress;
        private System.Windows.Forms.Label lblAddress1;
        private KyuyoTextbox txtAddress1;
        private System.Windows.Forms.Label lblAddress2;
        private KyuyoTextbox txtAddress2;
        private System.Windows.Forms.Label lblTelno;
        private KyuyoTextbox txtTelno;
        private System.Windows.Forms.Label lblEmail;
        private KyuyoTextbox txtEmail;
        private System.Windows.Forms.GroupBox groupHuyou;
        private System.Windows.Forms.Label lblHuyou;
        private System.Windows.Forms.Button btnHuyou;
        private System.Windows.Forms.GroupBox groupKyuyo;
        private System.Windows.Forms.Label lblGetsugaku;
        private KyuyoComboBox cmbGetsugaku;
        private System.Windows.Forms.Label lblKihonkyu;
        private KyuyoComboBox cmbKihonkyu;
        private System.Windows.Forms.Label lblKubun;
        private KyuyoComboBox cmbKubun;
        private System.Windows.Forms.Label lblJikantanka;
        private KyuyoTextbox txtJikantanka;
        private System.Windows.Forms.Label lblHyoujyun;
        private KyuyoTextbox txtHyoujyun;
        private System.Windows.Forms.CheckBox chkKenkouhoken;
        private System.Windows.Forms.CheckBox chkKoyou;
        private System.Windows.Forms.CheckBox chkNenmatsu;
        private System.Windows.Forms.Label lblYuukyuu;
        private KyuyoTextbox txtYuukyuu;
        private System.Windows.Forms.Label lblZennen;
        private KyuyoTextbox txtZennenYuukyuu;
        private System.Windows.Forms.Label lblTanka;
        private System.Windows.Forms.Label lblKtHH;
        private KyuyoTextbox txtKtHH;
        private System.Windows.Forms.Label lblKtHS;
        private KyuyoTextbox txtKtHS;
        private System.Windows.Forms.Label lblKtKH;
        private KyuyoTextbox txtKtKH;
        private System.Windows.Forms.Label lblKtKS;
        private KyuyoTextbox txtKtKS;
        private System.Windows.Forms.Label lblKtKekkin;
        private KyuyoTextbox txtKtKekkin;
        private System.Windows.Forms.Label lblKtHushuurou;
        private KyuyoTextbox txtKtHushuurou;
        private System.Windows.Forms.Label lblDefault;
        private KyuyoDataGridView gridDefault;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
    }
}
