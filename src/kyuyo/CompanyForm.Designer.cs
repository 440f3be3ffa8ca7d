namespace kyuyo
{
    partial class CompanyForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCompany = new System.Windows.Forms.TabPage();
            this.tabHoken = new System.Windows.Forms.TabPage();
            this.tabDepartment = new System.Windows.Forms.TabPage();
            this.tabKoumoku = new System.Windows.Forms.TabPage();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new kyuyo.KyuyoTextbox();
            this.lblKanaName = new System.Windows.Forms.Label();
            this.txtKanaName = new kyuyo.KyuyoTextbox();
            this.lblPostno = new System.Windows.Forms.Label();
            this.txtPostno = new kyuyo.KyuyoTextbox();
            this.btnFindAddress = new System.Windows.Forms.Button();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new kyuyo.KyuyoTextbox();
            this.lblTelno = new System.Windows.Forms.Label();
            this.txtTelno = new kyuyo.KyuyoTextbox();
            this.lblDelegateName = new System.Windows.Forms.Label();
            this.txtDelegateName = new kyuyo.KyuyoTextbox();
            this.lblRoudouHoken = new System.Windows.Forms.Label();
            this.txtRoudouHoken0 = new kyuyo.KyuyoTextbox();
            this.lblRoudouHokenHyphen0 = new System.Windows.Forms.Label();
            this.txtRoudouHoken1 = new kyuyo.KyuyoTextbox();
            this.lblRoudouHokenHyphen1 = new System.Windows.Forms.Label();
            this.txtRoudouHoken2 = new kyuyo.KyuyoTextbox();
            this.lblRoudouHokenHyphen2 = new System.Windows.Forms.Label();
            this.txtRoudouHoken3 = new kyuyo.KyuyoTextbox();
            this.lblRoudouHokenHyphen3 = new System.Windows.Forms.Label();
            this.txtRoudouHoken4 = new kyuyo.KyuyoTextbox();
            this.lblNenmatsuKanpu = new System.Windows.Forms.Label();
            this.cmbNenmatsuKanpu = new kyuyo.KyuyoComboBox();
            this.lblNenmatsuTyoushuu = new System.Windows.Forms.Label();
            this.cmbNenmatsuTyoushuu = new kyuyo.KyuyoComboBox();
            this.lblKenkouHokenRound = new System.Windows.Forms.Label();
            this.cmbKenkouHokenRound = new kyuyo.KyuyoComboBox();
            this.lblKouseiNenkinRound = new System.Windows.Forms.Label();
            this.cmbKouseiNenkinRound = new kyuyo.KyuyoComboBox();
            this.lblJikyuuRound = new System.Windows.Forms.Label();
            this.cmbJikyuuRound = new kyuyo.KyuyoComboBox();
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
            this.lblOver45 = new System.Windows.Forms.Label();
            this.txtOver45 = new kyuyo.KyuyoTextbox();
            this.lblOver60 = new System.Windows.Forms.Label();
            this.txtOver60 = new kyuyo.KyuyoTextbox();
            this.chkShahoAuto = new System.Windows.Forms.CheckBox();
            this.lblTodouhuken = new System.Windows.Forms.Label();
            this.cmbTodouhuken = new kyuyo.KyuyoComboBox();
            this.lblKenpo1 = new System.Windows.Forms.Label();
            this.txtKenpo1 = new kyuyo.KyuyoTextbox();
            this.lblKenpo1Auto = new System.Windows.Forms.Label();
            this.lblKenpo2 = new System.Windows.Forms.Label();
            this.txtKenpo2 = new kyuyo.KyuyoTextbox();
            this.lblKenpo2Auto = new System.Windows.Forms.Label();
            this.lblKousei = new System.Windows.Forms.Label();
            this.txtKousei = new kyuyo.KyuyoTextbox();
            this.chkKoyouAuto = new System.Windows.Forms.CheckBox();
            this.lblKoyouJigyou = new System.Windows.Forms.Label();
            this.cmbKoyouJigyou = new kyuyo.KyuyoComboBox();
            this.lblKoyou = new System.Windows.Forms.Label();
            this.txtKoyou = new kyuyo.KyuyoTextbox();
            this.lblKoyouAuto = new System.Windows.Forms.Label();
            this.lblKyuyoTiming = new System.Windows.Forms.Label();
            this.cmbKyuyoTiming = new kyuyo.KyuyoComboBox();
            this.lblGensenSeiribangou = new System.Windows.Forms.Label();
            this.txtGensenSeiribangou = new kyuyo.KyuyoTextbox();
            this.lblGensenNouhu = new System.Windows.Forms.Label();
            this.cmbGensenNouhu = new kyuyo.KyuyoComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new kyuyo.KyuyoTextbox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.txtPassword2 = new kyuyo.KyuyoTextbox();
            this.chkCustomFormat = new System.Windows.Forms.CheckBox();
            this.lblCustomFormat = new System.Windows.Forms.Label();
            this.txtCustomFormat = new kyuyo.KyuyoTextbox();
            this.btnCustomFormat = new System.Windows.Forms.Button();
            this.treeDepartment = new System.Windows.Forms.TreeView();
            this.btnAddDepartment = new System.Windows.Forms.Button();
            this.btnEditDepartment = new System.Windows.Forms.Button();
            this.gridShikyuu = new System.Windows.Forms.DataGridView();
            this.colShikyuuNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShikyuuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKoujyo = new System.Windows.Forms.DataGridView();
            this.colKoujyoNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKoujyoName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKintai = new System.Windows.Forms.DataGridView();
            this.colKintaiNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKintaiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabCompany.SuspendLayout();
            this.tabHoken.SuspendLayout();
            this.tabDepartment.SuspendLayout();
            this.tabKoumoku.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridShikyuu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKoujyo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKintai)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCompany);
            this.tabControl1.Controls.Add(this.tabHoken);
            this.tabControl1.Controls.Add(this.tabDepartment);
            this.tabControl1.Controls.Add(this.tabKoumoku);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 534);
            this.tabControl1.TabIndex = 0;
            // 
            // tabCompany
            // 
            this.tabCompany.Controls.Add(this.lblName);
            this.tabCompany.Controls.Add(this.txtName);
            this.tabCompany.Controls.Add(this.lblKanaName);
            this.tabCompany.Controls.Add(this.txtKanaName);
            this.tabCompany.Controls.Add(this.lblPostno);
            this.tabCompany.Controls.Add(this.txtPostno);
            this.tabCompany.Controls.Add(this.btnFindAddress);
            this.tabCompany.Controls.Add(this.lblAddress);
            this.tabCompany.Controls.Add(this.txtAddress);
            this.tabCompany.Controls.Add(this.lblTelno);
            this.tabCompany.Controls.Add(this.txtTelno);
            this.tabCompany.Controls.Add(this.lblDelegateName);
            this.tabCompany.Controls.Add(this.txtDelegateName);
            this.tabCompany.Controls.Add(this.lblRoudouHoken);
            this.tabCompany.Controls.Add(this.txtRoudouHoken0);
            this.tabCompany.Controls.Add(this.lblRoudouHokenHyphen0);
            this.tabCompany.Controls.Add(this.txtRoudouHoken1);
            this.tabCompany.Controls.Add(this.lblRoudouHokenHyphen1);
            this.tabCompany.Controls.Add(this.txtRoudouHoken2);
            this.tabCompany.Controls.Add(this.lblRoudouHokenHyphen2);
            this.tabCompany.Controls.Add(this.txtRoudouHoken3);
            this.tabCompany.Controls.Add(this.lblRoudouHokenHyphen3);
            this.tabCompany.Controls.Add(this.txtRoudouHoken4);
            this.tabCompany.Controls.Add(this.lblNenmatsuKanpu);
            this.tabCompany.Controls.Add(this.cmbNenmatsuKanpu);
            this.tabCompany.Controls.Add(this.lblNenmatsuTyoushuu);
            this.tabCompany.Controls.Add(this.cmbNenmatsuTyoushuu);
            this.tabCompany.Controls.Add(this.lblKenkouHokenRound);
            this.tabCompany.Controls.Add(this.cmbKenkouHokenRound);
            this.tabCompany.Controls.Add(this.lblKouseiNenkinRound);
            this.tabCompany.Controls.Add(this.cmbKouseiNenkinRound);
            this.tabCompany.Controls.Add(this.lblJikyuuRound);
            this.tabCompany.Controls.Add(this.cmbJikyuuRound);
            this.tabCompany.Controls.Add(this.lblKtHH);
            this.tabCompany.Controls.Add(this.txtKtHH);
            this.tabCompany.Controls.Add(this.lblKtHS);
            this.tabCompany.Controls.Add(this.txtKtHS);
            this.tabCompany.Controls.Add(this.lblKtKH);
            this.tabCompany.Controls.Add(this.txtKtKH);
            this.tabCompany.Controls.Add(this.lblKtKS);
            this.tabCompany.Controls.Add(this.txtKtKS);
            this.tabCompany.Controls.Add(this.lblKtKekkin);
            this.tabCompany.Controls.Add(this.txtKtKekkin);
            this.tabCompany.Controls.Add(this.lblKtHushuurou);
            this.tabCompany.Controls.Add(this.txtKtHushuurou);
            this.tabCompany.Controls.Add(this.lblOver45);
            this.tabCompany.Controls.Add(this.txtOver45);
            this.tabCompany.Controls.Add(this.lblOver60);
            this.tabCompany.Controls.Add(this.txtOver60);
            this.tabCompany.Location = new System.Drawing.Point(4, 26);
            this.tabCompany.Name = "tabCompany";
            this.tabCompany.Padding = new System.Windows.Forms.Padding(3);
            this.tabCompany.Size = new System.Drawing.Size(976, 504);
            this.tabCompany.TabIndex = 0;
            this.tabCompany.Text = "事業所";
            // 
            // tabHoken
            // 
            this.tabHoken.Controls.Add(this.chkShahoAuto);
            this.tabHoken.Controls.Add(this.lblTodouhuken);
            this.tabHoken.Controls.Add(this.cmbTodouhuken);
            this.tabHoken.Controls.Add(this.lblKenpo1);
            this.tabHoken.Controls.Add(this.txtKenpo1);
            this.tabHoken.Controls.Add(this.lblKenpo1Auto);
            this.tabHoken.Controls.Add(this.lblKenpo2);
            this.tabHoken.Controls.Add(this.txtKenpo2);
            this.tabHoken.Controls.Add(this.lblKenpo2Auto);
            this.tabHoken.Controls.Add(this.lblKousei);
            this.tabHoken.Controls.Add(this.txtKousei);
            this.tabHoken.Controls.Add(this.chkKoyouAuto);
            this.tabHoken.Controls.Add(this.lblKoyouJigyou);
            this.tabHoken.Controls.Add(this.cmbKoyouJigyou);
            this.tabHoken.Controls.Add(this.lblKoyou);
            this.tabHoken.Controls.Add(this.txtKoyou);
            this.tabHoken.Controls.Add(this.lblKoyouAuto);
            this.tabHoken.Controls.Add(this.lblKyuyoTiming);
            this.tabHoken.Controls.Add(this.cmbKyuyoTiming);
            this.tabHoken.Controls.Add(this.lblGensenSeiribangou);
            this.tabHoken.Controls.Add(this.txtGensenSeiribangou);
            this.tabHoken.Controls.Add(this.lblGensenNouhu);
            this.tabHoken.Controls.Add(this.cmbGensenNouhu);
            this.tabHoken.Controls.Add(this.lblPassword);
            this.tabHoken.Controls.Add(this.txtPassword);
            this.tabHoken.Controls.Add(this.lblPassword2);
            this.tabHoken.Controls.Add(this.txtPassword2);
            this.tabHoken.Controls.Add(this.chkCustomFormat);
            this.tabHoken.Controls.Add(this.lblCustomFormat);
            this.tabHoken.Controls.Add(this.txtCustomFormat);
            this.tabHoken.Controls.Add(this.btnCustomFormat);
            this.tabHoken.Location = new System.Drawing.Point(4, 26);
            this.tabHoken.Name = "tabHoken";
            this.tabHoken.Padding = new System.Windows.Forms.Padding(3);
            this.tabHoken.Size = new System.Drawing.Size(976, 504);
            this.tabHoken.TabIndex = 1;
            this.tabHoken.Text = "保険・税・ファイル";
            // 
            // tabDepartment
            // 
            this.tabDepartment.Controls.Add(this.treeDepartment);
            this.tabDepartment.Controls.Add(this.btnAddDepartment);
            this.tabDepartment.Controls.Add(this.btnEditDepartment);
            this.tabDepartment.Location = new System.Drawing.Point(4, 26);
            this.tabDepartment.Name = "tabDepartment";
            this.tabDepartment.Padding = new System.Windows.Forms.Padding(3);
            this.tabDepartment.Size = new System.Drawing.Size(976, 504);
            this.tabDepartment.TabIndex = 2;
            this.tabDepartment.Text = "部門";
            // 
            // tabKoumoku
            // 
            this.tabKoumoku.Controls.Add(this.gridShikyuu);
            this.tabKoumoku.Controls.Add(this.gridKoujyo);
            this.tabKoumoku.Controls.Add(this.gridKintai);
            this.tabKoumoku.Location = new System.Drawing.Point(4, 26);
            this.tabKoumoku.Name = "tabKoumoku";
            this.tabKoumoku.Padding = new System.Windows.Forms.Padding(3);
            this.tabKoumoku.Size = new System.Drawing.Size(976, 504);
            this.tabKoumoku.TabIndex = 3;
            this.tabKoumoku.Text = "項目名";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(892, 550);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Location = new System.Drawing.Point(16, 16);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblName.Size = new System.Drawing.Size(130, 27);
            this.lblName.Text = "事業所名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(146, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(330, 23);
            this.txtName.TabIndex = 0;
            // 
            // lblKanaName
            // 
            this.lblKanaName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKanaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKanaName.Location = new System.Drawing.Point(16, 48);
            this.lblKanaName.Name = "lblKanaName";
            this.lblKanaName.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKanaName.Size = new System.Drawing.Size(130, 27);
            this.lblKanaName.Text = "フリガナ";
            // 
            // txtKanaName
            // 
            this.txtKanaName.Location = new System.Drawing.Point(146, 48);
            this.txtKanaName.Name = "txtKanaName";
            this.txtKanaName.Size = new System.Drawing.Size(330, 23);
            this.txtKanaName.TabIndex = 1;
            // 
            // lblPostno
            // 
            this.lblPostno.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblPostno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPostno.Location = new System.Drawing.Point(16, 80);
            this.lblPostno.Name = "lblPostno";
            this.lblPostno.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblPostno.Size = new System.Drawing.Size(130, 27);
            this.lblPostno.Text = "郵便番号";
            // 
            // txtPostno
            // 
            this.txtPostno.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPostno.Location = new System.Drawing.Point(146, 80);
            this.txtPostno.MaxLength = 8;
            this.txtPostno.Name = "txtPostno";
            this.txtPostno.Size = new System.Drawing.Size(100, 23);
            this.txtPostno.TabIndex = 2;
            // 
            // btnFindAddress
            // 
            this.btnFindAddress.Location = new System.Drawing.Point(252, 79);
            this.btnFindAddress.Name = "btnFindAddress";
            this.btnFindAddress.Size = new System.Drawing.Size(90, 27);
            this.btnFindAddress.TabIndex = 3;
            this.btnFindAddress.Text = "住所検索";
            this.btnFindAddress.Click += new System.EventHandler(this.btnFindAddress_Click);
            // 
            // lblAddress
            // 
            this.lblAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAddress.Location = new System.Drawing.Point(16, 112);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblAddress.Size = new System.Drawing.Size(130, 27);
            this.lblAddress.Text = "住所";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(146, 112);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(330, 23);
            this.txtAddress.TabIndex = 4;
            // 
            // lblTelno
            // 
            this.lblTelno.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblTelno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTelno.Location = new System.Drawing.Point(16, 144);
            this.lblTelno.Name = "lblTelno";
            this.lblTelno.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblTelno.Size = new System.Drawing.Size(130, 27);
            this.lblTelno.Text = "電話番号";
            // 
            // txtTelno
            // 
            this.txtTelno.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTelno.Location = new System.Drawing.Point(146, 144);
            this.txtTelno.Name = "txtTelno";
            this.txtTelno.Size = new System.Drawing.Size(160, 23);
            this.txtTelno.TabIndex = 5;
            // 
            // lblDelegateName
            // 
            this.lblDelegateName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblDelegateName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDelegateName.Location = new System.Drawing.Point(16, 176);
            this.lblDelegateName.Name = "lblDelegateName";
            this.lblDelegateName.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblDelegateName.Size = new System.Drawing.Size(130, 27);
            this.lblDelegateName.Text = "代表者名";
            // 
            // txtDelegateName
            // 
            this.txtDelegateName.Location = new System.Drawing.Point(146, 176);
            this.txtDelegateName.Name = "txtDelegateName";
            this.txtDelegateName.Size = new System.Drawing.Size(200, 23);
            this.txtDelegateName.TabIndex = 6;
            // 
            // lblRoudouHoken
            // 
            this.lblRoudouHoken.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblRoudouHoken.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRoudouHoken.Location = new System.Drawing.Point(16, 208);
            this.lblRoudouHoken.Name = "lblRoudouHoken";
            this.lblRoudouHoken.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblRoudouHoken.Size = new System.Drawing.Size(130, 27);
            this.lblRoudouHoken.Text = "労働保険番号";
            // 
            // txtRoudouHoken0
            // 
            this.txtRoudouHoken0.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRoudouHoken0.Location = new System.Drawing.Point(146, 208);
            this.txtRoudouHoken0.MaxLength = 2;
            this.txtRoudouHoken0.Name = "txtRoudouHoken0";
            this.txtRoudouHoken0.Size = new System.Drawing.Size(30, 23);
            this.txtRoudouHoken0.TabIndex = 7;
            // 
            // lblRoudouHokenHyphen0
            // 
            this.lblRoudouHokenHyphen0.Location = new System.Drawing.Point(177, 212);
            this.lblRoudouHokenHyphen0.Name = "lblRoudouHokenHyphen0";
            this.lblRoudouHokenHyphen0.Size = new System.Drawing.Size(12, 16);
            this.lblRoudouHokenHyphen0.Text = "-";
            // 
            // txtRoudouHoken1
            // 
            this.txtRoudouHoken1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRoudouHoken1.Location = new System.Drawing.Point(192, 208);
            this.txtRoudouHoken1.MaxLength = 1;
            this.txtRoudouHoken1.Name = "txtRoudouHoken1";
            this.txtRoudouHoken1.Size = new System.Drawing.Size(22, 23);
            this.txtRoudouHoken1.TabIndex = 8;
            // 
            // lblRoudouHokenHyphen1
            // 
            this.lblRoudouHokenHyphen1.Location = new System.Drawing.Point(215, 212);
            this.lblRoudouHokenHyphen1.Name = "lblRoudouHokenHyphen1";
            this.lblRoudouHokenHyphen1.Size = new System.Drawing.Size(12, 16);
            this.lblRoudouHokenHyphen1.Text = "-";
            // 
            // txtRoudouHoken2
            // 
            this.txtRoudouHoken2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRoudouHoken2.Location = new System.Drawing.Point(230, 208);
            this.txtRoudouHoken2.MaxLength = 2;
            this.txtRoudouHoken2.Name = "txtRoudouHoken2";
            this.txtRoudouHoken2.Size = new System.Drawing.Size(30, 23);
            this.txtRoudouHoken2.TabIndex = 9;
            // 
            // lblRoudouHokenHyphen2
            // 
            this.lblRoudouHokenHyphen2.Location = new System.Drawing.Point(261, 212);
            this.lblRoudouHokenHyphen2.Name = "lblRoudouHokenHyphen2";
            this.lblRoudouHokenHyphen2.Size = new System.Drawing.Size(12, 16);
            this.lblRoudouHokenHyphen2.Text = "-";
            // 
            // txtRoudouHoken3
            // 
            this.txtRoudouHoken3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRoudouHoken3.Location = new System.Drawing.Point(276, 208);
            this.txtRoudouHoken3.MaxLength = 6;
            this.txtRoudouHoken3.Name = "txtRoudouHoken3";
            this.txtRoudouHoken3.Size = new System.Drawing.Size(70, 23);
            this.txtRoudouHoken3.TabIndex = 10;
            // 
            // lblRoudouHokenHyphen3
            // 
            this.lblRoudouHokenHyphen3.Location = new System.Drawing.Point(347, 212);
            this.lblRoudouHokenHyphen3.Name = "lblRoudouHokenHyphen3";
            this.lblRoudouHokenHyphen3.Size = new System.Drawing.Size(12, 16);
            this.lblRoudouHokenHyphen3.Text = "-";
            // 
            // txtRoudouHoken4
            // 
            this.txtRoudouHoken4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRoudouHoken4.Location = new System.Drawing.Point(362, 208);
            this.txtRoudouHoken4.MaxLength = 3;
            this.txtRoudouHoken4.Name = "txtRoudouHoken4";
            this.txtRoudouHoken4.Size = new System.Drawing.Size(40, 23);
            this.txtRoudouHoken4.TabIndex = 11;
            // 
            // lblNenmatsuKanpu
            // 
            this.lblNenmatsuKanpu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblNenmatsuKanpu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNenmatsuKanpu.Location = new System.Drawing.Point(16, 256);
            this.lblNenmatsuKanpu.Name = "lblNenmatsuKanpu";
            this.lblNenmatsuKanpu.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblNenmatsuKanpu.Size = new System.Drawing.Size(130, 27);
            this.lblNenmatsuKanpu.Text = "年末調整の還付";
            // 
            // cmbNenmatsuKanpu
            // 
            this.cmbNenmatsuKanpu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNenmatsuKanpu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbNenmatsuKanpu.Location = new System.Drawing.Point(146, 256);
            this.cmbNenmatsuKanpu.Name = "cmbNenmatsuKanpu";
            this.cmbNenmatsuKanpu.Size = new System.Drawing.Size(200, 24);
            this.cmbNenmatsuKanpu.TabIndex = 12;
            // 
            // lblNenmatsuTyoushuu
            // 
            this.lblNenmatsuTyoushuu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblNenmatsuTyoushuu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNenmatsuTyoushuu.Location = new System.Drawing.Point(16, 288);
            this.lblNenmatsuTyoushuu.Name = "lblNenmatsuTyoushuu";
            this.lblNenmatsuTyoushuu.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblNenmatsuTyoushuu.Size = new System.Drawing.Size(130, 27);
            this.lblNenmatsuTyoushuu.Text = "年末調整の徴収";
            // 
            // cmbNenmatsuTyoushuu
            // 
            this.cmbNenmatsuTyoushuu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNenmatsuTyoushuu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbNenmatsuTyoushuu.Location = new System.Drawing.Point(146, 288);
            this.cmbNenmatsuTyoushuu.Name = "cmbNenmatsuTyoushuu";
            this.cmbNenmatsuTyoushuu.Size = new System.Drawing.Size(200, 24);
            this.cmbNenmatsuTyoushuu.TabIndex = 13;
            // 
            // lblKenkouHokenRound
            // 
            this.lblKenkouHokenRound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKenkouHokenRound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKenkouHokenRound.Location = new System.Drawing.Point(500, 16);
            this.lblKenkouHokenRound.Name = "lblKenkouHokenRound";
            this.lblKenkouHokenRound.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKenkouHokenRound.Size = new System.Drawing.Size(180, 27);
            this.lblKenkouHokenRound.Text = "健康保険料の端数";
            // 
            // cmbKenkouHokenRound
            // 
            this.cmbKenkouHokenRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKenkouHokenRound.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKenkouHokenRound.Items.AddRange(new object[] {
            "切上げ",
            "切捨て",
            "四捨五入",
            "五捨六入"});
            this.cmbKenkouHokenRound.Location = new System.Drawing.Point(680, 16);
            this.cmbKenkouHokenRound.Name = "cmbKenkouHokenRound";
            this.cmbKenkouHokenRound.Size = new System.Drawing.Size(120, 24);
            this.cmbKenkouHokenRound.TabIndex = 14;
            // 
            // lblKouseiNenkinRound
            // 
            this.lblKouseiNenkinRound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKouseiNenkinRound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKouseiNenkinRound.Location = new System.Drawing.Point(500, 48);
            this.lblKouseiNenkinRound.Name = "lblKouseiNenkinRound";
            this.lblKouseiNenkinRound.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKouseiNenkinRound.Size = new System.Drawing.Size(180, 27);
            this.lblKouseiNenkinRound.Text = "厚生年金保険料の端数";
            // 
            // cmbKouseiNenkinRound
            // 
            this.cmbKouseiNenkinRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKouseiNenkinRound.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKouseiNenkinRound.Items.AddRange(new object[] {
            "切上げ",
            "切捨て",
            "四捨五入",
            "五捨六入"});
            this.cmbKouseiNenkinRound.Location = new System.Drawing.Point(680, 48);
            this.cmbKouseiNenkinRound.Name = "cmbKouseiNenkinRound";
            this.cmbKouseiNenkinRound.Size = new System.Drawing.Size(120, 24);
            this.cmbKouseiNenkinRound.TabIndex = 15;
            // 
            // lblJikyuuRound
            // 
            this.lblJikyuuRound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblJikyuuRound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblJikyuuRound.Location = new System.Drawing.Point(500, 80);
            this.lblJikyuuRound.Name = "lblJikyuuRound";
            this.lblJikyuuRound.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblJikyuuRound.Size = new System.Drawing.Size(180, 27);
            this.lblJikyuuRound.Text = "時間単価の端数";
            // 
            // cmbJikyuuRound
            // 
            this.cmbJikyuuRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJikyuuRound.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbJikyuuRound.Items.AddRange(new object[] {
            "切上げ",
            "切捨て",
            "四捨五入",
            "五捨六入"});
            this.cmbJikyuuRound.Location = new System.Drawing.Point(680, 80);
            this.cmbJikyuuRound.Name = "cmbJikyuuRound";
            this.cmbJikyuuRound.Size = new System.Drawing.Size(120, 24);
            this.cmbJikyuuRound.TabIndex = 16;
            // 
            // lblKtHH
            // 
            this.lblKtHH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtHH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtHH.Location = new System.Drawing.Point(500, 128);
            this.lblKtHH.Name = "lblKtHH";
            this.lblKtHH.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtHH.Size = new System.Drawing.Size(180, 27);
            this.lblKtHH.Text = "割増率（平日普通）";
            // 
            // txtKtHH
            // 
            this.txtKtHH.Description = "割増率（平日普通）";
            this.txtKtHH.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKtHH.Location = new System.Drawing.Point(680, 128);
            this.txtKtHH.Name = "txtKtHH";
            this.txtKtHH.Size = new System.Drawing.Size(70, 23);
            this.txtKtHH.TabIndex = 17;
            // 
            // lblKtHS
            // 
            this.lblKtHS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtHS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtHS.Location = new System.Drawing.Point(500, 160);
            this.lblKtHS.Name = "lblKtHS";
            this.lblKtHS.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtHS.Size = new System.Drawing.Size(180, 27);
            this.lblKtHS.Text = "割増率（平日深夜）";
            // 
            // txtKtHS
            // 
            this.txtKtHS.Description = "割増率（平日深夜）";
            this.txtKtHS.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKtHS.Location = new System.Drawing.Point(680, 160);
            this.txtKtHS.Name = "txtKtHS";
            this.txtKtHS.Size = new System.Drawing.Size(70, 23);
            this.txtKtHS.TabIndex = 18;
            // 
            // lblKtKH
            // 
            this.lblKtKH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtKH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtKH.Location = new System.Drawing.Point(500, 192);
            this.lblKtKH.Name = "lblKtKH";
            this.lblKtKH.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtKH.Size = new System.Drawing.Size(180, 27);
            this.lblKtKH.Text = "割増率（休日普通）";
            // 
            // txtKtKH
            // 
            this.txtKtKH.Description = "割増率（休日普通）";
            this.txtKtKH.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKtKH.Location = new System.Drawing.Point(680, 192);
            this.txtKtKH.Name = "txtKtKH";
            this.txtKtKH.Size = new System.Drawing.Size(70, 23);
            this.txtKtKH.TabIndex = 19;
            // 
            // lblKtKS
            // 
            this.lblKtKS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtKS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtKS.Location = new System.Drawing.Point(500, 224);
            this.lblKtKS.Name = "lblKtKS";
            this.lblKtKS.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtKS.Size = new System.Drawing.Size(180, 27);
            this.lblKtKS.Text = "割増率（休日深夜）";
            // 
            // txtKtKS
            // 
            this.txtKtKS.Description = "割増率（休日深夜）";
            this.txtKtKS.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKtKS.Location = new System.Drawing.Point(680, 224);
            this.txtKtKS.Name = "txtKtKS";
            this.txtKtKS.Size = new System.Drawing.Size(70, 23);
            this.txtKtKS.TabIndex = 20;
            // 
            // lblKtKekkin
            // 
            this.lblKtKekkin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtKekkin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtKekkin.Location = new System.Drawing.Point(500, 256);
            this.lblKtKekkin.Name = "lblKtKekkin";
            this.lblKtKekkin.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtKekkin.Size = new System.Drawing.Size(180, 27);
            this.lblKtKekkin.Text = "欠勤控除の率";
            // 
            // txtKtKekkin
            // 
            this.txtKtKekkin.Description = "欠勤控除の率";
            this.txtKtKekkin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKtKekkin.Location = new System.Drawing.Point(680, 256);
            this.txtKtKekkin.Name = "txtKtKekkin";
            this.txtKtKekkin.Size = new System.Drawing.Size(70, 23);
            this.txtKtKekkin.TabIndex = 21;
            // 
            // lblKtHushuurou
            // 
            this.lblKtHushuurou.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKtHushuurou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKtHushuurou.Location = new System.Drawing.Point(500, 288);
            this.lblKtHushuurou.Name = "lblKtHushuurou";
            this.lblKtHushuurou.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKtHushuurou.Size = new System.Drawing.Size(180, 27);
            this.lblKtHushuurou.Text = "不就労控除の率";
            // 
            // txtKtHushuurou
            // 
            this.txtKtHushuurou.Description = "不就労控除の率";
            this.txtKtHushuurou.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKtHushuurou.Location = new System.Drawing.Point(680, 288);
            this.txtKtHushuurou.Name = "txtKtHushuurou";
            this.txtKtHushuurou.Size = new System.Drawing.Size(70, 23);
            this.txtKtHushuurou.TabIndex = 22;
            // 
            // lblOver45
            // 
            this.lblOver45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblOver45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOver45.Location = new System.Drawing.Point(500, 320);
            this.lblOver45.Name = "lblOver45";
            this.lblOver45.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblOver45.Size = new System.Drawing.Size(180, 27);
            this.lblOver45.Text = "月45時間超の割増率";
            // 
            // txtOver45
            // 
            this.txtOver45.Description = "月45時間超の割増率";
            this.txtOver45.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOver45.Location = new System.Drawing.Point(680, 320);
            this.txtOver45.Name = "txtOver45";
            this.txtOver45.Size = new System.Drawing.Size(70, 23);
            this.txtOver45.TabIndex = 23;
            // 
            // lblOver60
            // 
            this.lblOver60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblOver60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOver60.Location = new System.Drawing.Point(500, 352);
            this.lblOver60.Name = "lblOver60";
            this.lblOver60.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblOver60.Size = new System.Drawing.Size(180, 27);
            this.lblOver60.Text = "月60時間超の割増率";
            // 
            // txtOver60
            // 
            this.txtOver60.Description = "月60時間超の割増率";
            this.txtOver60.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOver60.Location = new System.Drawing.Point(680, 352);
            this.txtOver60.Name = "txtOver60";
            this.txtOver60.Size = new System.Drawing.Size(70, 23);
            this.txtOver60.TabIndex = 24;
            // 
            // chkShahoAuto
            // 
            this.chkShahoAuto.Location = new System.Drawing.Point(16, 16);
            this.chkShahoAuto.Name = "chkShahoAuto";
            this.chkShahoAuto.Size = new System.Drawing.Size(440, 24);
            this.chkShahoAuto.TabIndex = 0;
            this.chkShahoAuto.Text = "健康保険料率を都道府県から自動で設定する";
            this.chkShahoAuto.CheckedChanged += new System.EventHandler(this.autoRates_Changed);
            // 
            // lblTodouhuken
            // 
            this.lblTodouhuken.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblTodouhuken.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTodouhuken.Location = new System.Drawing.Point(16, 48);
            this.lblTodouhuken.Name = "lblTodouhuken";
            this.lblTodouhuken.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblTodouhuken.Size = new System.Drawing.Size(220, 27);
            this.lblTodouhuken.Text = "都道府県";
            // 
            // cmbTodouhuken
            // 
            this.cmbTodouhuken.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTodouhuken.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbTodouhuken.Location = new System.Drawing.Point(236, 48);
            this.cmbTodouhuken.Name = "cmbTodouhuken";
            this.cmbTodouhuken.Size = new System.Drawing.Size(120, 24);
            this.cmbTodouhuken.TabIndex = 1;
            this.cmbTodouhuken.SelectedIndexChanged += new System.EventHandler(this.autoRates_Changed);
            // 
            // lblKenpo1
            // 
            this.lblKenpo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKenpo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKenpo1.Location = new System.Drawing.Point(16, 80);
            this.lblKenpo1.Name = "lblKenpo1";
            this.lblKenpo1.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKenpo1.Size = new System.Drawing.Size(220, 27);
            this.lblKenpo1.Text = "健康保険料率（％）";
            // 
            // txtKenpo1
            // 
            this.txtKenpo1.Description = "健康保険料率（％）";
            this.txtKenpo1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKenpo1.Location = new System.Drawing.Point(236, 80);
            this.txtKenpo1.Name = "txtKenpo1";
            this.txtKenpo1.Size = new System.Drawing.Size(80, 23);
            this.txtKenpo1.TabIndex = 2;
            // 
            // lblKenpo1Auto
            // 
            this.lblKenpo1Auto.AutoSize = true;
            this.lblKenpo1Auto.Location = new System.Drawing.Point(326, 84);
            this.lblKenpo1Auto.Name = "lblKenpo1Auto";
            this.lblKenpo1Auto.Text = "";
            // 
            // lblKenpo2
            // 
            this.lblKenpo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKenpo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKenpo2.Location = new System.Drawing.Point(16, 112);
            this.lblKenpo2.Name = "lblKenpo2";
            this.lblKenpo2.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKenpo2.Size = new System.Drawing.Size(220, 27);
            this.lblKenpo2.Text = "介護保険該当者の料率（％）";
            // 
            // txtKenpo2
            // 
            this.txtKenpo2.Description = "介護保険該当者の料率（％）";
            this.txtKenpo2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKenpo2.Location = new System.Drawing.Point(236, 112);
            this.txtKenpo2.Name = "txtKenpo2";
            this.txtKenpo2.Size = new System.Drawing.Size(80, 23);
            this.txtKenpo2.TabIndex = 3;
            // 
            // lblKenpo2Auto
            // 
            this.lblKenpo2Auto.AutoSize = true;
            this.lblKenpo2Auto.Location = new System.Drawing.Point(326, 116);
            this.lblKenpo2Auto.Name = "lblKenpo2Auto";
            this.lblKenpo2Auto.Text = "";
            // 
            // lblKousei
            // 
            this.lblKousei.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKousei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKousei.Location = new System.Drawing.Point(16, 144);
            this.lblKousei.Name = "lblKousei";
            this.lblKousei.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKousei.Size = new System.Drawing.Size(220, 27);
            this.lblKousei.Text = "厚生年金保険料率（％）";
            // 
            // txtKousei
            // 
            this.txtKousei.Description = "厚生年金保険料率（％）";
            this.txtKousei.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKousei.Location = new System.Drawing.Point(236, 144);
            this.txtKousei.Name = "txtKousei";
            this.txtKousei.Size = new System.Drawing.Size(80, 23);
            this.txtKousei.TabIndex = 4;
            // 
            // chkKoyouAuto
            // 
            this.chkKoyouAuto.Location = new System.Drawing.Point(16, 192);
            this.chkKoyouAuto.Name = "chkKoyouAuto";
            this.chkKoyouAuto.Size = new System.Drawing.Size(440, 24);
            this.chkKoyouAuto.TabIndex = 5;
            this.chkKoyouAuto.Text = "雇用保険料率を自動で設定する";
            this.chkKoyouAuto.CheckedChanged += new System.EventHandler(this.autoRates_Changed);
            // 
            // lblKoyouJigyou
            // 
            this.lblKoyouJigyou.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKoyouJigyou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKoyouJigyou.Location = new System.Drawing.Point(16, 224);
            this.lblKoyouJigyou.Name = "lblKoyouJigyou";
            this.lblKoyouJigyou.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKoyouJigyou.Size = new System.Drawing.Size(220, 27);
            this.lblKoyouJigyou.Text = "雇用保険の事業の種類";
            // 
            // cmbKoyouJigyou
            // 
            this.cmbKoyouJigyou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKoyouJigyou.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKoyouJigyou.Items.AddRange(new object[] {
            "一般の事業",
            "農林水産の事業",
            "建設の事業"});
            this.cmbKoyouJigyou.Location = new System.Drawing.Point(236, 224);
            this.cmbKoyouJigyou.Name = "cmbKoyouJigyou";
            this.cmbKoyouJigyou.Size = new System.Drawing.Size(240, 24);
            this.cmbKoyouJigyou.TabIndex = 6;
            // 
            // lblKoyou
            // 
            this.lblKoyou.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKoyou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKoyou.Location = new System.Drawing.Point(16, 256);
            this.lblKoyou.Name = "lblKoyou";
            this.lblKoyou.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKoyou.Size = new System.Drawing.Size(220, 27);
            this.lblKoyou.Text = "雇用保険料率（1/1000）";
            // 
            // txtKoyou
            // 
            this.txtKoyou.Description = "雇用保険料率（1/1000）";
            this.txtKoyou.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKoyou.Location = new System.Drawing.Point(236, 256);
            this.txtKoyou.Name = "txtKoyou";
            this.txtKoyou.Size = new System.Drawing.Size(80, 23);
            this.txtKoyou.TabIndex = 7;
            this.txtKoyou.Type = kyuyo.KyuyoTextboxType.Integer;
            // 
            // lblKoyouAuto
            // 
            this.lblKoyouAuto.AutoSize = true;
            this.lblKoyouAuto.Location = new System.Drawing.Point(326, 260);
            this.lblKoyouAuto.Name = "lblKoyouAuto";
            this.lblKoyouAuto.Text = "";
            // 
            // lblKyuyoTiming
            // 
            this.lblKyuyoTiming.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblKyuyoTiming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKyuyoTiming.Location = new System.Drawing.Point(500, 16);
            this.lblKyuyoTiming.Name = "lblKyuyoTiming";
            this.lblKyuyoTiming.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblKyuyoTiming.Size = new System.Drawing.Size(180, 27);
            this.lblKyuyoTiming.Text = "給与の支給";
            // 
            // cmbKyuyoTiming
            // 
            this.cmbKyuyoTiming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKyuyoTiming.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKyuyoTiming.Items.AddRange(new object[] {
            "当月払い",
            "翌月払い"});
            this.cmbKyuyoTiming.Location = new System.Drawing.Point(680, 16);
            this.cmbKyuyoTiming.Name = "cmbKyuyoTiming";
            this.cmbKyuyoTiming.Size = new System.Drawing.Size(140, 24);
            this.cmbKyuyoTiming.TabIndex = 8;
            // 
            // lblGensenSeiribangou
            // 
            this.lblGensenSeiribangou.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblGensenSeiribangou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGensenSeiribangou.Location = new System.Drawing.Point(500, 64);
            this.lblGensenSeiribangou.Name = "lblGensenSeiribangou";
            this.lblGensenSeiribangou.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblGensenSeiribangou.Size = new System.Drawing.Size(180, 27);
            this.lblGensenSeiribangou.Text = "源泉所得税の整理番号";
            // 
            // txtGensenSeiribangou
            // 
            this.txtGensenSeiribangou.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtGensenSeiribangou.Location = new System.Drawing.Point(680, 64);
            this.txtGensenSeiribangou.MaxLength = 8;
            this.txtGensenSeiribangou.Name = "txtGensenSeiribangou";
            this.txtGensenSeiribangou.Size = new System.Drawing.Size(120, 23);
            this.txtGensenSeiribangou.TabIndex = 9;
            // 
            // lblGensenNouhu
            // 
            this.lblGensenNouhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblGensenNouhu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGensenNouhu.Location = new System.Drawing.Point(500, 96);
            this.lblGensenNouhu.Name = "lblGensenNouhu";
            this.lblGensenNouhu.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblGensenNouhu.Size = new System.Drawing.Size(180, 27);
            this.lblGensenNouhu.Text = "源泉所得税の納付";
            // 
            // cmbGensenNouhu
            // 
            this.cmbGensenNouhu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGensenNouhu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbGensenNouhu.Items.AddRange(new object[] {
            "毎月納付",
            "納期の特例"});
            this.cmbGensenNouhu.Location = new System.Drawing.Point(680, 96);
            this.cmbGensenNouhu.Name = "cmbGensenNouhu";
            this.cmbGensenNouhu.Size = new System.Drawing.Size(200, 24);
            this.cmbGensenNouhu.TabIndex = 10;
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPassword.Location = new System.Drawing.Point(500, 144);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblPassword.Size = new System.Drawing.Size(180, 27);
            this.lblPassword.Text = "パスワード";
            // 
            // txtPassword
            // 
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(680, 144);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(160, 23);
            this.txtPassword.TabIndex = 11;
            // 
            // lblPassword2
            // 
            this.lblPassword2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblPassword2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPassword2.Location = new System.Drawing.Point(500, 176);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblPassword2.Size = new System.Drawing.Size(180, 27);
            this.lblPassword2.Text = "パスワード（確認）";
            // 
            // txtPassword2
            // 
            this.txtPassword2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword2.Location = new System.Drawing.Point(680, 176);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.PasswordChar = '*';
            this.txtPassword2.Size = new System.Drawing.Size(160, 23);
            this.txtPassword2.TabIndex = 12;
            // 
            // chkCustomFormat
            // 
            this.chkCustomFormat.Location = new System.Drawing.Point(500, 224);
            this.chkCustomFormat.Name = "chkCustomFormat";
            this.chkCustomFormat.Size = new System.Drawing.Size(400, 24);
            this.chkCustomFormat.TabIndex = 13;
            this.chkCustomFormat.Text = "独自の帳票様式を使う";
            // 
            // lblCustomFormat
            // 
            this.lblCustomFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.lblCustomFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCustomFormat.Location = new System.Drawing.Point(500, 256);
            this.lblCustomFormat.Name = "lblCustomFormat";
            this.lblCustomFormat.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.lblCustomFormat.Size = new System.Drawing.Size(180, 27);
            this.lblCustomFormat.Text = "様式ファイル";
            // 
            // txtCustomFormat
            // 
            this.txtCustomFormat.Location = new System.Drawing.Point(680, 256);
            this.txtCustomFormat.Name = "txtCustomFormat";
            this.txtCustomFormat.ReadOnly = true;
            this.txtCustomFormat.Size = new System.Drawing.Size(160, 23);
            this.txtCustomFormat.TabIndex = 14;
            this.txtCustomFormat.TabStop = false;
            // 
            // btnCustomFormat
            // 
            this.btnCustomFormat.Location = new System.Drawing.Point(846, 255);
            this.btnCustomFormat.Name = "btnCustomFormat";
            this.btnCustomFormat.Size = new System.Drawing.Size(70, 27);
            this.btnCustomFormat.TabIndex = 15;
            this.btnCustomFormat.Text = "参照...";
            this.btnCustomFormat.Click += new System.EventHandler(this.btnCustomFormat_Click);
            // 
            // treeDepartment
            // 
            this.treeDepartment.HideSelection = false;
            this.treeDepartment.Location = new System.Drawing.Point(16, 16);
            this.treeDepartment.Name = "treeDepartment";
            this.treeDepartment.Size = new System.Drawing.Size(400, 470);
            this.treeDepartment.TabIndex = 0;
            // 
            // btnAddDepartment
            // 
            this.btnAddDepartment.Location = new System.Drawing.Point(432, 16);
            this.btnAddDepartment.Name = "btnAddDepartment";
            this.btnAddDepartment.Size = new System.Drawing.Size(130, 30);
            this.btnAddDepartment.TabIndex = 1;
            this.btnAddDepartment.Text = "部門の追加";
            this.btnAddDepartment.Click += new System.EventHandler(this.btnAddDepartment_Click);
            // 
            // btnEditDepartment
            // 
            this.btnEditDepartment.Location = new System.Drawing.Point(432, 54);
            this.btnEditDepartment.Name = "btnEditDepartment";
            this.btnEditDepartment.Size = new System.Drawing.Size(130, 30);
            this.btnEditDepartment.TabIndex = 2;
            this.btnEditDepartment.Text = "部門の変更";
            this.btnEditDepartment.Click += new System.EventHandler(this.btnEditDepartment_Click);
            // 
            // gridShikyuu
            // 
            this.gridShikyuu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colShikyuuNo,
            this.colShikyuuName});
            this.gridShikyuu.AllowUserToAddRows = false;
            this.gridShikyuu.AllowUserToDeleteRows = false;
            this.gridShikyuu.AllowUserToResizeRows = false;
            this.gridShikyuu.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridShikyuu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridShikyuu.Location = new System.Drawing.Point(16, 16);
            this.gridShikyuu.Name = "gridShikyuu";
            this.gridShikyuu.RowHeadersVisible = false;
            this.gridShikyuu.Size = new System.Drawing.Size(290, 470);
            this.gridShikyuu.TabIndex = 0;
            // 
            // colShikyuuNo
            // 
            this.colShikyuuNo.HeaderText = "No.";
            this.colShikyuuNo.Name = "colShikyuuNo";
            this.colShikyuuNo.ReadOnly = true;
            this.colShikyuuNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colShikyuuNo.Width = 80;
            // 
            // colShikyuuName
            // 
            this.colShikyuuName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colShikyuuName.HeaderText = "支給項目";
            this.colShikyuuName.Name = "colShikyuuName";
            this.colShikyuuName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridKoujyo
            // 
            this.gridKoujyo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKoujyoNo,
            this.colKoujyoName});
            this.gridKoujyo.AllowUserToAddRows = false;
            this.gridKoujyo.AllowUserToDeleteRows = false;
            this.gridKoujyo.AllowUserToResizeRows = false;
            this.gridKoujyo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridKoujyo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKoujyo.Location = new System.Drawing.Point(322, 16);
            this.gridKoujyo.Name = "gridKoujyo";
            this.gridKoujyo.RowHeadersVisible = false;
            this.gridKoujyo.Size = new System.Drawing.Size(290, 470);
            this.gridKoujyo.TabIndex = 1;
            // 
            // colKoujyoNo
            // 
            this.colKoujyoNo.HeaderText = "No.";
            this.colKoujyoNo.Name = "colKoujyoNo";
            this.colKoujyoNo.ReadOnly = true;
            this.colKoujyoNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKoujyoNo.Width = 80;
            // 
            // colKoujyoName
            // 
            this.colKoujyoName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colKoujyoName.HeaderText = "控除項目";
            this.colKoujyoName.Name = "colKoujyoName";
            this.colKoujyoName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridKintai
            // 
            this.gridKintai.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKintaiNo,
            this.colKintaiName});
            this.gridKintai.AllowUserToAddRows = false;
            this.gridKintai.AllowUserToDeleteRows = false;
            this.gridKintai.AllowUserToResizeRows = false;
            this.gridKintai.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridKintai.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKintai.Location = new System.Drawing.Point(628, 16);
            this.gridKintai.Name = "gridKintai";
            this.gridKintai.RowHeadersVisible = false;
            this.gridKintai.Size = new System.Drawing.Size(290, 470);
            this.gridKintai.TabIndex = 2;
            // 
            // colKintaiNo
            // 
            this.colKintaiNo.HeaderText = "No.";
            this.colKintaiNo.Name = "colKintaiNo";
            this.colKintaiNo.ReadOnly = true;
            this.colKintaiNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKintaiNo.Width = 80;
            // 
            // colKintaiName
            // 
            this.colKintaiName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colKintaiName.HeaderText = "勤怠項目";
            this.colKintaiName.Name = "colKintaiName";
            this.colKintaiName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CompanyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 590);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnSave);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "CompanyForm";
            this.Text = "基礎設定";
            this.Load += new System.EventHandler(this.CompanyForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CompanyForm_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabCompany.ResumeLayout(false);
            this.tabHoken.ResumeLayout(false);
            this.tabDepartment.ResumeLayout(false);
            this.tabKoumoku.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridShikyuu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKoujyo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKintai)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCompany;
        private System.Windows.Forms.TabPage tabHoken;
        private System.Windows.Forms.TabPage tabDepartment;
        private System.Windows.Forms.TabPage tabKoumoku;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblName;
        private kyuyo.KyuyoTextbox txtName;
        private System.Windows.Forms.Label lblKanaName;
        private kyuyo.KyuyoTextbox txtKanaName;
        private System.Windows.Forms.Label lblPostno;
        private kyuyo.KyuyoTextbox txtPostno;
        private System.Windows.Forms.Button btnFindAddress;
        private System.Windows.Forms.Label lblAddress;
        private kyuyo.KyuyoTextbox txtAddress;
        private System.Windows.Forms.Label lblTelno;
        private kyuyo.KyuyoTextbox txtTelno;
        private System.Windows.Forms.Label lblDelegateName;
        private kyuyo.KyuyoTextbox txtDelegateName;
        private System.Windows.Forms.Label lblRoudouHoken;
        private kyuyo.KyuyoTextbox txtRoudouHoken0;
        private System.Windows.Forms.Label lblRoudouHokenHyphen0;
        private kyuyo.KyuyoTextbox txtRoudouHoken1;
        private System.Windows.Forms.Label lblRoudouHokenHyphen1;
        private kyuyo.KyuyoTextbox txtRoudouHoken2;
        private System.Windows.Forms.Label lblRoudouHokenHyphen2;
        private kyuyo.KyuyoTextbox txtRoudouHoken3;
        private System.Windows.Forms.Label lblRoudouHokenHyphen3;
        private kyuyo.KyuyoTextbox txtRoudouHoken4;
        private System.Windows.Forms.Label lblNenmatsuKanpu;
        private kyuyo.KyuyoComboBox cmbNenmatsuKanpu;
        private System.Windows.Forms.Label lblNenmatsuTyoushuu;
        private kyuyo.KyuyoComboBox cmbNenmatsuTyoushuu;
        private System.Windows.Forms.Label lblKenkouHokenRound;
        private kyuyo.KyuyoComboBox cmbKenkouHokenRound;
        private System.Windows.Forms.Label lblKouseiNenkinRound;
        private kyuyo.KyuyoComboBox cmbKouseiNenkinRound;
        private System.Windows.Forms.Label lblJikyuuRound;
        private kyuyo.KyuyoComboBox cmbJikyuuRound;
        private System.Windows.Forms.Label lblKtHH;
        private kyuyo.KyuyoTextbox txtKtHH;
        private System.Windows.Forms.Label lblKtHS;
        private kyuyo.KyuyoTextbox txtKtHS;
        private System.Windows.Forms.Label lblKtKH;
        private kyuyo.KyuyoTextbox txtKtKH;
        private System.Windows.Forms.Label lblKtKS;
        private kyuyo.KyuyoTextbox txtKtKS;
        private System.Windows.Forms.Label lblKtKekkin;
        private kyuyo.KyuyoTextbox txtKtKekkin;
        private System.Windows.Forms.Label lblKtHushuurou;
        private kyuyo.KyuyoTextbox txtKtHushuurou;
        private System.Windows.Forms.Label lblOver45;
        private kyuyo.KyuyoTextbox txtOver45;
        private System.Windows.Forms.Label lblOver60;
        private kyuyo.KyuyoTextbox txtOver60;
        private System.Windows.Forms.CheckBox chkShahoAuto;
        private System.Windows.Forms.Label lblTodouhuken;
        private kyuyo.KyuyoComboBox cmbTodouhuken;
        private System.Windows.Forms.Label lblKenpo1;
        private kyuyo.KyuyoTextbox txtKenpo1;
        private System.Windows.Forms.Label lblKenpo1Auto;
        private System.Windows.Forms.Label lblKenpo2;
        private kyuyo.KyuyoTextbox txtKenpo2;
        private System.Windows.Forms.Label lblKenpo2Auto;
        private System.Windows.Forms.Label lblKousei;
        private kyuyo.KyuyoTextbox txtKousei;
        private System.Windows.Forms.CheckBox chkKoyouAuto;
        private System.Windows.Forms.Label lblKoyouJigyou;
        private kyuyo.KyuyoComboBox cmbKoyouJigyou;
        private System.Windows.Forms.Label lblKoyou;
        private kyuyo.KyuyoTextbox txtKoyou;
        private System.Windows.Forms.Label lblKoyouAuto;
        private System.Windows.Forms.Label lblKyuyoTiming;
        private kyuyo.KyuyoComboBox cmbKyuyoTiming;
        private System.Windows.Forms.Label lblGensenSeiribangou;
        private kyuyo.KyuyoTextbox txtGensenSeiribangou;
        private System.Windows.Forms.Label lblGensenNouhu;
        private kyuyo.KyuyoComboBox cmbGensenNouhu;
        private System.Windows.Forms.Label lblPassword;
        private kyuyo.KyuyoTextbox txtPassword;
        private System.Windows.Forms.Label lblPassword2;
        private kyuyo.KyuyoTextbox txtPassword2;
        private System.Windows.Forms.CheckBox chkCustomFormat;
        private System.Windows.Forms.Label lblCustomFormat;
        private kyuyo.KyuyoTextbox txtCustomFormat;
        private System.Windows.Forms.Button btnCustomFormat;
        private System.Windows.Forms.TreeView treeDepartment;
        private System.Windows.Forms.Button btnAddDepartment;
        private System.Windows.Forms.Button btnEditDepartment;
        private System.Windows.Forms.DataGridView gridShikyuu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShikyuuNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShikyuuName;
        private System.Windows.Forms.DataGridView gridKoujyo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKoujyoNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKoujyoName;
        private System.Windows.Forms.DataGridView gridKintai;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKintaiNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKintaiName;
    }
}
