/*
 * The payroll-file picker, shown by App.Start before the main window and by the main window's file
 * button. It lists the data folder's .kdb files by company and year, opens the chosen one (after the
 * database-version and password checks), creates a file for a new company or year, and carries a
 * file over to the next year. Opening or creating sets SelectedFilePath and DialogResult.OK;
 * Cancel leaves SelectedFilePath unset, and App.Start then ends the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// 給与データファイルの選択・新規作成画面
	/// </summary>
	class FileManageForm : Form
	{
		/// <summary>
		/// 開くファイルのパス
		/// </summary>
		public string SelectedFilePath;

		/// <summary>
		/// Shared by all columns and flipped after each header click, so the first click sorts
		/// ascending, the next descending, even if a different column is clicked.
		/// </summary>
		bool isAscending = true;

		public FileManageForm()
		{
			InitializeComponent();
		}

		//フォームが読み込まれるとき
		private void FileManageForm_Load(object sender, EventArgs e)
		{
			// NumericUpDown throws ArgumentOutOfRangeException if the value is outside its range
			// (1989 to 2089 here), so App.ProcessYear must lie in that range.
			numYear.Value = App.ProcessYear;
			// 前回使ったファイルを選んでおく
			LoadFileList(App.DataDirectory + "/" + Properties.Settings.Default.light);
		}

		/// <summary>
		/// データフォルダの給与データファイルを一覧に読み込み、selectPathのファイルを選択する。
		/// </summary>
		void LoadFileList(string selectPath)
		{
			// Suspends redrawing while the list is cleared and rebuilt; EndUpdate below must run
			// for the list to repaint.
			listView1.BeginUpdate();
			listView1.Items.Clear();
			// Directory.GetFiles gives no set order, so the list is sorted by the comparer
			// assigned after the loop.
			foreach (string path in Directory.GetFiles(App.DataDirectory, "*.kdb"))
			{
				try
				{
					// A file whose metadata cannot be read throws here, and the catch below leaves
					// it out of the list.
					KyuyoFile kf = KyuyoFile.LoadMetaData(path);
					ListViewItem item = new ListViewItem(new string[] {
						kf.CompanyName,
						String.Format("{0}年（{1}{2}年）", kf.ProcessYear, Util.WarekiGengou((int)kf.ProcessYear), Util.WarekiYear((int)kf.ProcessYear)),
						Path.GetFileName(path) });
					// GetSelectedFile reads this KyuyoFile back from the tag, so each row carries
					// its file's metadata.
					item.Tag = kf;
					listView1.Items.Add(item);
					// Plain string equality, so selectPath matches only when spelled exactly as
					// GetFiles returns the path.
					if (path == selectPath)
					{
						item.Selected = true;
					}
				}
				catch (Exception ex)
				{
					// 読めないファイルは一覧に出さない
					App.LogError("給与データファイルを読めません：" + path + "\n" + ex.Message);
				}
			}
			// Assigning a sorter sorts at once and replaces any column sort chosen earlier, but
			// isAscending keeps its current value.
			listView1.ListViewItemSorter = new DefaultListViewItemComparer();
			listView1.EndUpdate();
			// Scrolls to the selected row after sorting, so it is on screen in the final order.
			if (listView1.SelectedItems.Count > 0)
			{
				listView1.SelectedItems[0].EnsureVisible();
			}
		}

		/// <summary>
		/// 選択中のファイルを返す。開けないファイルならメッセージを出してnullを返す。
		/// </summary>
		KyuyoFile GetSelectedFile()
		{
			// MultiSelect is off, so at most one row can be selected and index 0 is that row.
			if (listView1.SelectedItems.Count == 0)
			{
				Util.MsgBox("ファイルを選択してください。");
				return null;
			}
			KyuyoFile kf = (KyuyoFile)listView1.SelectedItems[0].Tag;
			if (kf.DBVersion < Properties.Settings.Default.MinDBVersion)
			{
				Util.MsgBox("このファイルは古いバージョンで作成されたため、開くことができません。\n" + Path.GetFileName(kf.Path));
				return null;
			}
			// An empty stored password means none is asked; otherwise the text must match exactly,
			// case included.
			if (kf.Password != "" && txtPassword.Text != kf.Password)
			{
				Util.MsgBox("パスワードが違います。");
				txtPassword.Focus();
				return null;
			}
			return kf;
		}

		//「開く」ボタンの処理
		private void btnOpen_Click(object sender, EventArgs e)
		{
			// Also runs on a double-click in the list, which uses the same checks.
			KyuyoFile kf = GetSelectedFile();
			if (kf == null)
			{
				return;
			}
			SelectedFilePath = kf.Path;
			// Setting DialogResult on a modal form closes it, and the caller then reads
			// SelectedFilePath.
			this.DialogResult = DialogResult.OK;
		}

		//「次年度繰越」ボタンの処理
		private void btnKurikoshi_Click(object sender, EventArgs e)
		{
			// Carrying a file over needs the same version and password checks as opening it.
			KyuyoFile kf = GetSelectedFile();
			if (kf == null)
			{
				return;
			}
			if (Util.DialogYesNo(String.Format("{0}の{1}年分のデータを{2}年分に繰り越しますか？", kf.CompanyName, kf.ProcessYear, kf.ProcessYear + 1)) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				KyuyoFile newFile = kf.JinendoKurikoshi();
				// Reloads the list so the new file appears and is selected.
				LoadFileList(newFile.Path);
				Util.MsgBox(String.Format("{0}年分のファイルを作成しました。", newFile.ProcessYear));
			}
			catch (Exception ex)
			{
				App.LogError(ex.ToString());
				Util.MsgBox("次年度繰越ができませんでした。\n" + ex.Message);
			}
		}

		//「作成」ボタンの処理
		private void btnCreate_Click(object sender, EventArgs e)
		{
			// Not trimmed, so a name of spaces alone passes the empty check.
			string companyName = txtCompanyName.Text;
			if (companyName == "")
			{
				Util.MsgBox("会社名を入力してください。");
				txtCompanyName.Focus();
				return;
			}
			// 会社名はファイル名になるので、ファイル名に使えない文字は断る
			if (companyName.IndexOfAny(Consts.forbiddenChars.ToCharArray()) >= 0)
			{
				Util.MsgBox("会社名に次の文字は使えません。\n" + Consts.forbiddenChars);
				txtCompanyName.Focus();
				return;
			}

			// 新しい会社なら、会社数が上限に達していないか調べる
			List<string> companies = new List<string>();
			// Counts distinct company names from file names, including files the list left out;
			// e.g. with A 2012, A 2013 and B 2013 the count is 2.
			foreach (string path in Directory.GetFiles(App.DataDirectory, "*.kdb"))
			{
				string name = KyuyoFile.GetCompanyNameFromPath(path);
				if (!companies.Contains(name))
				{
					companies.Add(name);
				}
			}
			// An existing company may always get a new year; only a new name is held to
			// COMPANY_MAX.
			if (!companies.Contains(companyName) && companies.Count >= Consts.COMPANY_MAX)
			{
				Util.MsgBox(String.Format("この製品で扱える会社は{0}社までです。", Consts.COMPANY_MAX));
				return;
			}

			KyuyoFile kf;
			try
			{
				// On failure only the exception message is shown; it is not logged and the form
				// stays open.
				kf = KyuyoFile.Create(companyName, (long)numYear.Value);
			}
			catch (Exception ex)
			{
				Util.MsgBox(ex.Message);
				return;
			}
			SelectedFilePath = kf.Path;
			this.DialogResult = DialogResult.OK;
		}

		//列の見出しをクリックしたら並べ替える
		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The comparer uses the current direction, then the flag flips for the next click.
			listView1.ListViewItemSorter = new ListViewItemComparer(e.Column, isAscending);
			isAscending = !isAscending;
		}

		#region Windows フォーム デザイナで生成されたコード

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnKurikoshi;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numYear;
		private System.Windows.Forms.Button btnCreate;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnKurikoshi = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numYear = new System.Windows.Forms.NumericUpDown();
			this.btnCreate = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numYear)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(14, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(532, 20);
			this.label1.TabIndex = 8;
			this.label1.Text = "開く給与データファイルを選んでください。";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3});
			this.listView1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(14, 40);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(532, 220);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			this.listView1.DoubleClick += new System.EventHandler(this.btnOpen_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "会社名";
			this.columnHeader1.Width = 200;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "年分";
			this.columnHeader2.Width = 160;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "ファイル名";
			this.columnHeader3.Width = 160;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(14, 270);
			this.label2.Name = "label2";
			this.label2.Padding = new System.Windows.Forms.Padding(5, 0, 4, 0);
			this.label2.Size = new System.Drawing.Size(100, 26);
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.TabIndex = 9;
			this.label2.Text = "パスワード";
			// 
			// txtPassword
			// 
			this.txtPassword.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtPassword.Location = new System.Drawing.Point(113, 270);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(150, 23);
			this.txtPassword.TabIndex = 1;
			// 
			// btnOpen
			// 
			this.btnOpen.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnOpen.Location = new System.Drawing.Point(326, 268);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(90, 28);
			this.btnOpen.TabIndex = 2;
			this.btnOpen.Text = "開く";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnKurikoshi
			// 
			this.btnKurikoshi.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnKurikoshi.Location = new System.Drawing.Point(422, 268);
			this.btnKurikoshi.Name = "btnKurikoshi";
			this.btnKurikoshi.Size = new System.Drawing.Size(124, 28);
			this.btnKurikoshi.TabIndex = 3;
			this.btnKurikoshi.Text = "次年度繰越";
			this.btnKurikoshi.UseVisualStyleBackColor = true;
			this.btnKurikoshi.Click += new System.EventHandler(this.btnKurikoshi_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtCompanyName);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.numYear);
			this.groupBox1.Controls.Add(this.btnCreate);
			this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox1.Location = new System.Drawing.Point(14, 308);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(532, 64);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "新規作成";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "会社名";
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.Location = new System.Drawing.Point(72, 25);
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Size = new System.Drawing.Size(200, 23);
			this.txtCompanyName.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(286, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 20);
			this.label4.TabIndex = 4;
			this.label4.Text = "年";
			// 
			// numYear
			// 
			this.numYear.Location = new System.Drawing.Point(312, 25);
			this.numYear.Maximum = new decimal(new int[] {
			2089,
			0,
			0,
			0});
			this.numYear.Minimum = new decimal(new int[] {
			1989,
			0,
			0,
			0});
			this.numYear.Name = "numYear";
			this.numYear.Size = new System.Drawing.Size(80, 23);
			this.numYear.TabIndex = 1;
			this.numYear.Value = new decimal(new int[] {
			2013,
			0,
			0,
			0});
			// 
			// btnCreate
			// 
			this.btnCreate.Location = new System.Drawing.Point(436, 22);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(86, 28);
			this.btnCreate.TabIndex = 2;
			this.btnCreate.Text = "作成";
			this.btnCreate.UseVisualStyleBackColor = true;
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancel.Location = new System.Drawing.Point(456, 384);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 28);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// FileManageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 426);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.btnKurikoshi);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileManageForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "給与データファイルの選択";
			this.Load += new System.EventHandler(this.FileManageForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numYear)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
