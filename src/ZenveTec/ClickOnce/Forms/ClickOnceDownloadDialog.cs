/*
 * A ClickOnce download or update window whose body is one of four swappable panes. Callers first
 * store the texts: publisher, product, server, support URL, header, error and log path. Then they
 * assign Pane. The setter disposes the old pane and builds the new one from those stored values,
 * so later text changes reach only the next pane built. The progress setters forward only while
 * the Updating pane is shown, and the cancel, proceed and error flags live on the current pane.
 * With a parent form, the window opens 10 pixels right of and below the parent's corner; this
 * works because InitializeComponent sets StartPosition to Manual. Closing the window never ends
 * it: it is hidden when the pane agrees, and otherwise it stays open.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Deployment.Application;

#endregion

namespace ZenveTec.ClickOnce.Forms
{
    /// <summary>
    /// クリックワンスダウンロードダイアログの実装クラスです。
    /// </summary>
    internal class ClickOnceDownloadDialog : Form
    {
        /// <summary>
        /// パブリッシャ名が未設定の時の規定値です。
        /// </summary>
        private const string undefinedPublisherName = "";

        /// <summary>
        /// 製品名が未設定の時の規定値です。
        /// </summary>
        private const string undefinedProductName = "";

        /// <summary>
        /// サーバー名が未設定の時の規定値です。
        /// </summary>
        private const string undefinedServerName = "";

        /// <summary>
        /// Stays null until Pane is first assigned, so IsCanceled, IsProceeded, IsError and closing
        /// the window all need a pane to exist.
        /// </summary>
        private MainPane currentMainPane;   // メインの表示コントロール
        /// <summary>
        /// Used only for the initial placement and for PreviousActiveForm.
        /// </summary>
        private Form parentMainForm;        // 親フォームへの参照
        /// <summary>
        /// The constructor sets this to Connecting without building a pane, and the progress
        /// setters test this field rather than the pane itself.
        /// </summary>
        private PaneMode currentPaneMode;   // 現在、選択されている表示コントロールの種類
        /// <summary>
        /// Passed to ErrorPane when the Error pane is built; it starts as an empty string.
        /// </summary>
        private string currentLogFilePath;
        /// <summary>
        /// This field and the string fields below are read only when Pane builds a pane, so they
        /// must be set before that assignment.
        /// </summary>
        private string currentPublisherName;
        private string currentProductName;
        private string currentSupportUrl;
        private string currentServerName;
        private string currentIconFilePath;
        private string currentHeaderTitle;
        private string currentHeaderMessage;
        private string currentErrorMessage;
        private string currentErrorTitle;
        /// <summary>
        /// Only stored and returned by the DeploymentMode property; it starts as None.
        /// </summary>
        private DeploymentMode currentDeploymentMode;

        /// <summary>
        /// 親ウィンドウのフォームです。
        /// </summary>
        /// <value>親ウィンドウの <see cref="Form"/> オブジェクト。</value>
        /// <remarks>
        /// このクラスでは使用しませんが、プロパティは残しておきます。
        /// </remarks>
        public System.Windows.Forms.Form PreviousActiveForm { get { return parentMainForm; } }

        /// <summary>
        /// 進捗メッセージテキストのプロパティを設定します。
        /// </summary>
        public string ProgressMessageText
        {
            set
            {
                // In any other pane the value is dropped, because only UpdatingPane takes progress
                // text.
                if (currentPaneMode == PaneMode.Updating)
                    this.currentMainPane.ProgressMessageText = value;
            }
        }

        /// <summary>
        /// 進捗タイトルテキストのプロパティを設定します。
        /// </summary>
        public string ProgressTitleText
        {
            // Sets the title bar text, whichever pane is shown.
            set{this.Text = value;}
        }

        /// <summary>
        /// 経過パーセンテージのプロパティを設定します。
        /// </summary>
        public int ProgressPercentage
        {
            set
            {
                // A percentage set while in Connecting, Check or Error is lost and is not replayed
                // when Updating is later chosen.
                if (currentPaneMode == PaneMode.Updating)
                    this.currentMainPane.ProgressPercentage = value;
            }
        }

        /// <summary>
        /// ログファイルのパスのプロパティを取得/設定します。
        /// </summary>
        public string LogFilePath
        {
            get
            {
                return this.currentLogFilePath;
            }
            set
            {
                this.currentLogFilePath = value;
            }
        }

        /// <summary>
        /// パブリッシャ名のプロパティを取得/設定します。
        /// </summary>
        public string PublisherName
        {
            get
            {
                return this.currentPublisherName;
            }
            set
            {
                this.currentPublisherName = value;
            }
        }

        /// <summary>
        /// アプリケーション名のプロパティを取得/設定します。
        /// </summary>
        public string AppProductName
        {
            get
            {
                return this.currentProductName;
            }
            set
            {
                this.currentProductName = value;
            }
        }
		
		/// <summary>
        /// サポートサイトのURLのプロパティを取得/設定します。
        /// </summary>
        public string SupportUrl {
            get {
                return currentSupportUrl;
            }
            set {
                currentSupportUrl = value;
            }
        }

        /// <summary>
        /// サーバー名のプロパティを取得/設定します。
        /// </summary>
        public string ServerName
        {
            get
            {
                return this.currentServerName;
            }
            set
            {
                this.currentServerName = value;
            }
        }

        /// <summary>
        /// アイコン画像のパスのプロパティを取得/設定します。
        /// </summary>
        public string IconFilePath
        {
            get
            {
                return this.currentIconFilePath;
            }
            set
            {
                this.currentIconFilePath = value;
            }
        }

        /// <summary>
        /// ヘッダ帯のタイトルのプロパティを取得/設定します。
        /// </summary>
        public string HeaderTitle
        {
            get
            {
                return this.currentHeaderTitle;
            }
            set
            {
                currentHeaderTitle = value;
            }
        }

        /// <summary>
        /// ヘッダ帯のメッセージのプロパティを取得/設定します。
        /// </summary>
        public string HeaderMessage
        {
            get
            {
                return this.currentHeaderMessage;
            }
            set
            {
                currentHeaderMessage = value;
            }
        }

        /// <summary>
        /// エラーヘッダ帯のメッセージのプロパティを取得/設定します。
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return currentErrorMessage;
            }
            set
            {
                currentErrorMessage = value;
            }
        }

        /// <summary>
        /// エラーヘッダ帯のタイトルのプロパティを取得/設定します。
        /// </summary>
        public string ErrorTitle
        {
            get
            {
                return this.currentErrorTitle;
            }
            set
            {
                this.currentErrorTitle = value;
            }
        }

        /// <summary>
        /// アプリケーションの更新モードを返します。
        /// </summary>
        public DeploymentMode DeploymentMode
        {
            get { return currentDeploymentMode; }
            set { currentDeploymentMode = value; }
        }

        /// <summary>
        /// ダウンローダの処理がキャンセルされたか否か
        /// </summary>
        public bool IsCanceled { get { return currentMainPane.IsCanceled; } set { currentMainPane.IsCanceled = value; } }

        /// <summary>
        ///  ダウンローダの処理が続行中であるかを表すフラグです。
        /// </summary>
        /// <value>続行中の場合は true。それ以外は false。</value>
        public bool IsProceeded { get { return currentMainPane.IsProceeded; } set { currentMainPane.IsProceeded = value; } }

        /// <summary>
        ///  ダウンローダの処理でエラーが発生したか否か
        /// </summary>
        public bool IsError { get { return currentMainPane.IsError; } set { currentMainPane.IsError = value; } }

        /// <summary>
        /// デザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 親ウィンドウを指定して表示します。
        /// </summary>
        /// <param name="parentForm">親ウィンドウ(<see cref="Form"/>クラスのインスタンス)</param>
        public ClickOnceDownloadDialog(System.Windows.Forms.Form parentForm)
        {
            // 親ウィンドウのフォームへの参照を登録します。
            parentMainForm = parentForm;

            // ログファイルの出力先を既定値の未指定とします。
            currentLogFilePath = "";

            // パブリッシャ名を既定値の未指定とします。
            currentPublisherName = undefinedPublisherName;

            // 製品名を既定値の未指定とします。
            currentProductName = undefinedProductName;
            // Every text starts as an empty string rather than null, so panes built before any
            // setter runs still receive strings.
            currentSupportUrl = "";

            // サーバー名を既定値の未指定とします。
            currentServerName = undefinedServerName;

            // アイコンファイルパスを既定値の未指定とします。
            currentIconFilePath = "";

            // 各種メッセージは初期状態では表示しない設定とします。
            currentHeaderTitle = "";
            currentHeaderMessage = "";
            currentErrorMessage = "";
            currentErrorTitle = "";

            // モード初期化
            currentDeploymentMode = DeploymentMode.None;

            // ダイアログ用アイコンを取得し、
            // タイトルバー左端のアイコンを表示します。
            Assembly depAssembly = DeploymentUtil.GetSystemDeploymentAssembly();
            // Reads a resource named form.ico from the assembly that
            // DeploymentUtil.GetSystemDeploymentAssembly returns. GetManifestResourceStream
            // returns null when no such resource exists, and the form then keeps its default icon.
            System.IO.Stream iconStream = depAssembly.GetManifestResourceStream("form.ico");

            // ウィンドウを構築します。
            InitializeComponent();
            if (iconStream != null)
            {
                try
                {
                    // Builds the icon at the system icon size. Unreadable image data throws and is
                    // ignored, leaving the default icon.
                    Icon icon = new Icon(iconStream, SystemInformation.IconSize);
                    if (icon != null)
                        this.Icon = icon;
                }
                catch (Exception)
                {
                    // アイコンを取得できない場合は無視。
                }
                iconStream.Dispose();
            }

            // ウィンドウの表示位置を決定します。
            if (parentMainForm != null)
            {
                // 親ウィンドウが指定された場合は(控えめに)左上からずらして表示します。
                Location = new System.Drawing.Point(parentMainForm.Left + 10, parentMainForm.Top + 10);
            }
            else
            {
                // 親ウィンドウが未指定の場合はデフォルトの表示とします。
                StartPosition = FormStartPosition.WindowsDefaultLocation;
            }

            // 表示を接続中表示に設定
            this.currentPaneMode = PaneMode.Connecting;
        }

        /// <summary>
        /// ウィンドウを閉じるときの処理です。
        /// </summary>
        private void ClickOnceDownloadDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnClosing(e);

            // Cancel is set on both branches, so the form is never closed or disposed here. When
            // the pane's OnClosing returns true the window is only hidden, so the same instance
            // keeps its state and can be shown again; when it returns false, the window stays
            // visible.
            if (currentMainPane.OnClosing())
            {
                e.Cancel = true;
                this.Hide();
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// ダイアログが表示されたときの処理です。
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Brings the window to the front when it becomes visible but another form is active.
            if (Visible && (this != Form.ActiveForm))
            {
                Activate();
            }
        }


        /// <summary>
        /// 現在の表示コントロールのプロパティ。
        /// </summary>
        public PaneMode Pane
        {
            get { return currentPaneMode; }
            set
            {

                // The mode changes before the new pane exists, so the progress setters already
                // test against the new mode.
                currentPaneMode = value;
                // Layout stays suspended until the new pane is sized and added, then resumes
                // without an immediate layout pass.
                this.SuspendLayout();

                // Pane が表示されている場合は現在のメインペインを閉じます。
                if (currentMainPane != null)
                {
                    // Disposing a control also removes it from its parent's Controls, so only one
                    // pane is ever on the form.
                    currentMainPane.Dispose();
                    currentMainPane = null;
                }

                // Each pane's constructor receives the field values as they stand now; for
                // example, HeaderTitle must already be set when Pane becomes Updating.
                switch (currentPaneMode)
                {
                    case PaneMode.Connecting:
                        currentMainPane = new ConnectingPane(this);
                        break;

                    case PaneMode.Check:
                        currentMainPane = new CheckPane(this, currentProductName, currentServerName, currentSupportUrl);
                        break;

                    case PaneMode.Updating:
                        currentMainPane = new UpdatingPane(this, currentPublisherName, currentProductName, currentServerName,
                                                   currentSupportUrl, currentHeaderTitle, currentHeaderMessage,currentIconFilePath);
                        break;

                    case PaneMode.Error:
                        currentMainPane = new ErrorPane(this, currentErrorTitle, currentErrorMessage, LogFilePath);
                        break;
                }

                this.currentMainPane.Dock = DockStyle.Fill;
                // The window takes its size from the pane being added, so each pane decides the
                // dialog's size; Dock Fill then keeps the pane covering the form.
                this.ClientSize = this.currentMainPane.ClientSize;
                this.Controls.Add(this.currentMainPane);
                // Applied after the pane is added, so a pane that sets no font of its own inherits
                // the message box font.
                this.Font = SystemFonts.MessageBoxFont;

                this.ResumeLayout(false);
            }
        }

        /// <summary>
        /// コンポーネントの描画に使用する、現在のリソースをすべてクリーンアップします。
        /// </summary>
        ///
        ///<param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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


        #region Windows Form Designer generated code
        /// <summary>
        /// Form デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ClickOnceDownloadDialog
            //
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;			
			this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(498, 230);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ClickOnceDownloadDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ClickOnceダウンロード実行中";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClickOnceDownloadDialog_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

    }//public class ClickOnceDownloadDialog
}
