/*
 * Shows a wait pane with an animated image and a note while application components are checked,
 * and changes the hosting form's title bar to suit that state. The constructor needs the parent
 * form because it rewrites that form's caption and buttons. Closing the pane through OnClosing
 * marks the operation as canceled on the base pane.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZenveTec.ClickOnce.Forms
{
    internal class ConnectingPane : MainPane
    {
        private Form parentMainForm;
        public bool cancelled;

        public ConnectingPane(Form parentForm)
        {
            parentMainForm = parentForm;

            // Get our GIF stream from embedded resources
            Assembly mySysDepAssm = DeploymentUtil.GetSystemDeploymentAssembly();
            // The image comes from the "splash.gif" resource of the assembly that DeploymentUtil
            // returns, not from this assembly.
            System.IO.Stream mySpinnerStream = mySysDepAssm.GetManifestResourceStream("splash.gif");

            cancelled = false;
            InitializeComponent();
            // This is set after InitializeComponent because the picture box does not exist until
            // that call runs.
            this.pictureBoxWait.Image = new System.Drawing.Bitmap(mySpinnerStream);

            // override design-time settings for form titlebar and control box
            parentForm.SuspendLayout();
            parentForm.Text = "アプリケーション コンポーネントの確認中";
            parentForm.MinimizeBox = false;
            parentForm.MaximizeBox = false;
            // The close box stays enabled as the user's way to cancel, which leads into OnClosing.
            parentForm.ControlBox = true; // allow user to cancel
            parentForm.ResumeLayout(false);
            parentForm.PerformLayout();
            
        }

        public override bool OnClosing()
        {
            bool res = base.OnClosing();

            // Any close of this pane counts as a cancel, whatever the base handler returned.
            IsCanceled = true;

            return res;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.tableLayoutOverarching = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxWait = new System.Windows.Forms.PictureBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.tableLayoutOverarching.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutOverarching
            // 
            this.tableLayoutOverarching.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutOverarching.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutOverarching.ColumnCount = 1;
            this.tableLayoutOverarching.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 349F));
            this.tableLayoutOverarching.Controls.Add(this.pictureBoxWait, 0, 0);
            this.tableLayoutOverarching.Controls.Add(this.labelNote, 0, 1);
            this.tableLayoutOverarching.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutOverarching.Margin = new System.Windows.Forms.Padding(12);
            this.tableLayoutOverarching.Name = "tableLayoutOverarching";
            this.tableLayoutOverarching.RowCount = 2;
            this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutOverarching.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutOverarching.Size = new System.Drawing.Size(349, 85);
            this.tableLayoutOverarching.TabIndex = 0;
            // 
            // pictureBoxWait
            // 
            this.pictureBoxWait.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxWait.Location = new System.Drawing.Point(39, 0);
            this.pictureBoxWait.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.pictureBoxWait.Name = "pictureBoxWait";
            this.pictureBoxWait.Size = new System.Drawing.Size(271, 48);
            this.pictureBoxWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxWait.TabIndex = 0;
            this.pictureBoxWait.TabStop = false;
            // 
            // labelNote
            // 
            this.labelNote.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(1, 61);
            this.labelNote.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(346, 24);
            this.labelNote.TabIndex = 1;
            this.labelNote.Text = "アプリケーション コンポーネントの要件を検証しています。これには数分かかることがあります。";
            // 
            // ConnectingPane
            // 
            this.Controls.Add(this.tableLayoutOverarching);
            this.Name = "ConnectingPane";
            this.Size = new System.Drawing.Size(373, 109);
            this.tableLayoutOverarching.ResumeLayout(false);
            this.tableLayoutOverarching.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutOverarching;
        private System.Windows.Forms.PictureBox pictureBoxWait;
        private System.Windows.Forms.Label labelNote;
        private System.ComponentModel.IContainer components = null;
    }
}
