/*
 * Shows a fixed Windows Forms pane filled from the product, server, header and icon details passed
 * to its constructor. The host then sends status text and a percentage through the overridden
 * setters. The constructor must call InitializeComponent before it touches any control, and it
 * loads a top banner bitmap from the deployment assembly's resources. A cancel click or a close
 * only sets IsCanceled on the base pane, and the product link opens the support URL.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using System.Resources;

namespace ZenveTec.ClickOnce.Forms
{
    internal class UpdatingPane : MainPane
    {
        private PictureBox pictureBoxAppIcon;
        private Label labelTitleAppName;
        private Label labelTitleServerName;
        private Label labelServerName;
        private TableLayoutPanel tableLayoutContent;
        private LinkLabel linkLabelAppName;
        private ProgressBar progressBarDownloading;
        private Label labelProgressDownloading;
        private GroupBox lineTop;
        private GroupBox lineBottom;
        private PictureBox pictureBoxTop;
        private TableLayoutPanel tableLayoutOverarching;
        private TableLayoutPanel tableLayoutTop;
        private Label labelSubHeader;
        private Label labelHeader;
        private Button buttonCancel;
        /// <summary>
        /// Host form whose ActiveControl is set on Load, so focus starts on the cancel button.
        /// </summary>
        private Form parentMainForm;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds nested tables: a one-column outer table stacks the header, top line, content
        /// grid, bottom line and cancel button in rows 0 to 4, with layout suspended while children
        /// are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxAppIcon = new PictureBox();
            this.labelTitleAppName = new Label();
            this.labelTitleServerName = new Label();
            this.labelServerName = new Label();
            this.tableLayoutContent = new TableLayoutPanel();
            this.linkLabelAppName = new LinkLabel();
            this.progressBarDownloading = new ProgressBar();
            this.labelProgressDownloading = new Label();
            this.lineTop = new GroupBox();
            this.lineBottom = new GroupBox();
            this.pictureBoxTop = new PictureBox();
            this.tableLayoutOverarching = new TableLayoutPanel();
            this.tableLayoutTop = new TableLayoutPanel();
            this.labelSubHeader = new Label();
            this.labelHeader = new Label();
            this.buttonCancel = new Button();
            ((ISupportInitialize)(this.pictureBoxAppIcon)).BeginInit();
            this.tableLayoutContent.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxTop)).BeginInit();
            this.tableLayoutOverarching.SuspendLayout();
            this.tableLayoutTop.SuspendLayout();
            this.SuspendLayout();
            //
            // pictureBoxAppIcon
            //
            this.pictureBoxAppIcon.Location = new Point(0, 0);
            this.pictureBoxAppIcon.Margin = new Padding(0, 0, 3, 3);
            this.pictureBoxAppIcon.Name = "pictureBoxAppIcon";
            this.pictureBoxAppIcon.Size = new Size(32, 32);
            this.pictureBoxAppIcon.TabIndex = 0;
            this.pictureBoxAppIcon.TabStop = false;
            //
            // labelTitleAppName
            //
            this.labelTitleAppName.Anchor = AnchorStyles.Left;
            this.labelTitleAppName.AutoSize = true;
            this.labelTitleAppName.Location = new Point(38, 10);
            this.labelTitleAppName.Margin = new Padding(3, 0, 3, 3);
            this.labelTitleAppName.Name = "labelTitleAppName";
            this.labelTitleAppName.Size = new Size(31, 12);
            this.labelTitleAppName.TabIndex = 1;
            this.labelTitleAppName.Text = "名前:";
            //
            // labelTitleServerName
            //
            this.labelTitleServerName.Anchor = AnchorStyles.Left;
            this.labelTitleServerName.AutoSize = true;
            this.labelTitleServerName.Location = new Point(38, 38);
            this.labelTitleServerName.Margin = new Padding(3, 3, 0, 6);
            this.labelTitleServerName.Name = "labelTitleServerName";
            this.labelTitleServerName.Size = new Size(43, 12);
            this.labelTitleServerName.TabIndex = 2;
            this.labelTitleServerName.Text = "発信元:";
            //
            // labelServerName
            //
            this.labelServerName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.labelServerName.AutoEllipsis = true;
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new Point(84, 38);
            this.labelServerName.Margin = new Padding(3, 3, 0, 6);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new Size(382, 12);
            this.labelServerName.TabIndex = 3;
            this.labelServerName.Text = "host01.example";
            this.labelServerName.UseMnemonic = false;
            //
            // tableLayoutContent
            //
            this.tableLayoutContent.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutContent.AutoSize = true;
            this.tableLayoutContent.ColumnCount = 3;
            this.tableLayoutContent.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutContent.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutContent.Controls.Add(this.pictureBoxAppIcon, 0, 0);
            this.tableLayoutContent.Controls.Add(this.labelTitleAppName, 1, 0);
            this.tableLayoutContent.Controls.Add(this.labelTitleServerName, 1, 1);
            this.tableLayoutContent.Controls.Add(this.labelServerName, 2, 1);
            this.tableLayoutContent.Controls.Add(this.linkLabelAppName, 2, 0);
            this.tableLayoutContent.Controls.Add(this.progressBarDownloading, 1, 2);
            this.tableLayoutContent.Controls.Add(this.labelProgressDownloading, 1, 3);
            this.tableLayoutContent.Location = new Point(20, 71);
            this.tableLayoutContent.Margin = new Padding(20, 9, 12, 3);
            this.tableLayoutContent.Name = "tableLayoutContent";
            this.tableLayoutContent.RowCount = 4;
            this.tableLayoutContent.RowStyles.Add(new RowStyle());
            this.tableLayoutContent.RowStyles.Add(new RowStyle());
            this.tableLayoutContent.RowStyles.Add(new RowStyle());
            this.tableLayoutContent.RowStyles.Add(new RowStyle());
            this.tableLayoutContent.Size = new Size(466, 102);
            this.tableLayoutContent.TabIndex = 4;
            //
            // linkLabelAppName
            //
            this.linkLabelAppName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.linkLabelAppName.AutoEllipsis = true;
            this.linkLabelAppName.AutoSize = true;
            this.linkLabelAppName.Location = new Point(84, 10);
            this.linkLabelAppName.Margin = new Padding(3, 0, 0, 3);
            this.linkLabelAppName.Name = "linkLabelAppName";
            this.linkLabelAppName.Size = new Size(382, 12);
            this.linkLabelAppName.TabIndex = 4;
            this.linkLabelAppName.TabStop = true;
            this.linkLabelAppName.Text = "SampleApplication";
            this.linkLabelAppName.UseMnemonic = false;
            this.linkLabelAppName.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelAppName_LinkClicked);
            //
            // progressBarDownloading
            //
            this.progressBarDownloading.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutContent.SetColumnSpan(this.progressBarDownloading, 2);
            this.progressBarDownloading.Location = new Point(38, 62);
            this.progressBarDownloading.Margin = new Padding(3, 6, 0, 3);
            this.progressBarDownloading.Name = "progressBarDownloading";
            this.progressBarDownloading.Size = new Size(428, 16);
            this.progressBarDownloading.TabIndex = 5;
            //
            // labelProgressDownloading
            //
            this.labelProgressDownloading.Anchor = AnchorStyles.Left;
            this.labelProgressDownloading.AutoSize = true;
            this.tableLayoutContent.SetColumnSpan(this.labelProgressDownloading, 2);
            this.labelProgressDownloading.Location = new Point(38, 84);
            this.labelProgressDownloading.Margin = new Padding(3, 3, 0, 6);
            this.labelProgressDownloading.Name = "labelProgressDownloading";
            this.labelProgressDownloading.Size = new Size(122, 12);
            this.labelProgressDownloading.TabIndex = 6;
            this.labelProgressDownloading.Text = "ダウンロード中: 待機中....";
            //
            // lineTop
            //
            this.lineTop.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lineTop.BackColor = SystemColors.ControlDark;
            this.lineTop.FlatStyle = FlatStyle.Flat;
            this.lineTop.Location = new Point(0, 60);
            this.lineTop.Margin = new Padding(0);
            this.lineTop.Name = "lineTop";
            this.lineTop.Size = new Size(498, 2);
            this.lineTop.TabIndex = 0;
            this.lineTop.TabStop = false;
            this.lineTop.Text = "groupBox1";
            //
            // lineBottom
            //
            this.lineBottom.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lineBottom.BackColor = SystemColors.ControlDark;
            this.lineBottom.FlatStyle = FlatStyle.Flat;
            this.lineBottom.Location = new Point(0, 179);
            this.lineBottom.Margin = new Padding(0, 3, 0, 3);
            this.lineBottom.Name = "lineBottom";
            this.lineBottom.Size = new Size(498, 2);
            this.lineBottom.TabIndex = 1;
            this.lineBottom.TabStop = false;
            this.lineBottom.Text = "groupBox2";
            //
            // pictureBoxTop
            //
            this.pictureBoxTop.Location = new Point(437, 0);
            this.pictureBoxTop.Margin = new Padding(3, 0, 0, 0);
            this.pictureBoxTop.Name = "pictureBoxTop";
            this.tableLayoutTop.SetRowSpan(this.pictureBoxTop, 2);
            this.pictureBoxTop.Size = new Size(60, 60);
            this.pictureBoxTop.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxTop.TabIndex = 2;
            this.pictureBoxTop.TabStop = false;
            //
            // tableLayoutOverarching
            //
            this.tableLayoutOverarching.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutOverarching.ColumnCount = 1;
            this.tableLayoutOverarching.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutOverarching.Controls.Add(this.tableLayoutContent, 0, 2);
            this.tableLayoutOverarching.Controls.Add(this.tableLayoutTop, 0, 0);
            this.tableLayoutOverarching.Controls.Add(this.lineTop, 0, 1);
            this.tableLayoutOverarching.Controls.Add(this.lineBottom, 0, 3);
            this.tableLayoutOverarching.Controls.Add(this.buttonCancel, 0, 4);
            this.tableLayoutOverarching.Location = new Point(0, 0);
            this.tableLayoutOverarching.Margin = new Padding(0);
            this.tableLayoutOverarching.Name = "tableLayoutOverarching";
            this.tableLayoutOverarching.RowCount = 5;
            this.tableLayoutOverarching.RowStyles.Add(new RowStyle());
            this.tableLayoutOverarching.RowStyles.Add(new RowStyle());
            this.tableLayoutOverarching.RowStyles.Add(new RowStyle());
            this.tableLayoutOverarching.RowStyles.Add(new RowStyle());
            this.tableLayoutOverarching.RowStyles.Add(new RowStyle());
            this.tableLayoutOverarching.Size = new Size(498, 230);
            this.tableLayoutOverarching.TabIndex = 3;
            //
            // tableLayoutTop
            //
            this.tableLayoutTop.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutTop.AutoSize = true;
            this.tableLayoutTop.BackColor = SystemColors.Window;
            this.tableLayoutTop.ColumnCount = 2;
            this.tableLayoutTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 87.2F));
            this.tableLayoutTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.8F));
            this.tableLayoutTop.Controls.Add(this.pictureBoxTop, 1, 0);
            this.tableLayoutTop.Controls.Add(this.labelSubHeader, 0, 1);
            this.tableLayoutTop.Controls.Add(this.labelHeader, 0, 0);
            this.tableLayoutTop.Location = new Point(0, 0);
            this.tableLayoutTop.Margin = new Padding(0);
            this.tableLayoutTop.Name = "tableLayoutTop";
            this.tableLayoutTop.RowCount = 2;
            this.tableLayoutTop.RowStyles.Add(new RowStyle());
            this.tableLayoutTop.RowStyles.Add(new RowStyle());
            this.tableLayoutTop.Size = new Size(498, 60);
            this.tableLayoutTop.TabIndex = 3;
            //
            // labelSubHeader
            //
            this.labelSubHeader.AutoSize = true;
            this.labelSubHeader.Location = new Point(29, 26);
            this.labelSubHeader.Margin = new Padding(29, 3, 3, 8);
            this.labelSubHeader.Name = "labelSubHeader";
            this.labelSubHeader.Size = new Size(399, 24);
            this.labelSubHeader.TabIndex = 0;
            this.labelSubHeader.Text = "これには数分かかることがあります。コンポーネントのインストール中はコンピュータを使って他のタスクを実行することができます。";
            //
            // labelHeader
            //
            this.labelHeader.AutoEllipsis = true;
            this.labelHeader.AutoSize = true;
            this.labelHeader.Location = new Point(10, 11);
            this.labelHeader.Margin = new Padding(10, 11, 3, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new Size(296, 12);
            this.labelHeader.TabIndex = 1;
            this.labelHeader.Text = "SampleApplication のコンポーネントをインストールしています。";
            this.labelHeader.UseMnemonic = false;
            //
            // buttonCancel
            //
            this.buttonCancel.Anchor = AnchorStyles.Right;
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new Point(392, 196);
            this.buttonCancel.Margin = new Padding(0, 6, 8, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Padding = new Padding(10, 0, 10, 0);
            this.buttonCancel.Size = new Size(98, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            //
            // UpdatingPane
            //
            this.Controls.Add(this.tableLayoutOverarching);
            this.Name = "UpdatingPane";
            this.Size = new Size(498, 230);
            this.Load += new EventHandler(this.UpdatingPane_Load);
            ((ISupportInitialize)(this.pictureBoxAppIcon)).EndInit();
            this.tableLayoutContent.ResumeLayout(false);
            this.tableLayoutContent.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxTop)).EndInit();
            this.tableLayoutOverarching.ResumeLayout(false);
            this.tableLayoutOverarching.PerformLayout();
            this.tableLayoutTop.ResumeLayout(false);
            this.tableLayoutTop.PerformLayout();
            this.ResumeLayout(false);
        }

        public UpdatingPane(
            Form parentForm,
            string publisherName,
            string appProductName,
            string serverName,
            string supportUrl,
            string headerTitle,
            string headerMessage,
            string iconFilePath)
        {
            this.parentMainForm = parentForm;
            Assembly deploymentAssembly = DeploymentUtil.GetSystemDeploymentAssembly();
            Stream topGraphicStream = deploymentAssembly.GetManifestResourceStream("setup.bmp");
            Stream iconStream = deploymentAssembly.GetManifestResourceStream("defaultappicon.ico");

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Held until ResumeLayout(false) below, so the font and text changes cause a single
            // layout pass.
            SuspendLayout();

            // Set some fixed bold fonts in the displayed text.
            labelHeader.Font = new Font(labelHeader.Font, labelHeader.Font.Style | FontStyle.Bold);
            linkLabelAppName.Font = new Font(
                linkLabelAppName.Font, linkLabelAppName.Font.Style | FontStyle.Bold);
            labelServerName.Font = new Font(
                labelServerName.Font, labelServerName.Font.Style | FontStyle.Bold);

            // Set the top graphic image.
            if (topGraphicStream != null)
            {
                // The stream is left open, since a Bitmap built from a stream needs it for the
                // image's lifetime.
                this.pictureBoxTop.Image = new Bitmap(topGraphicStream);
            }

            // Set the externally provided icon file.
            if (!string.IsNullOrEmpty(iconFilePath))
            {
                // A null or empty path leaves the icon box blank.
                this.pictureBoxAppIcon.ImageLocation = iconFilePath;
            }

            this.labelHeader.Text = headerTitle;
            this.labelSubHeader.Text = headerMessage;

            // Set the product name and support URL.
            this.linkLabelAppName.Text = appProductName;
            // Removes the link that spans the whole text by default, so an invalid URL leaves the
            // name as plain, unclickable text.
            this.linkLabelAppName.Links.Clear();
            if (DeploymentUtil.IsValidSupportUrl(supportUrl))
            {
                // Spans the full name, e.g. "SampleApplication" gives characters 0 to 17; the URL
                // travels as LinkData to the click handler.
                this.linkLabelAppName.Links.Add(0, appProductName.Length, supportUrl);
            }

            // Set the server name.
            this.labelServerName.Text = serverName;

            ResumeLayout(false);
        }

		private void UpdatingPane_Load(object sender, EventArgs e)
		{
			this.parentMainForm.ActiveControl = this.buttonCancel;
		}

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only the flag is set; nothing here stops the installation.
            this.IsCanceled = true;
        }

        private void linkLabelAppName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.linkLabelAppName.LinkVisited = true;

            /*
             * We use Process.Start to open the URL associated with the link.
             * This value is the product support URL.
             */
            string url = e.Link.LinkData.ToString();

            try
            {
                // Any failure is swallowed so a click never throws out of the UI thread.
                Process.Start(url);
            }
            catch
            {
                // The user may have no registered web browser.
            }
        }

        public override string ProgressMessageText
        {
            set { labelProgressDownloading.Text = value; }
        }

        public override int ProgressPercentage
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum to Maximum (0
            // to 100 by default); 45 fills the bar 45%.
            set { progressBarDownloading.Value = value; }
        }

        override public bool OnClosing()
        {
            // The base result decides whether closing goes ahead, but the pane is flagged canceled
            // either way.
            bool performClose = base.OnClosing();

            // Always cancel when the pane is closing.
            this.IsCanceled = true;

            return performClose;
        }
    }
}
