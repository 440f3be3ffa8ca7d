/*
 * The labour-insurance return (確定保険料・概算保険料申告書, for transcription) shown inside the main
 * window. A registered return is loaded from tb_rouhoshinkokusho; otherwise RouhoShinkokuData sums
 * the wages of the previous April to this March (RoudouHoken2, reading the previous year's file)
 * into the bases in thousand yen. The user enters the rates per mille, the premium already declared
 * and the number of instalments; 計算 computes the premiums (RouhoShinkokuData.Calc) and 登録 saves
 * them.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// 労働保険　概算・確定保険料申告書
    /// </summary>
    class RouhoShinkokushoForm_B : MyForm
    {
        /// <summary>
        /// Index 0 is the total row and carries no base. The last row is used only in the confirmed
        /// grid; the estimate grid has the first five.
        /// </summary>
        static readonly string[] RowNames = { "労働保険料", "労災保険分", "雇用保険分", "高年齢労働者分", "保険料算定対象者分", "一般拠出金" };

        RouhoShinkokuData data;

        public RouhoShinkokushoForm_B()
        {
            InitializeComponent();
            // The rate column, 2, is left free so rates with decimals can be entered.
            gridKakutei.ColumnTypes[1] = gridKakutei.ColumnTypes[3] = KyuyoDataGridViewColumnType.IntegerOnly;
            gridGaisan.ColumnTypes[1] = gridGaisan.ColumnTypes[3] = KyuyoDataGridViewColumnType.IntegerOnly;
            for (int i = 0; i < RowNames.Length; i++)
            {
                gridKakutei.Rows.Add(RowNames[i]);
                if (i < 5) gridGaisan.Rows.Add(RowNames[i]);
            }
            // Row 0 is locked because its base is shown blank and ReadAndCalc reads from row 1.
            gridKakutei.Rows[0].ReadOnly = gridGaisan.Rows[0].ReadOnly = true;
            for (int i = 1; i <= 3; i++)
            {
                gridKibetsu.Rows.Add("第" + i + "期");
            }
            // Confirmed premiums belong to ProcessYear - 1, estimated ones to ProcessYear.
            lblTitle.Text = string.Format("{0}年度確定保険料・{1}年度概算保険料", Util.WarekiGengouYear((int)App.ProcessYear - 1), Util.WarekiGengouYear((int)App.ProcessYear));

            data = new RouhoShinkokuData();
            data.Load();
            if (data.IsRegistered())
            {
                // Premiums are recomputed from the loaded bases and rates before anything is
                // shown.
                data.Calc();
                ShowData();
            }
            else
            {
                Shuukei();
            }
        }

        /// <summary>
        /// 前年4月～本年3月の賃金を集計し直す（料率は入力し直す）
        /// </summary>
        protected void Shuukei()
        {
            // A fresh instance drops the rates, the declared premium and the instalment count
            // entered so far.
            data = new RouhoShinkokuData();
            data.Shuukei();
            data.Calc();
            ShowData();
        }

        void ShowData()
        {
            lblNinzuu.Text = string.Format("常時使用労働者数 {0}人　　雇用保険被保険者数 {1}人　　免除対象高年齢労働者数 {2}人",
                data.GetJyouyouShiyouRoudoushaSuu(), data.GetKoyouhokenHihokenshasuu(), data.GetMenjyoTaishouKounenreiRoudoushasuu());
            for (int i = 0; i < RowNames.Length; i++)
            {
                // Row 0 shows an empty base but still shows its rate and premium.
                gridKakutei.Rows[i].SetValues(RowNames[i], i == 0 ? "" : data.KakuteiSanteiKiso[i].ToString(),
                    data.KakuteiRitsu[i].ToString(), data.KakuteiHokenryou[i].ToString());
                if (i < 5)
                {
                    gridGaisan.Rows[i].SetValues(RowNames[i], i == 0 ? "" : data.GaisanSanteiKiso[i].ToString(),
                        data.GaisanRitsu[i].ToString(), data.GaisanHokenryou[i].ToString());
                }
            }
            txtShinkokuzumi.LongValue = data.Shinkokuzumi;
            // NouhuKaisuu 1 to 3 selects item 0 to 2.
            cmbNouhuKaisuu.SelectedIndex = data.NouhuKaisuu - 1;
            for (int i = 1; i <= 3; i++)
            {
                // Term i is written to grid row i - 1.
                gridKibetsu.Rows[i - 1].SetValues("第" + i + "期", Util.FormatMoney(data.GetKibetsuGaisanHokenryou(i)),
                    Util.FormatMoney(data.GetKibetsuJyuutou(i)), Util.FormatMoney(data.GetKibetsuHusoku(i)));
            }
            lblSashihiki.Text = string.Format("充当額 {0}円　　還付額 {1}円　　不足額 {2}円",
                Util.FormatMoney(data.Jyuutou), Util.FormatMoney(data.Kanpu), Util.FormatMoney(data.Husoku));
            lblKonki.Text = string.Format("今期労働保険料 {0}円　　一般拠出金 {1}円　　今期納付額 {2}円",
                Util.FormatMoney(data.GetKonkiRoudouHokenryou()), Util.FormatMoney(data.GetIppanKyoshutukin()), Util.FormatMoney(data.GetKonkiNouhugaku()));
        }

        /// <summary>
        /// 入力された算定基礎額・料率などを読み取り、保険料を計算する
        /// </summary>
        void ReadAndCalc()
        {
            // Commits a cell still in edit mode, otherwise the value being typed would not be
            // read.
            gridKakutei.EndEdit();
            gridGaisan.EndEdit();
            for (int i = 1; i < RowNames.Length; i++)
            {
                data.KakuteiSanteiKiso[i] = Util.ParseLong(gridKakutei[1, i].Value);
                // A rate that does not parse, such as "abc", leaves 0 because TryParse sets its
                // out value on failure; parsing follows the current culture.
                float.TryParse(Convert.ToString(gridKakutei[2, i].Value), out data.KakuteiRitsu[i]);
                if (i < 5)
                {
                    data.GaisanSanteiKiso[i] = Util.ParseLong(gridGaisan[1, i].Value);
                    float.TryParse(Convert.ToString(gridGaisan[2, i].Value), out data.GaisanRitsu[i]);
                }
            }
            data.Shinkokuzumi = txtShinkokuzumi.LongValue;
            // Item index 0 to 2 maps back to 1 to 3 instalments.
            data.NouhuKaisuu = cmbNouhuKaisuu.SelectedIndex + 1;
            data.Calc();
            // CanEnnou is judged on the computed premium, so Calc has to run first. If 3
            // instalments are chosen and the premium is too low, the count becomes 1 and
            // everything is recomputed.
            if (data.NouhuKaisuu > 1 && !data.CanEnnou())
            {
                Util.MsgBox("概算保険料額が40万円（労災保険・雇用保険のどちらか一方のみのときは20万円）未満のため、延納できません。\n納付回数を1回にします。");
                data.NouhuKaisuu = 1;
                data.Calc();
            }
            // The grids are refilled from data, so rejected or unparsed entries show the values
            // actually used.
            ShowData();
        }

        private void btnShuukei_Click(object sender, EventArgs e)
        {
            Shuukei();
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            ReadAndCalc();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving always reads and recalculates first, so what is stored matches the screen,
            // including a count forced back to 1.
            ReadAndCalc();
            data.Save();
            App.SetStatusLabel("労働保険申告書を登録しました。");
        }

        #region Windows フォーム デザイナで生成されたコード

        private Label lblTitle;
        private Label lblNinzuu;
        private Label lblKakutei;
        private KyuyoDataGridView gridKakutei;
        private Label lblGaisan;
        private KyuyoDataGridView gridGaisan;
        private Label lblShinkokuzumi;
        private KyuyoTextbox txtShinkokuzumi;
        private Label lblNouhuKaisuu;
        private ComboBox cmbNouhuKaisuu;
        private KyuyoDataGridView gridKibetsu;
        private Label lblSashihiki;
        private Label lblKonki;
        private Button btnShuukei;
        private Button btnCalc;
        private Button btnSave;
        private DataGridViewTextBoxColumn colKakuteiName;
        private DataGridViewTextBoxColumn colKakuteiKiso;
        private DataGridViewTextBoxColumn colKakuteiRitsu;
        private DataGridViewTextBoxColumn colKakuteiHokenryou;
        private DataGridViewTextBoxColumn colGaisanName;
        private DataGridViewTextBoxColumn colGaisanKiso;
        private DataGridViewTextBoxColumn colGaisanRitsu;
        private DataGridViewTextBoxColumn colGaisanHokenryou;
        private DataGridViewTextBoxColumn colKi;
        private DataGridViewTextBoxColumn colKibetsuGaisan;
        private DataGridViewTextBoxColumn colKibetsuJyuutou;
        private DataGridViewTextBoxColumn colKibetsuHusoku;

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNinzuu = new System.Windows.Forms.Label();
            this.lblKakutei = new System.Windows.Forms.Label();
            this.gridKakutei = new kyuyo.KyuyoDataGridView();
            this.lblGaisan = new System.Windows.Forms.Label();
            this.gridGaisan = new kyuyo.KyuyoDataGridView();
            this.lblShinkokuzumi = new System.Windows.Forms.Label();
            this.txtShinkokuzumi = new kyuyo.KyuyoTextbox();
            this.lblNouhuKaisuu = new System.Windows.Forms.Label();
            this.cmbNouhuKaisuu = new System.Windows.Forms.ComboBox();
            this.gridKibetsu = new kyuyo.KyuyoDataGridView();
            this.lblSashihiki = new System.Windows.Forms.Label();
            this.lblKonki = new System.Windows.Forms.Label();
            this.btnShuukei = new System.Windows.Forms.Button();
            this.btnCalc = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.colKakuteiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKakuteiKiso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKakuteiRitsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKakuteiHokenryou = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGaisanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGaisanKiso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGaisanRitsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGaisanHokenryou = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKibetsuGaisan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKibetsuJyuutou = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKibetsuHusoku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridKakutei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGaisan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKibetsu)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(12, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 20);
            this.lblTitle.TabIndex = 20;
            // 
            // lblNinzuu
            // 
            this.lblNinzuu.Location = new System.Drawing.Point(12, 40);
            this.lblNinzuu.Name = "lblNinzuu";
            this.lblNinzuu.Size = new System.Drawing.Size(600, 18);
            this.lblNinzuu.TabIndex = 21;
            // 
            // lblKakutei
            // 
            this.lblKakutei.Location = new System.Drawing.Point(12, 66);
            this.lblKakutei.Name = "lblKakutei";
            this.lblKakutei.Size = new System.Drawing.Size(460, 18);
            this.lblKakutei.TabIndex = 22;
            this.lblKakutei.Text = "確定保険料算定内訳（前年度）";
            // 
            // gridKakutei
            // 
            this.gridKakutei.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKakuteiName,
            this.colKakuteiKiso,
            this.colKakuteiRitsu,
            this.colKakuteiHokenryou});
            this.gridKakutei.Location = new System.Drawing.Point(12, 86);
            this.gridKakutei.Name = "gridKakutei";
            this.gridKakutei.RowHeadersVisible = false;
            this.gridKakutei.RowTemplate.Height = 21;
            this.gridKakutei.Size = new System.Drawing.Size(460, 146);
            this.gridKakutei.TabIndex = 0;
            // 
            // colKakuteiName
            // 
            this.colKakuteiName.HeaderText = "";
            this.colKakuteiName.Name = "colKakuteiName";
            this.colKakuteiName.ReadOnly = true;
            this.colKakuteiName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKakuteiName.Width = 130;
            // 
            // colKakuteiKiso
            // 
            this.colKakuteiKiso.HeaderText = "算定基礎額（千円）";
            this.colKakuteiKiso.Name = "colKakuteiKiso";
            this.colKakuteiKiso.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKakuteiKiso.Width = 110;
            // 
            // colKakuteiRitsu
            // 
            this.colKakuteiRitsu.HeaderText = "料率（1000分の）";
            this.colKakuteiRitsu.Name = "colKakuteiRitsu";
            this.colKakuteiRitsu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKakuteiRitsu.Width = 100;
            // 
            // colKakuteiHokenryou
            // 
            this.colKakuteiHokenryou.HeaderText = "確定保険料額（円）";
            this.colKakuteiHokenryou.Name = "colKakuteiHokenryou";
            this.colKakuteiHokenryou.ReadOnly = true;
            this.colKakuteiHokenryou.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKakuteiHokenryou.Width = 115;
            // 
            // lblGaisan
            // 
            this.lblGaisan.Location = new System.Drawing.Point(500, 66);
            this.lblGaisan.Name = "lblGaisan";
            this.lblGaisan.Size = new System.Drawing.Size(460, 18);
            this.lblGaisan.TabIndex = 23;
            this.lblGaisan.Text = "概算保険料算定内訳（今年度）";
            // 
            // gridGaisan
            // 
            this.gridGaisan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGaisanName,
            this.colGaisanKiso,
            this.colGaisanRitsu,
            this.colGaisanHokenryou});
            this.gridGaisan.Location = new System.Drawing.Point(500, 86);
            this.gridGaisan.Name = "gridGaisan";
            this.gridGaisan.RowHeadersVisible = false;
            this.gridGaisan.RowTemplate.Height = 21;
            this.gridGaisan.Size = new System.Drawing.Size(460, 126);
            this.gridGaisan.TabIndex = 1;
            // 
            // colGaisanName
            // 
            this.colGaisanName.HeaderText = "";
            this.colGaisanName.Name = "colGaisanName";
            this.colGaisanName.ReadOnly = true;
            this.colGaisanName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGaisanName.Width = 130;
            // 
            // colGaisanKiso
            // 
            this.colGaisanKiso.HeaderText = "算定基礎額（千円）";
            this.colGaisanKiso.Name = "colGaisanKiso";
            this.colGaisanKiso.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGaisanKiso.Width = 110;
            // 
            // colGaisanRitsu
            // 
            this.colGaisanRitsu.HeaderText = "料率（1000分の）";
            this.colGaisanRitsu.Name = "colGaisanRitsu";
            this.colGaisanRitsu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGaisanRitsu.Width = 100;
            // 
            // colGaisanHokenryou
            // 
            this.colGaisanHokenryou.HeaderText = "概算保険料額（円）";
            this.colGaisanHokenryou.Name = "colGaisanHokenryou";
            this.colGaisanHokenryou.ReadOnly = true;
            this.colGaisanHokenryou.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGaisanHokenryou.Width = 115;
            // 
            // lblShinkokuzumi
            // 
            this.lblShinkokuzumi.Location = new System.Drawing.Point(12, 250);
            this.lblShinkokuzumi.Name = "lblShinkokuzumi";
            this.lblShinkokuzumi.Size = new System.Drawing.Size(160, 18);
            this.lblShinkokuzumi.TabIndex = 24;
            this.lblShinkokuzumi.Text = "申告済概算保険料額（円）";
            // 
            // txtShinkokuzumi
            // 
            this.txtShinkokuzumi.FormatMoney = true;
            this.txtShinkokuzumi.Location = new System.Drawing.Point(180, 247);
            this.txtShinkokuzumi.MaxValue = 9999999999;
            this.txtShinkokuzumi.MinValue = 0;
            this.txtShinkokuzumi.Name = "txtShinkokuzumi";
            this.txtShinkokuzumi.Size = new System.Drawing.Size(110, 19);
            this.txtShinkokuzumi.TabIndex = 2;
            this.txtShinkokuzumi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShinkokuzumi.Type = kyuyo.KyuyoTextboxType.Integer;
            // 
            // lblNouhuKaisuu
            // 
            this.lblNouhuKaisuu.Location = new System.Drawing.Point(320, 250);
            this.lblNouhuKaisuu.Name = "lblNouhuKaisuu";
            this.lblNouhuKaisuu.Size = new System.Drawing.Size(80, 18);
            this.lblNouhuKaisuu.TabIndex = 25;
            this.lblNouhuKaisuu.Text = "納付回数";
            // 
            // cmbNouhuKaisuu
            // 
            this.cmbNouhuKaisuu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNouhuKaisuu.Items.AddRange(new object[] {
            "1回（一括）",
            "2回（延納）",
            "3回（延納）"});
            this.cmbNouhuKaisuu.Location = new System.Drawing.Point(400, 247);
            this.cmbNouhuKaisuu.Name = "cmbNouhuKaisuu";
            this.cmbNouhuKaisuu.Size = new System.Drawing.Size(110, 20);
            this.cmbNouhuKaisuu.TabIndex = 3;
            // 
            // gridKibetsu
            // 
            this.gridKibetsu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKi,
            this.colKibetsuGaisan,
            this.colKibetsuJyuutou,
            this.colKibetsuHusoku});
            this.gridKibetsu.Location = new System.Drawing.Point(12, 282);
            this.gridKibetsu.Name = "gridKibetsu";
            this.gridKibetsu.ReadOnly = true;
            this.gridKibetsu.RowHeadersVisible = false;
            this.gridKibetsu.RowTemplate.Height = 21;
            this.gridKibetsu.Size = new System.Drawing.Size(406, 86);
            this.gridKibetsu.TabIndex = 26;
            this.gridKibetsu.TabStop = false;
            // 
            // colKi
            // 
            this.colKi.HeaderText = "";
            this.colKi.Name = "colKi";
            this.colKi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKi.Width = 70;
            // 
            // colKibetsuGaisan
            // 
            this.colKibetsuGaisan.HeaderText = "概算保険料額";
            this.colKibetsuGaisan.Name = "colKibetsuGaisan";
            this.colKibetsuGaisan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKibetsuGaisan.Width = 110;
            // 
            // colKibetsuJyuutou
            // 
            this.colKibetsuJyuutou.HeaderText = "充当額";
            this.colKibetsuJyuutou.Name = "colKibetsuJyuutou";
            this.colKibetsuJyuutou.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKibetsuJyuutou.Width = 110;
            // 
            // colKibetsuHusoku
            // 
            this.colKibetsuHusoku.HeaderText = "不足額";
            this.colKibetsuHusoku.Name = "colKibetsuHusoku";
            this.colKibetsuHusoku.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKibetsuHusoku.Width = 110;
            // 
            // lblSashihiki
            // 
            this.lblSashihiki.Location = new System.Drawing.Point(12, 380);
            this.lblSashihiki.Name = "lblSashihiki";
            this.lblSashihiki.Size = new System.Drawing.Size(600, 18);
            this.lblSashihiki.TabIndex = 27;
            // 
            // lblKonki
            // 
            this.lblKonki.Location = new System.Drawing.Point(12, 404);
            this.lblKonki.Name = "lblKonki";
            this.lblKonki.Size = new System.Drawing.Size(600, 18);
            this.lblKonki.TabIndex = 28;
            // 
            // btnShuukei
            // 
            this.btnShuukei.Location = new System.Drawing.Point(12, 440);
            this.btnShuukei.Name = "btnShuukei";
            this.btnShuukei.Size = new System.Drawing.Size(140, 28);
            this.btnShuukei.TabIndex = 6;
            this.btnShuukei.Text = "賃金を集計し直す";
            this.btnShuukei.UseVisualStyleBackColor = true;
            this.btnShuukei.Click += new System.EventHandler(this.btnShuukei_Click);
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(764, 440);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(90, 28);
            this.btnCalc.TabIndex = 4;
            this.btnCalc.Text = "計算";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(870, 440);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "登録";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // RouhoShinkokushoForm_B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 600);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblNinzuu);
            this.Controls.Add(this.lblKakutei);
            this.Controls.Add(this.gridKakutei);
            this.Controls.Add(this.lblGaisan);
            this.Controls.Add(this.gridGaisan);
            this.Controls.Add(this.lblShinkokuzumi);
            this.Controls.Add(this.txtShinkokuzumi);
            this.Controls.Add(this.lblNouhuKaisuu);
            this.Controls.Add(this.cmbNouhuKaisuu);
            this.Controls.Add(this.gridKibetsu);
            this.Controls.Add(this.lblSashihiki);
            this.Controls.Add(this.lblKonki);
            this.Controls.Add(this.btnShuukei);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RouhoShinkokushoForm_B";
            this.Text = "労保申告書";
            ((System.ComponentModel.ISupportInitialize)(this.gridKakutei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGaisan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKibetsu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
