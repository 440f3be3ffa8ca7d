/*
 * Shows an update error inside a parent form. The constructor loads the information icon from the
 * System.Deployment assembly, fills in the message, retitles the parent form and brings it to the
 * front. The Detail button opens the given log file in Notepad and is disabled when no path is
 * supplied. Both the OK button and closing set IsError, which comes from the MainPane base.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveTec.ClickOnce.Forms
{
    internal class ErrorPane: MainPane
    {
        public ErrorPane(Form parentForm, string errorTitle, string errorMessage, string logFilePath)
        {
            this.parentMainForm = parentForm;
            this.clickonceLogFilePath = logFilePath;

            // Get resource stream from System.Deployment.Application.dll assembly.
            System.Reflection.Assembly deploymentAssembly = DeploymentUtil.GetSystemDeploymentAssembly();
            // The stream is null when the resource is absent, and the icon is then left empty
            // instead of failing.
            System.IO.Stream information = deploymentAssembly.GetManifestResourceStream(InformationImageName);

            // Pre-process the controls.
            this.InitializeComponent();
            if (information != null)
                this.pictureBoxIcon.Image = DeploymentUtil.GetTransparentBitmap(information);
            // With a null or empty path the Detail button stays disabled, so its click handler
            // only runs with a non-empty path.
            if (string.IsNullOrEmpty(logFilePath))
                this.buttonDetail.Enabled = false;
            this.labelMessage.Text = errorMessage;
            // Title and box changes are batched between SuspendLayout and ResumeLayout so the
            // parent lays out once, in PerformLayout. ControlBox stays true so the window can
            // still be closed.
            this.parentMainForm.SuspendLayout();
            this.parentMainForm.Text = errorTitle;
            this.parentMainForm.MinimizeBox = false;
            this.parentMainForm.MaximizeBox = false;
            this.parentMainForm.ControlBox = true;
            this.parentMainForm.ResumeLayout(false);
            this.parentMainForm.PerformLayout();

            // Show itself on the top.
            if (!object.ReferenceEquals(Form.ActiveForm, this.parentMainForm))
                this.parentMainForm.Activate();
        }

        const string InformationImageName = "information.bmp";
        private Form parentMainForm = null;
        private string clickonceLogFilePath = null;

        #region Private event subscribers

        private void ErrorPane_Load(object sender, System.EventArgs e)
        {
            // Gives the OK button focus on the parent form when the pane loads.
            this.parentMainForm.ActiveControl = this.buttonOK;
        }


        #endregion

        #region Overrides

        public override bool OnClosing()
        {
            // The base decides whether closing may go on, and IsError is set either way.
            bool canCloseNow = base.OnClosing();
            this.IsError = true;
            return canCloseNow;
        }

        #endregion

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.IsError = true;
        }

        private void buttonDetail_Click(object sender, System.EventArgs e)
        {
            if (this.clickonceLogFilePath.Length > 0)
            {
                try
                {
                    // If Notepad cannot be started, the Win32Exception is swallowed and nothing is
                    // shown.
                    Process.Start("notepad.exe", this.clickonceLogFilePath);
                }
                catch (Win32Exception)
                { }
            }
            else
                MessageBox.Show("ログファイルの場所を特定できませんでした。", this.parentMainForm.Text);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutOverarching = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.tableLayoutButtons = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonDetail = new System.Windows.Forms.Button();
            this.tableLayoutOverarching.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.tableLayoutButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutOverarching
            // 
            this.tableLayoutOverarching.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutOverarching.ColumnCount = 2;
            this.tableLayoutOverarching.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutOverarching.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 313F));
            this.tableLayoutOverarching.Controls.Add(this.pictureBoxIcon, 0, 0);
            this.tableLayoutOverarching.Controls.Add(this.labelMessage, 1, 0);
            this.tableLayoutOverarching.Controls.Add(this.tableLayoutButtons, 0, 1);
            this.tableLayoutOverarching.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutOverarching.Margin = new System.Windows.Forms.Padding(12);
            this.tableLayoutOverarching.Name = "tableLayoutOverarching";
            this.tableLayoutOverarching.RowCount = 2;
            this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutOverarching.Size = new System.Drawing.Size(348, 68);
            this.tableLayoutOverarching.TabIndex = 0;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxIcon.Location = new System.Drawing.Point(0, 2);
            this.pictureBoxIcon.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxIcon.TabIndex = 0;
            this.pictureBoxIcon.TabStop = false;
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMessage.Location = new System.Drawing.Point(38, 0);
            this.labelMessage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(307, 36);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "アプリケーション コンポーネントをロードできませんでした。アプリケーションのベンダに問い合わせてください。";
            // 
            // tableLayoutButtons
            // 
            this.tableLayoutButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutButtons.ColumnCount = 2;
            this.tableLayoutOverarching.SetColumnSpan(this.tableLayoutButtons, 2);
            this.tableLayoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutButtons.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutButtons.Controls.Add(this.buttonDetail, 1, 0);
            this.tableLayoutButtons.Location = new System.Drawing.Point(90, 45);
            this.tableLayoutButtons.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.tableLayoutButtons.Name = "tableLayoutButtons";
            this.tableLayoutButtons.RowCount = 1;
            this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutButtons.Size = new System.Drawing.Size(168, 23);
            this.tableLayoutButtons.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.AutoSize = true;
            this.buttonOK.Location = new System.Drawing.Point(0, 0);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.buttonOK.MinimumSize = new System.Drawing.Size(75, 23);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonOK.Size = new System.Drawing.Size(81, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK(&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonDetail
            // 
            this.buttonDetail.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.buttonDetail.AutoSize = true;
            this.buttonDetail.Location = new System.Drawing.Point(87, 0);
            this.buttonDetail.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.buttonDetail.MinimumSize = new System.Drawing.Size(75, 23);
            this.buttonDetail.Name = "buttonDetail";
            this.buttonDetail.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonDetail.Size = new System.Drawing.Size(81, 23);
            this.buttonDetail.TabIndex = 1;
            this.buttonDetail.Text = "詳細(&D)...";
            this.buttonDetail.UseVisualStyleBackColor = true;
            this.buttonDetail.Click += new System.EventHandler(this.buttonDetail_Click);
            // 
            // ErrorPane
            // 
            this.Controls.Add(this.tableLayoutOverarching);
            this.Name = "ErrorPane";
            this.Size = new System.Drawing.Size(373, 93);
            this.Load += new System.EventHandler(this.ErrorPane_Load);
            this.tableLayoutOverarching.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.tableLayoutButtons.ResumeLayout(false);
            this.tableLayoutButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutOverarching;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutButtons;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonDetail;
    }
}
