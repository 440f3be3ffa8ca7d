/*
 * Edits the summary-sheet records one at a time. The list on the left has one entry per stored
 * record, and the grid shows that record's 22 fields as name/value rows. Selecting an entry runs
 * ShowData, which copies the record into the grid. Save runs Feedback to copy the grid back,
 * writes the record and retitles its entry. bLoading is raised whenever the form itself fills the
 * grid or the list, so the change handlers ignore those updates. bModified marks user edits, so
 * ConfirmClose can offer to save them before another record replaces them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// 給与支払報告書（総括表）の作成フォームです。提出先の市区町村ごとに一件作成します。
	/// </summary>
	class SoukatsuForm : MyForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstTodokedesaki;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private KyuyoDataGridView dgvItems;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
		private System.Windows.Forms.Button btnSave;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 表示中の総括表
		/// </summary>
		private SoukatsuhyouData current;
		/// <summary>
		/// The list entry whose object is current; Save uses it to find the entry and retitle it.
		/// </summary>
		private CustomItem currentItem;

		/// <summary>
		/// Raised while the form fills the grid or the list, so dgvItems_CellValueChanged and
		/// lstTodokedesaki_SelectedIndexChanged do nothing.
		/// </summary>
		private bool bLoading = false;
		private bool bModified = false;

		/// <summary>
		/// Row labels of the grid. Their order fixes each field's row index, which ShowData's value
		/// array and Feedback's GetText indexes must follow. Rows 15 to 21 hold counts.
		/// </summary>
		private static readonly string[] itemNames = {
			"提出先市区町村", "給与支払者 フリガナ", "給与支払者 氏名又は名称",
			"所在地 フリガナ", "所在地", "郵便番号", "代表者の氏名", "連絡者の氏名",
			"特別徴収 金融機関名", "特別徴収 金融機関所在地", "会計事務所名", "事業種目",
			"所轄税務署", "給与の支払方法及びその期日", "特別徴収義務者指定番号",
			"報告人員", "受給者総人員", "在籍者（特別徴収）", "在籍者（普通徴収）",
			"在籍者（乙欄）", "退職者", "合計" };

		public SoukatsuForm()
		{
			InitializeComponent();

			// Rows are added under bLoading so filling them does not count as an edit; the grid
			// stays disabled until a record is shown.
			bLoading = true;
			foreach (string s in itemNames)
				dgvItems.Rows.Add(s, "");
			dgvItems.Enabled = false;
			foreach (SoukatsuhyouData d in SoukatsuhyouData.LoadAll())
				lstTodokedesaki.Items.Add(new CustomItem(GetTitle(d), d));
			bLoading = false;
			// The first entry is selected only after bLoading is lowered, so the selection handler
			// shows it; with no records the grid stays disabled.
			if (lstTodokedesaki.Items.Count > 0)
				lstTodokedesaki.SelectedIndex = 0;
		}

		private static string GetTitle(SoukatsuhyouData d)
		{
			return d.skt_todokedesaki == "" ? "（提出先未入力）" : d.skt_todokedesaki;
		}

		/// <summary>
		/// 総括表を表示する
		/// </summary>
		private void ShowData(CustomItem item)
		{
			currentItem = item;
			current = (SoukatsuhyouData)item.obj;
			SoukatsuhyouData d = current;
			object[] v = {
				d.skt_todokedesaki, d.skt_kyuyoshiharaikana, d.skt_kyuyoshiharainame,
				d.skt_shozaichikana, d.skt_shozaichi, d.skt_postno, d.skt_daihyousyaname, d.skt_renrakusyaname,
				d.skt_tokubetsucyousyukinyukikanname, d.skt_tokubetsucyousyukinyukikanshozaichi,
				d.skt_kaikeijimusyoname, d.skt_jigyousyumoku, d.skt_syokatsuzeimusyoname,
				d.skt_kyuyoshiharaihouhouday, d.skt_tokubetsucyousyugimusyashiteino,
				d.skt_todokesakisuu, d.skt_jyukyusyanin, d.skt_zaisekitokubetsunin, d.skt_zaisekifutsunin,
				d.skt_zaisekiotsunin, d.skt_taisyokunin, d.skt_goukeinin };
			// Cells are written under bLoading so the change handler does not mark the record
			// modified; bModified is cleared last, so a freshly shown record counts as unchanged.
			bLoading = true;
			for (int i = 0; i < v.Length; i++)
				dgvItems[1, i].Value = v[i].ToString();
			dgvItems.CurrentCell = dgvItems[1, 0];
			bLoading = false;
			dgvItems.Enabled = true;
			bModified = false;
		}

		/// <summary>
		/// 画面の内容を総括表にセットする
		/// </summary>
		private void Feedback()
		{
			current.skt_todokedesaki = GetText(0);
			current.skt_kyuyoshiharaikana = GetText(1);
			current.skt_kyuyoshiharainame = GetText(2);
			current.skt_shozaichikana = GetText(3);
			current.skt_shozaichi = GetText(4);
			current.skt_postno = GetText(5);
			current.skt_daihyousyaname = GetText(6);
			current.skt_renrakusyaname = GetText(7);
			current.skt_tokubetsucyousyukinyukikanname = GetText(8);
			current.skt_tokubetsucyousyukinyukikanshozaichi = GetText(9);
			current.skt_kaikeijimusyoname = GetText(10);
			current.skt_jigyousyumoku = GetText(11);
			current.skt_syokatsuzeimusyoname = GetText(12);
			current.skt_kyuyoshiharaihouhouday = GetText(13);
			current.skt_tokubetsucyousyugimusyashiteino = GetText(14);
			// Rows 15 to 21 hold counts and are converted with Util.ParseLong from the trimmed
			// cell text.
			current.skt_todokesakisuu = Util.ParseLong(GetText(15));
			current.skt_jyukyusyanin = Util.ParseLong(GetText(16));
			current.skt_zaisekitokubetsunin = Util.ParseLong(GetText(17));
			current.skt_zaisekifutsunin = Util.ParseLong(GetText(18));
			current.skt_zaisekiotsunin = Util.ParseLong(GetText(19));
			current.skt_taisyokunin = Util.ParseLong(GetText(20));
			current.skt_goukeinin = Util.ParseLong(GetText(21));
		}

		private string GetText(int row)
		{
			// Reads the value column of the given row as trimmed text, so spaces the user types
			// around a value are not stored.
			return Util.ToString(dgvItems[1, row].Value).Trim();
		}

		/// <summary>
		/// 登録する
		/// </summary>
		private void Save()
		{
			// EndEdit runs first so that a cell still being edited is committed to its value;
			// otherwise Feedback would miss the text being typed.
			dgvItems.EndEdit();
			Feedback();
			current.Save();

			// 一覧の提出先名を更新する
			currentItem.Text = GetTitle(current);
			int idx = lstTodokedesaki.Items.IndexOf(currentItem);
			bool selected = lstTodokedesaki.SelectedIndex == idx;
			bLoading = true;
			lstTodokedesaki.Items[idx] = currentItem;
			if (selected) lstTodokedesaki.SelectedIndex = idx;
			bLoading = false;
			bModified = false;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (current == null) return;
			Save();
			// Reloading shows the record as it was stored; for example, a value typed as " abc "
			// comes back as "abc".
			ShowData(currentItem);
		}

		/// <summary>
		/// 会社の情報を写した総括表を追加する
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Offers to save the shown record first, since selecting the new entry below replaces
			// the grid contents.
			ConfirmClose();
			SoukatsuhyouData d = new SoukatsuhyouData();
			d.skt_kyuyoshiharaikana = App.Company.cmp_kananame;
			d.skt_kyuyoshiharainame = App.Company.cmp_name;
			d.skt_shozaichi = App.Company.cmp_address;
			d.skt_postno = App.Company.cmp_postno;
			d.skt_daihyousyaname = App.Company.cmp_delegatename;
			// Saving at once gives the record its skt_sno, so later saves update it. Selecting its
			// new entry triggers the selection handler, which shows it.
			d.Save();
			lstTodokedesaki.SelectedIndex = lstTodokedesaki.Items.Add(new CustomItem(GetTitle(d), d));
			dgvItems.Focus();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (current == null) return;
			if (Util.DialogYesNo("「" + GetTitle(current) + "」の総括表を削除しますか？") != DialogResult.Yes) return;
			current.Delete();
			// Clearing the current record and bModified before RemoveAt keeps the selection change
			// that follows from offering to save the deleted record.
			current = null;
			currentItem = null;
			bModified = false;
			lstTodokedesaki.Items.RemoveAt(lstTodokedesaki.SelectedIndex);
			if (lstTodokedesaki.Items.Count > 0)
				lstTodokedesaki.SelectedIndex = 0;
			else
				dgvItems.Enabled = false;
		}

		private void lstTodokedesaki_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips changes made by the form itself, an empty selection, and reselection of the
			// entry already shown, which would otherwise prompt and reload it.
			if (bLoading || lstTodokedesaki.SelectedItem == null || lstTodokedesaki.SelectedItem == currentItem) return;
			ConfirmClose();
			ShowData((CustomItem)lstTodokedesaki.SelectedItem);
		}

		private void dgvItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (!bLoading)
				bModified = true;
		}

		/// <summary>
		/// 未登録の変更があれば登録するかどうかを確認する
		/// </summary>
		public override bool ConfirmClose()
		{
			// Always returns true. Answering No clears bModified without writing the record, so
			// those edits are not offered again.
			if (bModified && Util.DialogYesNo("総括表の変更が登録されていません。登録しますか？") == DialogResult.Yes)
			{
				Save();
			}
			bModified = false;
			return true;
		}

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
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lstTodokedesaki = new System.Windows.Forms.ListBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.dgvItems = new kyuyo.KyuyoDataGridView();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnSave = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "提出先";
			// 
			// lstTodokedesaki
			// 
			this.lstTodokedesaki.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lstTodokedesaki.FormattingEnabled = true;
			this.lstTodokedesaki.ItemHeight = 24;
			this.lstTodokedesaki.Location = new System.Drawing.Point(8, 30);
			this.lstTodokedesaki.Name = "lstTodokedesaki";
			this.lstTodokedesaki.Size = new System.Drawing.Size(220, 484);
			this.lstTodokedesaki.TabIndex = 1;
			this.lstTodokedesaki.SelectedIndexChanged += new System.EventHandler(this.lstTodokedesaki_SelectedIndexChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnAdd.Location = new System.Drawing.Point(8, 524);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(100, 28);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "追加(&A)";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnDelete.Location = new System.Drawing.Point(128, 524);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(100, 28);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "削除(&D)";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// dgvItems
			// 
			this.dgvItems.AllowUserToAddRows = false;
			this.dgvItems.AllowUserToDeleteRows = false;
			this.dgvItems.AllowUserToResizeRows = false;
			this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colName,
			this.colValue});
			this.dgvItems.Location = new System.Drawing.Point(240, 30);
			this.dgvItems.Name = "dgvItems";
			this.dgvItems.RowHeadersVisible = false;
			this.dgvItems.RowTemplate.Height = 21;
			this.dgvItems.Size = new System.Drawing.Size(640, 467);
			this.dgvItems.TabIndex = 4;
			this.dgvItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItems_CellValueChanged);
			// 
			// colName
			// 
			this.colName.HeaderText = "項目";
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colName.Width = 200;
			// 
			// colValue
			// 
			this.colValue.HeaderText = "内容";
			this.colValue.Name = "colValue";
			this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colValue.Width = 420;
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSave.Location = new System.Drawing.Point(780, 524);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(100, 28);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "登録(&S)";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// SoukatsuForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1010, 595);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.dgvItems);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lstTodokedesaki);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SoukatsuForm";
			this.Text = "総括表作成";
			((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
