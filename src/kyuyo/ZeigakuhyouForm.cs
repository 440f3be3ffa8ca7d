/*
 * The information window of the tax and insurance tables, as Calc loaded them for the open file:
 * the monthly withholding table (月額表), the bonus withholding rates and the health and pension
 * insurance grades. Each table is a list on its own tab, filled when the window loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// 税額表等の情報ウィンドウ
    /// </summary>
    public class ZeigakuhyouForm : Form
    {
        public ZeigakuhyouForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the three lists from the tables Calc holds, so these must already be loaded when
        /// the window opens. Each item's subitems are added in the column order InitializeComponent
        /// sets, and any mismatch would put values under the wrong headers.
        /// </summary>
        private void ZeigakuhyouForm_Load(object sender, EventArgs e)
        {
            // 給与所得の源泉徴収税額表（月額表）
            listZeigaku.BeginUpdate();
            foreach (DataRow row in Calc.ZeigakuTable.Rows)
            {
                ListViewItem lvi = new ListViewItem(Kingaku(row["zgk_from"]));
                lvi.SubItems.Add(Kingaku(row["zgk_below"]));
                // Eight columns for 0 to 7 people match the headers 甲 0人 to 7人, and the row's
                // single zgk_kouritsu rate is shown with each of them.
                for (int i = 0; i <= 7; i++)
                {
                    lvi.SubItems.Add(Zeigaku(row["zgk_kou" + i], row["zgk_kouritsu"]));
                }
                lvi.SubItems.Add(Zeigaku(row["zgk_otsu"], row["zgk_otsuritsu"]));
                listZeigaku.Items.Add(lvi);
            }
            listZeigaku.EndUpdate();

            // 賞与に対する源泉徴収税額の算出率の表
            TableLoader shouyo = Calc.ShouyoZeigakuTable;
            // BeginUpdate and EndUpdate keep the list from redrawing after each added item.
            listShouyo.BeginUpdate();
            for (int i = 0; i < shouyo.rows.Count; i++)
            {
                long huyou = shouyo.LongValue(i, 0);
                // A negative count in the first column marks the 乙欄 row, and a count of 2 shows as
                // 甲欄 2人.
                ListViewItem lvi = new ListViewItem(huyou < 0 ? "乙欄" : "甲欄 " + huyou + "人");
                lvi.SubItems.Add(shouyo.DoubleValue(i, 1) + "%");
                lvi.SubItems.Add(shouyo.LongValue(i, 2).ToString("#,0"));
                lvi.SubItems.Add(shouyo.LongValue(i, 3).ToString("#,0"));
                listShouyo.Items.Add(lvi);
            }
            listShouyo.EndUpdate();

            // 健康保険・厚生年金保険の保険料額表
            listHokenryou.BeginUpdate();
            // The six amounts fill the six columns after 報酬月額 in this order, full amount then half
            // amount for each pair of headers.
            foreach (KenkouHokenryouTableRow row in Calc.kenkouHokenryouTable)
            {
                ListViewItem lvi = new ListViewItem(row.toukyuu);
                lvi.SubItems.Add(row.getsugaku.ToString("#,0"));
                // The text of row.ToString() fills the 報酬月額 column.
                lvi.SubItems.Add(row.ToString());
                foreach (long hokenryou in new long[] { row.notKaigoZen, row.notKaigoHan, row.kaigoZen, row.kaigoHan, row.ippanZen, row.ippanHan })
                {
                    lvi.SubItems.Add(hokenryou.ToString("#,0"));
                }
                listHokenryou.Items.Add(lvi);
            }
            listHokenryou.EndUpdate();
        }

        // 金額（上限なしは空欄）
        static string Kingaku(object value)
        {
            // A null bound, as on the band with no upper limit, shows blank, and 1234567 shows as
            // 1,234,567. Any other value must be a long.
            return value == DBNull.Value ? "" : ((long)value).ToString("#,0");
        }

        // 税額。率があれば「以上」の金額を超える額に掛ける率を添える。表にない欄は空欄。
        static string Zeigaku(object zeigaku, object ritsu)
        {
            // A null tax shows blank without the rate being read, and a rate of 0 shows the plain
            // amount. Tax 1,000 with rate 20 shows 1,000＋超過額の20%. The rate cell must hold a
            // double.
            if (zeigaku == DBNull.Value || (double)ritsu == 0)
                return Kingaku(zeigaku);
            return string.Format("{0}＋超過額の{1}%", Kingaku(zeigaku), ritsu);
        }

        #region Windowsフォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabZeigaku;
        private System.Windows.Forms.TabPage tabShouyo;
        private System.Windows.Forms.TabPage tabHokenryou;
        /// <summary>
        /// Each list is filled once by ZeigakuhyouForm_Load, which InitializeComponent wires to the
        /// Load event at its end.
        /// </summary>
        private System.Windows.Forms.ListView listZeigaku;
        private System.Windows.Forms.ListView listShouyo;
        private System.Windows.Forms.ListView listHokenryou;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabZeigaku = new System.Windows.Forms.TabPage();
            this.tabShouyo = new System.Windows.Forms.TabPage();
            this.tabHokenryou = new System.Windows.Forms.TabPage();
            this.listZeigaku = new System.Windows.Forms.ListView();
            this.listShouyo = new System.Windows.Forms.ListView();
            this.listHokenryou = new System.Windows.Forms.ListView();
            this.tabControl1.SuspendLayout();
            this.tabZeigaku.SuspendLayout();
            this.tabShouyo.SuspendLayout();
            this.tabHokenryou.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabZeigaku);
            this.tabControl1.Controls.Add(this.tabShouyo);
            this.tabControl1.Controls.Add(this.tabHokenryou);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(944, 521);
            this.tabControl1.TabIndex = 0;
            // 
            // tabZeigaku
            // 
            this.tabZeigaku.Controls.Add(this.listZeigaku);
            this.tabZeigaku.Name = "tabZeigaku";
            this.tabZeigaku.Padding = new System.Windows.Forms.Padding(3);
            this.tabZeigaku.TabIndex = 0;
            this.tabZeigaku.Text = "源泉徴収税額表（月額表）";
            this.tabZeigaku.UseVisualStyleBackColor = true;
            // 
            // listZeigaku
            // 
            this.listZeigaku.Columns.Add("以上", 70, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("未満", 70, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("甲 0人", 62, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("1人", 62, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("2人", 62, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("3人", 62, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("4人", 62, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("5人", 62, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("6人", 62, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("7人", 62, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Columns.Add("乙", 150, System.Windows.Forms.HorizontalAlignment.Right);
            this.listZeigaku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listZeigaku.FullRowSelect = true;
            this.listZeigaku.GridLines = true;
            this.listZeigaku.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listZeigaku.Name = "listZeigaku";
            this.listZeigaku.TabIndex = 0;
            this.listZeigaku.UseCompatibleStateImageBehavior = false;
            this.listZeigaku.View = System.Windows.Forms.View.Details;
            // 
            // tabShouyo
            // 
            this.tabShouyo.Controls.Add(this.listShouyo);
            this.tabShouyo.Name = "tabShouyo";
            this.tabShouyo.Padding = new System.Windows.Forms.Padding(3);
            this.tabShouyo.TabIndex = 1;
            this.tabShouyo.Text = "賞与の算出率";
            this.tabShouyo.UseVisualStyleBackColor = true;
            // 
            // listShouyo
            // 
            this.listShouyo.Columns.Add("扶養親族等の数", 110);
            this.listShouyo.Columns.Add("算出率", 80, System.Windows.Forms.HorizontalAlignment.Right);
            this.listShouyo.Columns.Add("前月の社会保険料等控除後の給与 以上（千円）", 260, System.Windows.Forms.HorizontalAlignment.Right);
            this.listShouyo.Columns.Add("未満（千円）", 100, System.Windows.Forms.HorizontalAlignment.Right);
            this.listShouyo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listShouyo.FullRowSelect = true;
            this.listShouyo.GridLines = true;
            this.listShouyo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listShouyo.Name = "listShouyo";
            this.listShouyo.TabIndex = 0;
            this.listShouyo.UseCompatibleStateImageBehavior = false;
            this.listShouyo.View = System.Windows.Forms.View.Details;
            // 
            // tabHokenryou
            // 
            this.tabHokenryou.Controls.Add(this.listHokenryou);
            this.tabHokenryou.Name = "tabHokenryou";
            this.tabHokenryou.Padding = new System.Windows.Forms.Padding(3);
            this.tabHokenryou.TabIndex = 2;
            this.tabHokenryou.Text = "保険料額表";
            this.tabHokenryou.UseVisualStyleBackColor = true;
            // 
            // listHokenryou
            // 
            this.listHokenryou.Columns.Add("等級", 50);
            this.listHokenryou.Columns.Add("標準報酬月額", 90, System.Windows.Forms.HorizontalAlignment.Right);
            this.listHokenryou.Columns.Add("報酬月額", 140);
            this.listHokenryou.Columns.Add("健康保険 全額", 95, System.Windows.Forms.HorizontalAlignment.Right);
            this.listHokenryou.Columns.Add("折半額", 80, System.Windows.Forms.HorizontalAlignment.Right);
            this.listHokenryou.Columns.Add("介護保険含む 全額", 115, System.Windows.Forms.HorizontalAlignment.Right);
            this.listHokenryou.Columns.Add("折半額", 80, System.Windows.Forms.HorizontalAlignment.Right);
            this.listHokenryou.Columns.Add("厚生年金 全額", 95, System.Windows.Forms.HorizontalAlignment.Right);
            this.listHokenryou.Columns.Add("折半額", 80, System.Windows.Forms.HorizontalAlignment.Right);
            this.listHokenryou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listHokenryou.FullRowSelect = true;
            this.listHokenryou.GridLines = true;
            this.listHokenryou.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listHokenryou.Name = "listHokenryou";
            this.listHokenryou.TabIndex = 0;
            this.listHokenryou.UseCompatibleStateImageBehavior = false;
            this.listHokenryou.View = System.Windows.Forms.View.Details;
            // 
            // ZeigakuhyouForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 521);
            this.Controls.Add(this.tabControl1);
            this.Name = "ZeigakuhyouForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税額表";
            this.Load += new System.EventHandler(this.ZeigakuhyouForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabZeigaku.ResumeLayout(false);
            this.tabShouyo.ResumeLayout(false);
            this.tabHokenryou.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
