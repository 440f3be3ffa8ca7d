/*
 * Shows an "update available" pane inside a host form and records the user's choice in flags
 * inherited from MainPane. The constructor loads the top image from an embedded resource, builds
 * the controls, bolds and fills the labels, then retitles, restyles and activates the parent form.
 * OK sets IsProceeded, while Skip or closing the window sets IsCanceled. The application name
 * becomes a link to the support URL only when that URL passes the validity check.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace ZenveTec.ClickOnce.Forms
{
    internal class CheckPane : MainPane
    {
        /// <summary>
        /// Host form whose title, box buttons, active control and activation this pane sets, both
        /// in the constructor and on Load.
        /// </summary>
        private Form parentMainForm;

        private System.Windows.Forms.Label labelTitleAppName;
        private System.Windows.Forms.Label labelTitleServerName;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutContent;
        private System.Windows.Forms.LinkLabel linkLabelAppName;
        private System.Windows.Forms.GroupBox lineTop;
        private System.Windows.Forms.GroupBox lineBottom;
        private System.Windows.Forms.PictureBox pictureBoxTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOverarching;
        private System.Windows.Forms.TableLayoutPanel tableLayoutTop;
        private System.Windows.Forms.Label labelSubHeader;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSkipOK;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonSkip;

        private System.ComponentModel.IContainer components = null;

        public CheckPane(Form parentForm, string appProductName, string serverName, string supportUrl)
        {
            this.parentMainForm = parentForm;

            Assembly asm = DeploymentUtil.GetSystemDeploymentAssembly();

            // image files
            Stream STM_TOP = asm.GetManifestResourceStream(@"setup.bmp");
            Stream STM_DEFAULTAPPICON = asm.GetManifestResourceStream(@"defaultappicon.ico");
            if (STM_DEFAULTAPPICON != null) STM_DEFAULTAPPICON.Dispose();

            // UI
            this.InitializeComponent();

            // Batches the font and text changes below so layout runs once, after ResumeLayout.
            this.SuspendLayout();
            // Preparing components

            // Header
            this.labelHeader.Font = new Font(this.labelHeader.Font,
                this.labelHeader.Font.Style | FontStyle.Bold);

            // Application name
            this.linkLabelAppName.Font = new Font(this.linkLabelAppName.Font,
                this.linkLabelAppName.Font.Style | FontStyle.Bold);

            // Server name
            this.labelServerName.Font = new Font(this.labelServerName.Font,
                this.labelServerName.Font.Style | FontStyle.Bold);

            // Top image
            this.pictureBoxTop.Image = new Bitmap(STM_TOP);

            // Body
            this.labelSubHeader.Text = string.Format("新しいバージョン {0} が利用可能です。今すぐダウンロードしますか?", appProductName);
            this.linkLabelAppName.Text = appProductName;
            {
                // Support URL
                this.linkLabelAppName.Links.Clear();
                // With an invalid URL the link collection stays empty, so clicking the name does
                // nothing.
                if (DeploymentUtil.IsValidSupportUrl(supportUrl))
                {
                    // The link spans the whole name, e.g. characters 0 to 16 for a 17-character
                    // name, and carries the URL as LinkData for the click handler.
                    this.linkLabelAppName.Links.Add(0, appProductName.Length, supportUrl);
                }
            }
            this.labelServerName.Text = serverName;

            this.ResumeLayout(false);

            // -------------------------------------------------------------
            this.parentMainForm.SuspendLayout();  // Preparing parent form 

            // Main window
            this.parentMainForm.Text = "利用可能な更新があります";
            this.parentMainForm.MinimizeBox = false;
            this.parentMainForm.MaximizeBox = false;
            this.parentMainForm.ControlBox = true;

            // The parent's own layout is resumed and then run once, after its title and box
            // buttons are set.
            this.parentMainForm.ResumeLayout(false);
            this.parentMainForm.PerformLayout();

            // Activate
            if (Form.ActiveForm != this.parentMainForm)
            {
                this.parentMainForm.Activate();
            }
        }

        /// <summary>
        /// Gives the host's keyboard focus to the OK button when the pane loads.
        /// </summary>
        private void CheckPane_Load(object sender, EventArgs e)
        {
            // Default focus
            this.parentMainForm.ActiveControl = this.buttonOK;
        }

        private void buttonSkip_Click(object sender, EventArgs e)
        {
            this.IsCanceled = true;
        }

        private void linkLabelAppName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.linkLabelAppName.LinkVisited = true;
            string url = e.Link.LinkData.ToString();

            try
            {
                // Any error while launching the URL is swallowed, so the pane stays open.
                Process.Start(url);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing the window counts as skipping the update; the base class's result is passed back
        /// unchanged.
        /// </summary>
        public override bool OnClosing()
        {
            bool canCancel = base.OnClosing();

            IsCanceled = true;

            return canCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.IsProceeded = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the pane out as one five-row column: header table with image, top line, name and
        /// source table, bottom line, then the OK and Skip buttons.
        /// </summary>
        private void InitializeComponent()
        {
        this.labelTitleAppName = new System.Windows.Forms.Label();
        this.labelTitleServerName = new System.Windows.Forms.Label();
        this.labelServerName = new System.Windows.Forms.Label();
        this.tableLayoutContent = new System.Windows.Forms.TableLayoutPanel();
        this.linkLabelAppName = new System.Windows.Forms.LinkLabel();
        this.lineTop = new System.Windows.Forms.GroupBox();
        this.lineBottom = new System.Windows.Forms.GroupBox();
        this.pictureBoxTop = new System.Windows.Forms.PictureBox();
        this.tableLayoutOverarching = new System.Windows.Forms.TableLayoutPanel();
        this.tableLayoutTop = new System.Windows.Forms.TableLayoutPanel();
        this.labelSubHeader = new System.Windows.Forms.Label();
        this.labelHeader = new System.Windows.Forms.Label();
        this.tableLayoutPanelSkipOK = new System.Windows.Forms.TableLayoutPanel();
        this.buttonOK = new System.Windows.Forms.Button();
        this.buttonSkip = new System.Windows.Forms.Button();
        this.tableLayoutContent.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).BeginInit();
        this.tableLayoutOverarching.SuspendLayout();
        this.tableLayoutTop.SuspendLayout();
        this.tableLayoutPanelSkipOK.SuspendLayout();
        this.SuspendLayout();
        // 
        // labelTitleAppName
        // 
        this.labelTitleAppName.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.labelTitleAppName.AutoSize = true;
        this.labelTitleAppName.Location = new System.Drawing.Point(0, 0);
        this.labelTitleAppName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
        this.labelTitleAppName.Name = "labelTitleAppName";
        this.labelTitleAppName.Size = new System.Drawing.Size(31, 12);
        this.labelTitleAppName.TabIndex = 1;
        this.labelTitleAppName.Text = "名前:";
        // 
        // labelTitleServerName
        // 
        this.labelTitleServerName.AutoSize = true;
        this.labelTitleServerName.Location = new System.Drawing.Point(0, 18);
        this.labelTitleServerName.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
        this.labelTitleServerName.Name = "labelTitleServerName";
        this.labelTitleServerName.Size = new System.Drawing.Size(43, 12);
        this.labelTitleServerName.TabIndex = 2;
        this.labelTitleServerName.Text = "発信元:";
        // 
        // labelServerName
        // 
        this.labelServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.labelServerName.AutoEllipsis = true;
        this.labelServerName.AutoSize = true;
        this.labelServerName.Location = new System.Drawing.Point(49, 18);
        this.labelServerName.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
        this.labelServerName.Name = "labelServerName";
        this.labelServerName.Size = new System.Drawing.Size(388, 12);
        this.labelServerName.TabIndex = 3;
        this.labelServerName.Text = "buildhost.example";
        this.labelServerName.UseMnemonic = false;
        // 
        // tableLayoutContent
        // 
        this.tableLayoutContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.tableLayoutContent.AutoSize = true;
        this.tableLayoutContent.ColumnCount = 3;
        this.tableLayoutContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutContent.Controls.Add(this.labelTitleAppName, 1, 0);
        this.tableLayoutContent.Controls.Add(this.labelTitleServerName, 1, 1);
        this.tableLayoutContent.Controls.Add(this.labelServerName, 2, 1);
        this.tableLayoutContent.Controls.Add(this.linkLabelAppName, 2, 0);
        this.tableLayoutContent.Location = new System.Drawing.Point(20, 80);
        this.tableLayoutContent.Margin = new System.Windows.Forms.Padding(20, 15, 12, 18);
        this.tableLayoutContent.Name = "tableLayoutContent";
        this.tableLayoutContent.RowCount = 2;
        this.tableLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutContent.Size = new System.Drawing.Size(437, 30);
        this.tableLayoutContent.TabIndex = 4;
        // 
        // linkLabelAppName
        // 
        this.linkLabelAppName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.linkLabelAppName.AutoEllipsis = true;
        this.linkLabelAppName.AutoSize = true;
        this.linkLabelAppName.Location = new System.Drawing.Point(49, 0);
        this.linkLabelAppName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
        this.linkLabelAppName.Name = "linkLabelAppName";
        this.linkLabelAppName.Size = new System.Drawing.Size(388, 12);
        this.linkLabelAppName.TabIndex = 4;
        this.linkLabelAppName.TabStop = true;
        this.linkLabelAppName.Text = "SampleApplication";
        this.linkLabelAppName.UseMnemonic = false;
        this.linkLabelAppName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAppName_LinkClicked);
        // 
        // lineTop
        // 
        this.lineTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.lineTop.BackColor = System.Drawing.SystemColors.ControlDark;
        this.lineTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lineTop.Location = new System.Drawing.Point(0, 60);
        this.lineTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
        this.lineTop.Name = "lineTop";
        this.lineTop.Size = new System.Drawing.Size(469, 2);
        this.lineTop.TabIndex = 0;
        this.lineTop.TabStop = false;
        this.lineTop.Text = "groupBox1";
        // 
        // lineBottom
        // 
        this.lineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.lineBottom.BackColor = System.Drawing.SystemColors.ControlDark;
        this.lineBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lineBottom.Location = new System.Drawing.Point(0, 131);
        this.lineBottom.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.lineBottom.Name = "lineBottom";
        this.lineBottom.Size = new System.Drawing.Size(469, 2);
        this.lineBottom.TabIndex = 1;
        this.lineBottom.TabStop = false;
        this.lineBottom.Text = "groupBox2";
        // 
        // pictureBoxTop
        // 
        this.pictureBoxTop.Location = new System.Drawing.Point(403, 0);
        this.pictureBoxTop.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.pictureBoxTop.Name = "pictureBoxTop";
        this.tableLayoutTop.SetRowSpan(this.pictureBoxTop, 2);
        this.pictureBoxTop.Size = new System.Drawing.Size(60, 60);
        this.pictureBoxTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBoxTop.TabIndex = 2;
        this.pictureBoxTop.TabStop = false;
        // 
        // tableLayoutOverarching
        // 
        this.tableLayoutOverarching.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tableLayoutOverarching.ColumnCount = 1;
        this.tableLayoutOverarching.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutOverarching.Controls.Add(this.tableLayoutContent, 0, 2);
        this.tableLayoutOverarching.Controls.Add(this.tableLayoutTop, 0, 0);
        this.tableLayoutOverarching.Controls.Add(this.lineTop, 0, 1);
        this.tableLayoutOverarching.Controls.Add(this.lineBottom, 0, 3);
        this.tableLayoutOverarching.Controls.Add(this.tableLayoutPanelSkipOK, 0, 4);
        this.tableLayoutOverarching.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutOverarching.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutOverarching.Name = "tableLayoutOverarching";
        this.tableLayoutOverarching.RowCount = 5;
        this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutOverarching.Size = new System.Drawing.Size(469, 178);
        this.tableLayoutOverarching.TabIndex = 3;
        // 
        // tableLayoutTop
        // 
        this.tableLayoutTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tableLayoutTop.AutoSize = true;
        this.tableLayoutTop.BackColor = System.Drawing.SystemColors.Window;
        this.tableLayoutTop.ColumnCount = 2;
        this.tableLayoutTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
        this.tableLayoutTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        this.tableLayoutTop.Controls.Add(this.pictureBoxTop, 1, 0);
        this.tableLayoutTop.Controls.Add(this.labelSubHeader, 0, 1);
        this.tableLayoutTop.Controls.Add(this.labelHeader, 0, 0);
        this.tableLayoutTop.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutTop.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutTop.Name = "tableLayoutTop";
        this.tableLayoutTop.RowCount = 2;
        this.tableLayoutTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutTop.Size = new System.Drawing.Size(469, 60);
        this.tableLayoutTop.TabIndex = 3;
        // 
        // labelSubHeader
        // 
        this.labelSubHeader.AutoSize = true;
        this.labelSubHeader.Location = new System.Drawing.Point(29, 26);
        this.labelSubHeader.Margin = new System.Windows.Forms.Padding(29, 3, 3, 8);
        this.labelSubHeader.Name = "labelSubHeader";
        this.labelSubHeader.Size = new System.Drawing.Size(363, 24);
        this.labelSubHeader.TabIndex = 0;
        this.labelSubHeader.Text = "新しいバージョン SampleApplication が利用可能です。今すぐダウンロードしますか?";
        // 
        // labelHeader
        // 
        this.labelHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.labelHeader.AutoSize = true;
        this.labelHeader.Location = new System.Drawing.Point(10, 11);
        this.labelHeader.Margin = new System.Windows.Forms.Padding(10, 11, 3, 0);
        this.labelHeader.Name = "labelHeader";
        this.labelHeader.Size = new System.Drawing.Size(108, 12);
        this.labelHeader.TabIndex = 1;
        this.labelHeader.Text = "アプリケーションの更新";
        this.labelHeader.UseMnemonic = false;
        // 
        // tableLayoutPanelSkipOK
        // 
        this.tableLayoutPanelSkipOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.tableLayoutPanelSkipOK.ColumnCount = 2;
        this.tableLayoutPanelSkipOK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanelSkipOK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanelSkipOK.Controls.Add(this.buttonOK, 0, 0);
        this.tableLayoutPanelSkipOK.Controls.Add(this.buttonSkip, 1, 0);
        this.tableLayoutPanelSkipOK.Location = new System.Drawing.Point(285, 146);
        this.tableLayoutPanelSkipOK.Margin = new System.Windows.Forms.Padding(0, 7, 8, 6);
        this.tableLayoutPanelSkipOK.Name = "tableLayoutPanelSkipOK";
        this.tableLayoutPanelSkipOK.RowCount = 1;
        this.tableLayoutPanelSkipOK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanelSkipOK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanelSkipOK.Size = new System.Drawing.Size(176, 23);
        this.tableLayoutPanelSkipOK.TabIndex = 5;
        // 
        // buttonOK
        // 
        this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonOK.AutoSize = true;
        this.buttonOK.Location = new System.Drawing.Point(0, 0);
        this.buttonOK.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        this.buttonOK.MinimumSize = new System.Drawing.Size(75, 23);
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
        this.buttonOK.Size = new System.Drawing.Size(85, 23);
        this.buttonOK.TabIndex = 0;
        this.buttonOK.Text = "OK(&O)";
        this.buttonOK.UseVisualStyleBackColor = true;
        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
        // 
        // buttonSkip
        // 
        this.buttonSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonSkip.AutoSize = true;
        this.buttonSkip.Location = new System.Drawing.Point(91, 0);
        this.buttonSkip.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.buttonSkip.MinimumSize = new System.Drawing.Size(75, 23);
        this.buttonSkip.Name = "buttonSkip";
        this.buttonSkip.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
        this.buttonSkip.Size = new System.Drawing.Size(85, 23);
        this.buttonSkip.TabIndex = 1;
        this.buttonSkip.Text = "スキップ(&S)";
        this.buttonSkip.UseVisualStyleBackColor = true;
        this.buttonSkip.Click += new System.EventHandler(this.buttonSkip_Click);
        // 
        // CheckPane
        // 
        this.Controls.Add(this.tableLayoutOverarching);
        this.Name = "CheckPane";
        this.Size = new System.Drawing.Size(469, 178);
        this.Load += new System.EventHandler(this.CheckPane_Load);
        this.tableLayoutContent.ResumeLayout(false);
        this.tableLayoutContent.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).EndInit();
        this.tableLayoutOverarching.ResumeLayout(false);
        this.tableLayoutOverarching.PerformLayout();
        this.tableLayoutTop.ResumeLayout(false);
        this.tableLayoutTop.PerformLayout();
        this.tableLayoutPanelSkipOK.ResumeLayout(false);
        this.tableLayoutPanelSkipOK.PerformLayout();
        this.ResumeLayout(false);

        }
    }
}
