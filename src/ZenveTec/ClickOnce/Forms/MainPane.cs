using System.Windows.Forms;

namespace ZenveTec.ClickOnce.Forms
{
    /// <summary> Base class for the panels used in the application. </summary>
    internal class MainPane : System.Windows.Forms.UserControl
    {
        #region Declarations
        private System.ComponentModel.IContainer components = null;
        private bool proceeded;
        private bool canceled;
        private bool error;
        #endregion

        #region Construction and Destruction
        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> Initializes the running-state. </summary>
        public MainPane()
        {
            InitializeComponent();

            proceeded = false;
            canceled = false;
            error = false;
        }
        #endregion

        #region ProgressMessageText
        /// <summary> The message to display in the progress panel. </summary>
        public virtual string ProgressMessageText
        {
            set
            {
            }
        }
        #endregion

        #region ProgressPercentage
        /// <summary> The value to display as the progress bar, from 0 - 100 percent. </summary>
        public virtual int ProgressPercentage
        {
            set
            {
            }
        }
        #endregion

        #region OnClosing
        /// <summary> To be overridden per Form, if specific actions are needed. </summary>
        /// <returns> Returns false, but to be overridden by the derived class. </returns>
        public virtual bool OnClosing()
        {
            return (false);
        }
        #endregion

        #region IsCanceled
        /// <summary> If true, the application will not proceed, but simply abort. </summary>
        public bool IsCanceled
        {
            get { return canceled; }
            set
            {
                canceled = value;
            }
        }
        #endregion

        #region IsProceeded
        /// <summary>  If true, the application will proceed. </summary>
        public bool IsProceeded
        {
            get
            {
                return proceeded;
            }
            set
            {
                proceeded = value;
            }
        }
        #endregion

        #region IsError
        /// <summary> If true, the application must not be allowed to proceed. </summary>
        public bool IsError
        {
            get
            {
                return error;
            }
            set
            {
                error = value;
            }
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainPane
            // 
            this.Name = "MainPane";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
