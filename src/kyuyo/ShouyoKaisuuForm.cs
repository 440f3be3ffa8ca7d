/*
 * A dialog that chooses one of the year's four bonuses and sets its pay date (a month and day of
 * the processing year) and the month whose pay the bonus income tax is based on. OK stores both
 * in the bonus's ShouyoData (the object App.GetShouyoData holds) and marks the bonus registered.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// 賞与の回数選択・支給日設定フォーム
	/// </summary>
	public class ShouyoKaisuuForm : Form
	{
		/// <summary>
		/// 最初に選択しておく賞与の回（1～4）
		/// </summary>
		public int InitialKaisuu = 1;

		public ShouyoKaisuuForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 選択された賞与の回を0～3で返す。
		/// </summary>
		public int GetSelectedIndex()
		{
			// Callers add 1 to get the bonus number; the list holds four fixed items.
			return cmbKaisuu.SelectedIndex;
		}

		/// <summary>
		/// 対象給与月を変更できないようにする（支給日の設定のみ）
		/// </summary>
		public void DisableTaishougetu()
		{
			// Disabling the combo also stops cmbMonth_SelectionChangeCommitted from overwriting
			// the target month.
			cmbTaishougetu.Enabled = false;
		}

		private void ShouyoKaisuuForm_Load(object sender, EventArgs e)
		{
			lblNen.Text = App.ProcessYearGengou + App.ProcessYearWareki + "年";
			// InitialKaisuu 1 to 4 maps to index 0 to 3. Setting the index raises
			// SelectedIndexChanged, which fills the date and target month from the stored bonus.
			cmbKaisuu.SelectedIndex = InitialKaisuu - 1;
		}

		//選択した回の支給日と対象給与月を表示
		private void cmbKaisuu_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShouyoData d = App.GetShouyoData(cmbKaisuu.SelectedIndex + 1);
			// A pay date from another year, including the unset 0001/01/01, counts as unset and
			// leaves month and day blank.
			bool isSet = d.Sikyuubi.Year == App.ProcessYear;
			cmbMonth.SelectedIndex = isSet ? d.Sikyuubi.Month - 1 : -1;
			cmbDay.SelectedIndex = isSet ? d.Sikyuubi.Day - 1 : -1;
			// A stored target month of 1 to 12 maps to index 0 to 11, and a stored 0 gives -1,
			// which leaves the combo blank.
			cmbTaishougetu.SelectedIndex = (int)d.sml_taishoukyuuyogetsu - 1;
		}

		//支給月を選んだら、対象給与月には前月を入れておく
		private void cmbMonth_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// SelectionChangeCommitted fires only on a user's choice, so showing stored data never
			// triggers this. January (index 0) is skipped because the list has no month before it;
			// choosing June (index 5) sets May (index 4).
			if (cmbTaishougetu.Enabled && cmbMonth.SelectedIndex > 0)
			{
				cmbTaishougetu.SelectedIndex = cmbMonth.SelectedIndex - 1;
			}
		}

		//「OK」ボタンの処理
		private void btnOK_Click(object sender, EventArgs e)
		{
			int year = (int)App.ProcessYear;
			int month = cmbMonth.SelectedIndex + 1;
			int day = cmbDay.SelectedIndex + 1;
			// A blank month or day gives 0. Because the month is checked first, DaysInMonth is
			// never called with 0. Day 31 in April fails, since April has 30 days.
			if (month < 1 || day < 1 || day > DateTime.DaysInMonth(year, month))
			{
				Util.MsgBox("支給日を正しく入力してください。");
				return;
			}

			// The object from App.GetShouyoData is changed in place, so other screens holding it
			// see the new date even before Save.
			ShouyoData d = App.GetShouyoData(GetSelectedIndex() + 1);
			d.Sikyuubi = new DateTime(year, month, day);
			// A blank target month (index -1) is stored as 0.
			d.sml_taishoukyuuyogetsu = cmbTaishougetu.SelectedIndex + 1;
			d.sml_registered = true;
			d.Save();

			// Setting DialogResult closes the modal dialog and reports OK to the caller.
			this.DialogResult = DialogResult.OK;
		}

		private void ShouyoKaisuuForm_KeyDown(object sender, KeyEventArgs e)
		{
			MyForm.MoveFocusByEnterKey(this, e);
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

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblNen;
		private System.Windows.Forms.ComboBox cmbKaisuu;
		private System.Windows.Forms.ComboBox cmbMonth;
		private System.Windows.Forms.ComboBox cmbDay;
		private System.Windows.Forms.ComboBox cmbTaishougetu;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblNen = new System.Windows.Forms.Label();
			this.cmbKaisuu = new System.Windows.Forms.ComboBox();
			this.cmbMonth = new System.Windows.Forms.ComboBox();
			this.cmbDay = new System.Windows.Forms.ComboBox();
			this.cmbTaishougetu = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(14, 20);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
			this.label1.Size = new System.Drawing.Size(100, 27);
			this.label1.TabIndex = 10;
			this.label1.Text = "賞与";
			// 
			// cmbKaisuu
			// 
			this.cmbKaisuu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKaisuu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbKaisuu.Items.AddRange(new object[] {
			"第1回賞与",
			"第2回賞与",
			"第3回賞与",
			"第4回賞与"});
			this.cmbKaisuu.Location = new System.Drawing.Point(113, 20);
			this.cmbKaisuu.Name = "cmbKaisuu";
			this.cmbKaisuu.Size = new System.Drawing.Size(184, 24);
			this.cmbKaisuu.TabIndex = 0;
			this.cmbKaisuu.SelectedIndexChanged += new System.EventHandler(this.cmbKaisuu_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(14, 56);
			this.label2.Name = "label2";
			this.label2.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
			this.label2.Size = new System.Drawing.Size(100, 27);
			this.label2.TabIndex = 11;
			this.label2.Text = "支給日";
			// 
			// lblNen
			// 
			this.lblNen.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblNen.Location = new System.Drawing.Point(117, 60);
			this.lblNen.Name = "lblNen";
			this.lblNen.Size = new System.Drawing.Size(60, 22);
			this.lblNen.TabIndex = 12;
			// 
			// cmbMonth
			// 
			this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonth.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbMonth.Items.AddRange(new object[] {
			"1月", "2月", "3月", "4月", "5月", "6月", "7月", "8月", "9月", "10月", "11月", "12月"});
			this.cmbMonth.Location = new System.Drawing.Point(177, 56);
			this.cmbMonth.Name = "cmbMonth";
			this.cmbMonth.Size = new System.Drawing.Size(58, 24);
			this.cmbMonth.TabIndex = 1;
			this.cmbMonth.SelectionChangeCommitted += new System.EventHandler(this.cmbMonth_SelectionChangeCommitted);
			// 
			// cmbDay
			// 
			this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDay.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbDay.Items.AddRange(new object[] {
			"1日", "2日", "3日", "4日", "5日", "6日", "7日", "8日", "9日", "10日",
			"11日", "12日", "13日", "14日", "15日", "16日", "17日", "18日", "19日", "20日",
			"21日", "22日", "23日", "24日", "25日", "26日", "27日", "28日", "29日", "30日", "31日"});
			this.cmbDay.Location = new System.Drawing.Point(239, 56);
			this.cmbDay.Name = "cmbDay";
			this.cmbDay.Size = new System.Drawing.Size(58, 24);
			this.cmbDay.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(14, 92);
			this.label3.Name = "label3";
			this.label3.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
			this.label3.Size = new System.Drawing.Size(100, 27);
			this.label3.TabIndex = 13;
			this.label3.Text = "対象給与月";
			// 
			// cmbTaishougetu
			// 
			this.cmbTaishougetu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTaishougetu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbTaishougetu.Items.AddRange(new object[] {
			"1月", "2月", "3月", "4月", "5月", "6月", "7月", "8月", "9月", "10月", "11月", "12月"});
			this.cmbTaishougetu.Location = new System.Drawing.Point(113, 92);
			this.cmbTaishougetu.Name = "cmbTaishougetu";
			this.cmbTaishougetu.Size = new System.Drawing.Size(72, 24);
			this.cmbTaishougetu.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(14, 124);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(290, 30);
			this.label4.TabIndex = 14;
			this.label4.Text = "賞与の所得税は、対象給与月（通常は支給日の前月）の給与から税率を求めて計算します。";
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnOK.Location = new System.Drawing.Point(131, 160);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 28);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancel.Location = new System.Drawing.Point(217, 160);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 28);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ShouyoKaisuuForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 202);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbKaisuu);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblNen);
			this.Controls.Add(this.cmbMonth);
			this.Controls.Add(this.cmbDay);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbTaishougetu);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShouyoKaisuuForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "賞与の選択";
			this.Load += new System.EventHandler(this.ShouyoKaisuuForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShouyoKaisuuForm_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
