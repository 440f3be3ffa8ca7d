/*
 * The licence-key dialog that App.CustomerRegistrationCheck shows to an unregistered copy. A key
 * that Registration.IsValidRegistrationKey refuses is reported and the dialog stays open; a valid
 * key is stored with Registration.RegistrationSuccess and IsRegistered becomes true. Closing the
 * dialog without registering leaves IsRegistered false, which the caller takes as Trial mode.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// ライセンスキー登録画面
	/// </summary>
	class RegistrationForm : Form
	{
		/// <summary>
		/// 正しいライセンスキーを登録したらtrue
		/// </summary>
		public bool IsRegistered { get; private set; }

		public RegistrationForm()
		{
			InitializeComponent();
			// This runs after InitializeComponent, so it replaces the designer's title.
			this.Text = Application.ProductName + " ライセンスキーの登録";
		}

		//「登録」ボタンの処理
		private void btnRegister_Click(object sender, EventArgs e)
		{
			string key = txtLicenseKey.Text;
			// On a refused key DialogResult stays unset, so the modal dialog remains open for
			// another try.
			if (!Registration.IsValidRegistrationKey(key))
			{
				Util.MsgBox("ライセンスキーが正しくありません。\nもう一度ご確認ください。");
				txtLicenseKey.Focus();
				return;
			}

			// Stores the key first, then reloads App.Registration so its in-memory state reflects
			// the stored key.
			Registration.RegistrationSuccess(key);
			// 読み直してLicenseKeyを新しいキーにする
			App.Registration.Load();
			IsRegistered = true;
			Util.MsgBox("ライセンスキーを登録しました。");
			// Setting DialogResult on a modal form closes it. btnTrial closes it with Cancel and
			// IsRegistered keeps its default false.
			this.DialogResult = DialogResult.OK;
		}

		#region Windows フォーム デザイナで生成されたコード

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtLicenseKey;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnTrial;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtLicenseKey = new System.Windows.Forms.TextBox();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnTrial = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(14, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(392, 44);
			this.label1.TabIndex = 3;
			this.label1.Text = "ご購入時にお知らせしたライセンスキーを入力してください。\n登録しない場合は試用版として起動します。";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(14, 68);
			this.label2.Name = "label2";
			this.label2.Padding = new System.Windows.Forms.Padding(5, 0, 4, 0);
			this.label2.Size = new System.Drawing.Size(130, 26);
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.TabIndex = 4;
			this.label2.Text = "ライセンスキー";
			// 
			// txtLicenseKey
			// 
			this.txtLicenseKey.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtLicenseKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtLicenseKey.Location = new System.Drawing.Point(143, 68);
			this.txtLicenseKey.Name = "txtLicenseKey";
			this.txtLicenseKey.Size = new System.Drawing.Size(263, 23);
			this.txtLicenseKey.TabIndex = 0;
			// 
			// btnRegister
			// 
			this.btnRegister.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnRegister.Location = new System.Drawing.Point(176, 108);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(80, 28);
			this.btnRegister.TabIndex = 1;
			this.btnRegister.Text = "登録";
			this.btnRegister.UseVisualStyleBackColor = true;
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnTrial
			// 
			this.btnTrial.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnTrial.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnTrial.Location = new System.Drawing.Point(262, 108);
			this.btnTrial.Name = "btnTrial";
			this.btnTrial.Size = new System.Drawing.Size(144, 28);
			this.btnTrial.TabIndex = 2;
			this.btnTrial.Text = "試用版として使う";
			this.btnTrial.UseVisualStyleBackColor = true;
			// 
			// RegistrationForm
			// 
			this.AcceptButton = this.btnRegister;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnTrial;
			this.ClientSize = new System.Drawing.Size(420, 150);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtLicenseKey);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.btnTrial);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistrationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ライセンスキーの登録";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
