/*
 * The version dialog. It shows the title, version, description and copyright set by the assembly's
 * attributes (Properties/AssemblyInfo.cs). App.Init reads AssemblyTitle to pick the edition.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// バージョン情報画面
	/// </summary>
	class AboutBox : Form
	{
		public AboutBox()
		{
			// The labels are created in InitializeComponent, so they can only be filled after this
			// call.
			InitializeComponent();

			this.Text = String.Format("{0} のバージョン情報", AssemblyTitle);
			this.labelProductName.Text = AssemblyTitle;
			this.labelVersion.Text = String.Format("バージョン {0}", Assembly.GetExecutingAssembly().GetName().Version.ToString());
			this.labelDescription.Text = GetAttribute<AssemblyDescriptionAttribute>().Description;
			this.labelCopyright.Text = GetAttribute<AssemblyCopyrightAttribute>().Copyright;
		}

		/// <summary>
		/// アセンブリのタイトル。エディションの判定にも使う。
		/// </summary>
		public string AssemblyTitle
		{
			get { return GetAttribute<AssemblyTitleAttribute>().Title; }
		}

		static T GetAttribute<T>() where T : Attribute
		{
			// Looks only at the executing assembly and gives null when T is not applied; more than
			// one T makes GetCustomAttribute throw.
			return (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
		}

		#region Windows フォーム デザイナで生成されたコード

		private System.Windows.Forms.Label labelProductName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Button okButton;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelProductName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProductName
			// 
			this.labelProductName.AutoSize = true;
			this.labelProductName.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelProductName.Location = new System.Drawing.Point(16, 16);
			this.labelProductName.Name = "labelProductName";
			this.labelProductName.Size = new System.Drawing.Size(328, 24);
			this.labelProductName.TabIndex = 0;
			this.labelProductName.Text = "製品名";
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelVersion.Location = new System.Drawing.Point(16, 48);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(328, 20);
			this.labelVersion.TabIndex = 1;
			this.labelVersion.Text = "バージョン";
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelDescription.Location = new System.Drawing.Point(16, 72);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(328, 20);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "説明";
			// 
			// labelCopyright
			// 
			this.labelCopyright.AutoSize = true;
			this.labelCopyright.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelCopyright.Location = new System.Drawing.Point(16, 96);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(328, 20);
			this.labelCopyright.TabIndex = 3;
			this.labelCopyright.Text = "著作権";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.okButton.Location = new System.Drawing.Point(264, 128);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 28);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// AboutBox
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(360, 170);
			this.Controls.Add(this.labelProductName);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
