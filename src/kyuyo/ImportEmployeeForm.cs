/*
 * Lets the user pick a CSV file, checks it with ImportEmployee.PrepareImport and shows how many
 * employees can be taken in, how many carry a nonzero sno, and which lines are rejected. Import
 * becomes enabled only after a check that threw nothing and found at least one employee. It then
 * asks again if any lines were rejected, runs ExecuteImport with the overwrite setting from the
 * checkbox and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// 社員情報インポート画面
	/// </summary>
	class ImportEmployeeForm : Form
	{
		/// <summary>
		/// 確認済みのインポート内容
		/// </summary>
		ImportEmployee importEmployee;

		public ImportEmployeeForm()
		{
			InitializeComponent();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = "インポートするファイルを選んでください";
				dialog.Filter = "CSVファイル|*.csv|すべてのファイル|*.*";
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					LoadFile(dialog.FileName);
				}
			}
		}

		/// <summary>
		/// ファイルを読んで確認結果を表示する
		/// </summary>
		void LoadFile(string filePath)
		{
			txtFilePath.Text = filePath;
			// Cleared before reading, so a failed read leaves Import disabled with no earlier
			// result kept.
			importEmployee = null;
			btnImport.Enabled = false;

			ImportEmployee ie = new ImportEmployee();
			try
			{
				ie.PrepareImport(filePath);
			}
			catch (Exception ex)
			{
				txtResult.Text = "ファイルを読み込めません。\r\n" + ex.Message;
				return;
			}

			int exists = 0;
			foreach (EmployeeData ed in ie.ImportEmpList)
			{
				if (ed.sno != 0) exists++;
			}
			string s = String.Format("{0}人の社員を取り込めます（うち登録済みの社員コード {1}人）。", ie.ImportEmpList.Count, exists);
			if (ie.ErrorString != "")
			{
				s += "\r\n次の行は取り込まれません。\r\n" + ie.ErrorString.Replace("\n", "\r\n");
			}
			txtResult.Text = s;

			importEmployee = ie;
			// Stays disabled when no employee can be imported, even after a successful read.
			btnImport.Enabled = (ie.ImportEmpList.Count > 0);
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			// importEmployee is non-null here because the button is enabled only after LoadFile
			// stores a checked import.
			if (importEmployee.ErrorString != "" &&
				Util.DialogYesNo("無効な値のある行は取り込まれません。続けますか？") != DialogResult.Yes)
			{
				return;
			}

			importEmployee.Overwrite = chkOverwrite.Checked;
			// Exceptions from ExecuteImport are not caught here.
			importEmployee.ExecuteImport();

			this.DialogResult = DialogResult.OK;
		}

		#region Windows フォーム デザイナで生成されたコード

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
		private KyuyoTextbox txtFilePath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.CheckBox chkOverwrite;
		private System.Windows.Forms.TextBox txtResult;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtFilePath = new kyuyo.KyuyoTextbox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.chkOverwrite = new System.Windows.Forms.CheckBox();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "CSVファイル";
			// 
			// txtFilePath
			// 
			this.txtFilePath.Location = new System.Drawing.Point(114, 15);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.ReadOnly = true;
			this.txtFilePath.Size = new System.Drawing.Size(300, 23);
			this.txtFilePath.TabIndex = 1;
			this.txtFilePath.TabStop = false;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(420, 13);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(90, 28);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "参照...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// chkOverwrite
			// 
			this.chkOverwrite.AutoSize = true;
			this.chkOverwrite.Checked = true;
			this.chkOverwrite.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOverwrite.Location = new System.Drawing.Point(12, 50);
			this.chkOverwrite.Name = "chkOverwrite";
			this.chkOverwrite.TabIndex = 3;
			this.chkOverwrite.Text = "登録済みの社員コードの社員はファイルの内容で上書きする";
			this.chkOverwrite.UseVisualStyleBackColor = true;
			// 
			// txtResult
			// 
			this.txtResult.Location = new System.Drawing.Point(12, 80);
			this.txtResult.Multiline = true;
			this.txtResult.Name = "txtResult";
			this.txtResult.ReadOnly = true;
			this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtResult.Size = new System.Drawing.Size(498, 200);
			this.txtResult.TabIndex = 4;
			this.txtResult.Text = "Shift_JISのCSVファイル（社員情報のエクスポートと同じ形式）を選んでください。";
			// 
			// btnImport
			// 
			this.btnImport.Enabled = false;
			this.btnImport.Location = new System.Drawing.Point(324, 292);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(90, 28);
			this.btnImport.TabIndex = 5;
			this.btnImport.Text = "取り込み";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(420, 292);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 28);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ImportEmployeeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(524, 332);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtFilePath);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.chkOverwrite);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportEmployeeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "社員情報インポート";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
