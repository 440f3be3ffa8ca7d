/*
 * Wraps the ClickOnce ApplicationDeployment API in one shared instance that runs update checks,
 * updates and file-group downloads behind a progress dialog while the caller blocks.
 * CheckForUpdate, Update and DownloadFileGroup each open or reuse the dialog, start an
 * asynchronous ClickOnce call, then poll ProcessingMode on the calling thread, pumping window
 * messages until a completed handler or the dialog sets an end state. Update and DownloadFileGroup
 * first read the deployment and application manifests on a worker thread to fill the dialog with
 * publisher, product, server and icon details. Handlers, worker and wait loops communicate through
 * ProcessingMode and the dialog's flags.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;

namespace ZenveTec.ClickOnce
{
    using System.Deployment.Application;
    using System.Reflection;
    using System.Windows.Forms;
    using ZenveTec.ClickOnce.Forms;
    using kyuyo;

    public sealed class ClickOnceAppDeployment
    {
        /// <summary>
        /// Shared lock taken by every ClickOnce event handler and by GetDeploymentManifestInfo; the
        /// thread that holds it may take it again.
        /// </summary>
        private static readonly object lockObject = new object();
        /// <summary>
        /// Created on first use by CurrentDeployment; the manifest worker thread reaches the
        /// instance through it.
        /// </summary>
        private static ClickOnceAppDeployment currentClickOnceAppDeployment = null;

        /// <summary>
        /// Stays null unless the application was network-deployed, so every member that reads it
        /// requires IsNetworkDeployed to be true.
        /// </summary>
        private ApplicationDeployment appDeployment;
        private bool appDeployed;
        private ClickOnceDownloadDialog clickOnceDialog;
        /// <summary>
        /// Forms this class disabled while the dialog is open; only these are re-enabled when it
        /// closes.
        /// </summary>
        private List<Form> changedForms;
        /// <summary>
        /// True while an outer operation owns the dialog, so nested operations reuse it instead of
        /// opening a second one.
        /// </summary>
        private bool showingClickOnceDialog;
        private string currentLogFilePath;
        /// <summary>
        /// These text fields are filled from the manifests by the worker thread and copied into the
        /// dialog; each manifest read first resets them to empty strings.
        /// </summary>
        private string currentPublisherName;
        private string currentProductName;
        private string currentSupportUrl;
        private string currentServerName;
        private string currentIconFilePath;
        private bool currentInstallMode;
        /// <summary>
        /// The state shared by the wait loops, the event handlers and the worker thread;
        /// WaitAsyncMethod decides from it when a wait ends.
        /// </summary>
        private ProcessingMode currentProcessingMode;
        private LocalUpdateCheckInfo currentUpdateCheckInfo;

        /// <summary>
        /// Holds the last update-check result. IsMemberFilled becomes true only when
        /// UpdateAvailable is assigned. InitializeData clears everything, so each CheckForUpdate,
        /// Update or DownloadFileGroup call empties it again.
        /// </summary>
        private class LocalUpdateCheckInfo
        {
            private bool currentIsMemberFilled;
            private Version currentAvailableVersion;
            private bool currentIsUpdateRequired;
            private Version currentMinimumRequiredVersion;
            private bool currentUpdateAvailable;
            private Int64 currentUpdateSize;

            public LocalUpdateCheckInfo()
            {
                this.InitializeData();
            }

            public void InitializeData()
            {
                currentIsMemberFilled = false;
                currentAvailableVersion = null;
                currentIsUpdateRequired = false;
                currentMinimumRequiredVersion = null;
                currentUpdateAvailable = false;
                currentUpdateSize = 0;
            }

            public bool IsMemberFilled
            {
                get { return currentIsMemberFilled; }
            }

            public Version AvailableVersion
            {
                get
                {
                    return currentAvailableVersion;
                }
                set
                {
                    currentAvailableVersion = value;
                }
            }

            public bool IsUpdateRequired
            {
                get
                {
                    return currentIsUpdateRequired;
                }
                set
                {
                    currentIsUpdateRequired = value;
                }
            }

            public Version MinimumRequiredVersion
            {
                get
                {
                    return currentMinimumRequiredVersion;
                }
                set
                {
                    currentMinimumRequiredVersion = value;
                }
            }

            public bool UpdateAvailable
            {
                get
                {
                    return currentUpdateAvailable;
                }
                set
                {
                    // Setting this marks the data as filled, even when the value is false.
                    currentIsMemberFilled = true;
                    currentUpdateAvailable = value;
                }
            }

            public Int64 UpdateSizeBytes
            {
                get
                {
                    return currentUpdateSize;
                }
                set
                {
                    currentUpdateSize = value;
                }
            }
        }

        /// <summary>
        /// Events are hooked only when network-deployed. The remaining fields are set in both
        /// cases, starting in NoAction with no dialog.
        /// </summary>
        private ClickOnceAppDeployment()
        {
            if (ApplicationDeployment.IsNetworkDeployed == true)
            {
                this.appDeployment = ApplicationDeployment.CurrentDeployment;

                // CheckForUpdate関連イベント
                this.appDeployment.CheckForUpdateProgressChanged += new DeploymentProgressChangedEventHandler(appDeployment_CheckForUpdateProgressChanged);
                this.appDeployment.CheckForUpdateCompleted += new CheckForUpdateCompletedEventHandler(appDeployment_CheckForUpdateCompleted);

                // DownloadFileGroup関連イベント
                this.appDeployment.DownloadFileGroupProgressChanged += new DeploymentProgressChangedEventHandler(appDeployment_DownloadFileGroupProgressChanged);
                this.appDeployment.DownloadFileGroupCompleted += new DownloadFileGroupCompletedEventHandler(appDeployment_DownloadFileGroupCompleted);

                // Update関連イベント
                this.appDeployment.UpdateProgressChanged += new DeploymentProgressChangedEventHandler(appDeployment_UpdateProgressChanged);
                this.appDeployment.UpdateCompleted += new System.ComponentModel.AsyncCompletedEventHandler(appDeployment_UpdateCompleted);

                this.appDeployed = true;
            }

            this.clickOnceDialog = null;
            this.changedForms = new List<Form>();
            this.showingClickOnceDialog = false;
            this.currentLogFilePath = "";
            this.currentPublisherName = "";
            this.currentProductName = "";
            this.currentSupportUrl = "";
            this.currentServerName = "";
            this.currentIconFilePath = "";
            this.currentInstallMode = false;
            this.ProcessingMode = ProcessingMode.NoAction;
            this.currentUpdateCheckInfo = new LocalUpdateCheckInfo();
        }

        /// <summary>
        /// ファイル グループがダウンロードされているかどうかを返します。
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public bool IsFileGroupDownloaded(string groupName)
        {
            // Delegates straight to ClickOnce, so it needs a network-deployed application.
            return appDeployment.IsFileGroupDownloaded(groupName);
        }

        /// <summary>
        /// Downloads a named file group while showing the dialog and blocks until the download
        /// ends. Returns true only when the completed event set Completed; errors, cancellation and
        /// a dialog error all give false. The finally block restores the dialog and the forms in
        /// every case.
        /// </summary>
        public bool DownloadFileGroup(string groupName)
        {
            DeploymentMode deploymentMode = DeploymentMode.Download;
            this.ProcessingMode = ProcessingMode.NoAction;
            bool wasDialogShowing = this.EnterClickOnceDialog();
            try
            {
                // Its return value is not checked; if reading the manifests fails, the dialog gets
                // whatever the fields hold, which is empty strings after the reset.
                this.GetDeploymentManifestInfo();
                this.clickOnceDialog.PublisherName = this.currentPublisherName;
                this.clickOnceDialog.AppProductName = this.currentProductName;
                this.clickOnceDialog.SupportUrl = this.currentSupportUrl;
                this.clickOnceDialog.ServerName = this.currentServerName;
                this.clickOnceDialog.IconFilePath = this.currentIconFilePath;
                // A manifest with install set to true switches the dialog texts from Download to
                // Install mode.
                if (this.currentInstallMode == true)
                {
                    deploymentMode = DeploymentMode.Install;
                }
                this.clickOnceDialog.HeaderTitle = DeploymentUtil.FormatHeaderTitleText(deploymentMode, this.currentProductName);
                this.clickOnceDialog.HeaderMessage = DeploymentUtil.FormatHeaderMessageText(deploymentMode);
                this.clickOnceDialog.DeploymentMode = deploymentMode;
                
                // The log file path is kept so an error page can show it.
                using (ClickOnceLog log = new ClickOnceLog())
                {
                    this.currentLogFilePath = log.LogFilePath;

                    this.currentUpdateCheckInfo.InitializeData();
                    ProcessingMode = ProcessingMode.Processing;
                    clickOnceDialog.IsCanceled = false;
                    this.ChangeToUpdatingPage();
                    // Progress and completion come back through the DownloadFileGroup handlers,
                    // which move ProcessingMode on from Processing.
                    appDeployment.DownloadFileGroupAsync(groupName);

                    // Returning here still runs the finally block, which closes the dialog if this
                    // call opened it.
                    if (this.WaitAsyncMethod() == false)
                    {
                        return false;
                    }
                }
            }
            finally
            {
                this.CompleteProgressMessage();
                this.ExitClickOnceDialog(wasDialogShowing);
            }
            // Reached only when the wait ended normally; Completed is the single success state.
            if (ProcessingMode == ProcessingMode.Completed)
            {
                return true;
            }
            return false;
        }
        // ファイル グループのダウンロードの失敗や中止を判定する方法
        // http://msdn2.microsoft.com/en-us/library/system.deployment.application.downloadfilegroupcanceledeventargs.getreference.aspx
        private void appDeployment_DownloadFileGroupProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            lock (lockObject)
            {
                // A cancel request from the dialog is passed on once, then the flag is cleared so
                // later progress events don't cancel again; the completed event then reports
                // Cancelled.
                if (clickOnceDialog.IsCanceled == true)
                {
                    appDeployment.DownloadFileGroupAsyncCancel(e.Group);
                    clickOnceDialog.IsCanceled = false;
                }
                this.UpdateProgressMessage(e.State, e.ProgressPercentage, e.BytesCompleted, e.BytesTotal, clickOnceDialog.DeploymentMode);
            }
        }

        private void appDeployment_DownloadFileGroupCompleted(object sender, DownloadFileGroupCompletedEventArgs e)
        {
            lock (lockObject)
            {
                // An error only switches the dialog to its error page and leaves ProcessingMode at
                // Processing; the wait loop ends once the dialog reports IsError.
                if (e.Error != null)
                {
                    this.ChangeToErrorPage("ファイル グループのダウンロードに失敗しました。", e.Error.Message);
                    return;
                }
                if (e.Cancelled == true)
                {
                    ProcessingMode = ProcessingMode.Canceled;
                    return;
                }
                ProcessingMode = ProcessingMode.Completed;
            }
        }

        /// <summary>
        /// 更新の確認をします。
        /// </summary>
        public bool CheckForUpdate()
        {
            // Unlike Update and DownloadFileGroup, this reads no manifest and never switches to
            // the updating page, so the dialog stays on its connecting page. Returns true only
            // when the completed event reported an available update.
            this.ProcessingMode = ProcessingMode.NoAction;
            bool wasDialogShowing = this.EnterClickOnceDialog();
            try
            {
                using (ClickOnceLog log = new ClickOnceLog())
                {
                    this.currentLogFilePath = log.LogFilePath;

                    this.currentUpdateCheckInfo.InitializeData();
                    ProcessingMode = ProcessingMode.Processing;
                    clickOnceDialog.IsCanceled = false;
                    appDeployment.CheckForUpdateAsync();

                    if (this.WaitAsyncMethod() == false)
                    {
                        return false;
                    }
                }
            }
            finally
            {
                // A failure while closing the dialog is shown in a message box and passed to
                // App.DumpException instead of escaping, so the result below is still returned.
                try
                {
                    this.ExitClickOnceDialog(wasDialogShowing);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    App.DumpException(ex.ToString(), ex);
                }
            }

            // Reached only after the wait saw Completed, so this is the result of a finished
            // check.
            if (currentUpdateCheckInfo.UpdateAvailable == true)
            {
                return true;
            }
            return false;
        }

        private void appDeployment_CheckForUpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            lock (lockObject)
            {
                if (clickOnceDialog.IsCanceled == true)
                {
                    // Cancelling a check takes no group argument, unlike the file-group case.
                    appDeployment.CheckForUpdateAsyncCancel();
                    clickOnceDialog.IsCanceled = false;
                }
            }
        }

        private void appDeployment_CheckForUpdateCompleted(object sender, CheckForUpdateCompletedEventArgs e)
        {
            lock (lockObject)
            {
                if (e.Error != null)
                {
                    this.ChangeToErrorPage("更新の確認に失敗しました。", e.Error.Message);
                    return;
                }
                if (e.Cancelled == true)
                {
                    ProcessingMode = ProcessingMode.Canceled;
                    return;
                }
                // Assigning UpdateAvailable also sets IsMemberFilled, which IsUpdateRequired
                // checks. The other values are copied only when an update exists; otherwise they
                // keep their InitializeData defaults.
                currentUpdateCheckInfo.UpdateAvailable = e.UpdateAvailable;
                if (currentUpdateCheckInfo.UpdateAvailable == true)
                {
                    currentUpdateCheckInfo.AvailableVersion = e.AvailableVersion;
                    currentUpdateCheckInfo.IsUpdateRequired = e.IsUpdateRequired;
                    currentUpdateCheckInfo.MinimumRequiredVersion = e.MinimumRequiredVersion;
                    currentUpdateCheckInfo.UpdateSizeBytes = e.UpdateSizeBytes;
                }

                ProcessingMode = ProcessingMode.Completed;
            }
        }

        /// <summary>
        /// Manifest URLを取得し、その中身を解析する
        /// </summary>
        private bool GetDeploymentManifestInfo()
        {
            // ダイアログが呼ばれているかどうか
            bool wasDialogShowing = false;

            // The lock is held for the whole read, including the wait for the worker thread.
            // EnterClickOnceDialog reuses the dialog when a caller has already opened it.
            lock (lockObject)
            {
                this.ProcessingMode = ProcessingMode.NoAction;
                wasDialogShowing = this.EnterClickOnceDialog();

                this.currentLogFilePath = "";
                this.currentPublisherName = "";
                this.currentProductName = "";
                this.currentSupportUrl = "";
                this.currentServerName = "";
                this.currentIconFilePath = "";
                this.currentInstallMode = false;

                ProcessingMode = ProcessingMode.Processing;
                clickOnceDialog.IsCanceled = false;
                try
                {
                    string updateLocationString = this.appDeployment.UpdateLocation.AbsoluteUri;
                    // Strings shorter than three characters can't hold a scheme or UNC prefix;
                    // they end the read with false, and the finally block still runs.
                    if (updateLocationString.Length < 3)
                    {
                        return false;
                    }
                    // Example: \\srv\share\app.application gives the server name \\srv\share,
                    // everything before the last backslash.
                    if(updateLocationString.Substring(0, 2) == @"\\")
                    {
                        // UNCパス形式の場合
                        int pos = updateLocationString.LastIndexOf(@"\");
                        this.currentServerName = updateLocationString.Substring(0, pos);
                    }
                    else
                    {
                        // 「http://~ 」「file://~」の場合
                        int pos = updateLocationString.IndexOf("://");
                        pos += 3;
                        int terminalPos = updateLocationString.IndexOf("/", pos);
                        this.currentServerName = updateLocationString.Substring(pos, terminalPos - pos);
                    }

                    
                    // The manifest download runs on its own thread so this thread can keep pumping
                    // messages; the worker reports back only through ProcessingMode and the
                    // instance fields.
                    Thread worker = new Thread(new ParameterizedThreadStart(GetDeploymentManifestInfo_Worker));
                    worker.Start(updateLocationString);
                    // Ends early with false if the worker records Error.
                    if (this.WaitAsyncMethod(ref worker) == false)
                    {
                        return false;
                    }

                    ProcessingMode = ProcessingMode.Completed;
                }
                catch
                {
                    // Any exception, including one from the server-name parsing, becomes Error and
                    // a false return.
                    ProcessingMode = ProcessingMode.Error;
                }
                finally
                {
                    this.ExitClickOnceDialog(wasDialogShowing);
                }
                if(ProcessingMode == ProcessingMode.Completed)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Reads a manifest from a path or URL through XmlReader. DTDs are prohibited, so a
        /// document containing one throws and the worker records Error.
        /// </summary>
        private static void LoadManifest(XmlDocument xmldoc, string path)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            using (XmlReader reader = XmlReader.Create(path, settings))
            {
                xmldoc.Load(reader);
            }
        }

        /// <summary>
        /// Runs on the worker thread started by GetDeploymentManifestInfo. It reads product,
        /// support URL, publisher and the install and mapFileExtensions flags from the deployment
        /// manifest at the update location. It then loads the application manifest named by the
        /// dependentAssembly codebase to find the icon file. A missing required node or attribute
        /// throws, and the catch records Error.
        /// </summary>
        private static void GetDeploymentManifestInfo_Worker(object updateLocationObject)
        {
            ClickOnceAppDeployment deployment = ClickOnceAppDeployment.CurrentDeployment;

            try
            {
                string updateLocationString = updateLocationObject as string;

                XmlDocument xmldoc = new XmlDocument();
                LoadManifest(xmldoc, updateLocationString);

                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(xmldoc.NameTable);
                // Only asmv1 is registered for XPath. The asmv2 attributes below are looked up by
                // their literal prefixed names, so they match only when the manifest uses that
                // prefix.
                nsmgr.AddNamespace("asmv1", @"urn:schemas-microsoft-com:asm.v1");

                XmlNode rootNode = xmldoc.DocumentElement.SelectSingleNode(@"/asmv1:assembly", nsmgr);
                XmlNode descriptionNode = rootNode["description"];

                // product and publisher are required, so a missing one throws; supportUrl is
                // optional.
                deployment.currentProductName = descriptionNode.Attributes["asmv2:product"].InnerText;

                XmlNode supportUrlNode = descriptionNode.Attributes["asmv2:supportUrl"];
                if (supportUrlNode != null)
                {
                    deployment.currentSupportUrl = supportUrlNode.InnerText;
                }

                deployment.currentPublisherName = descriptionNode.Attributes["asmv2:publisher"].InnerText;

                bool isMapFileExtensions = false;
                XmlNode deploymentNode = rootNode["deployment"];
                XmlAttribute mapFileExtensionsAttribute = deploymentNode.Attributes["mapFileExtensions"];
                if (mapFileExtensionsAttribute != null)
                {
                    // Each flag is true only for the text true in any letter case; an absent
                    // attribute or any other value leaves it false.
                    string lowerMapFileExtensionsString = mapFileExtensionsAttribute.InnerText.ToLower();
                    if (lowerMapFileExtensionsString == "true")
                    {
                        isMapFileExtensions = true;
                    }
                }
                XmlAttribute installAttribute = deploymentNode.Attributes["install"];
                if (installAttribute != null)
                {
                    string lowerInstallString = installAttribute.InnerText.ToLower();
                    if (lowerInstallString == "true")
                    {
                        deployment.currentInstallMode = true;
                    }
                }

                XmlNode dependedAssemblyNode = rootNode["dependency"]["dependentAssembly"];
                int pos = updateLocationString.LastIndexOf("/");
                string rootPath = updateLocationString.Substring(0, pos+1);
                string dependedAssemblyPath = rootPath + dependedAssemblyNode.Attributes["codebase"].InnerText;
                dependedAssemblyPath = dependedAssemblyPath.Replace('\\', '/');
                XmlDocument dependedAssemblyXmldoc = new XmlDocument();
                LoadManifest(dependedAssemblyXmldoc, dependedAssemblyPath);
                XmlNode dependedAssemblyRootNode = dependedAssemblyXmldoc.DocumentElement.SelectSingleNode(@"/asmv1:assembly", nsmgr);
                XmlNode dependedAssemblyDescriptionNode = dependedAssemblyRootNode["description"];
                if (dependedAssemblyDescriptionNode != null)
                {
                    XmlAttribute iconFileAttribute = dependedAssemblyDescriptionNode.Attributes["asmv2:iconFile"];
                    if (iconFileAttribute != null)
                    {
                        // The icon path is relative to the application manifest's folder; when
                        // mapFileExtensions is set, the deployed files carry a .deploy suffix, so
                        // it is appended.
                        int assemblyPos = dependedAssemblyPath.LastIndexOf("/");
                        string assemblyRootPath = dependedAssemblyPath.Substring(0, assemblyPos + 1);

                        string iconFilePath = assemblyRootPath + iconFileAttribute.InnerText;

                        if (isMapFileExtensions == true)
                        {
                            iconFilePath += ".deploy";
                        }
                        deployment.currentIconFilePath = iconFilePath;
                    }
                }
                // Completed here lets WaitAsyncMethod(ref Thread) stop with true.
                deployment.ProcessingMode = ProcessingMode.Completed;
            }
            catch
            {
                deployment.ProcessingMode = ProcessingMode.Error;
            }
        }

        /// <summary>
        /// アプリケーションのアップデートを行います。
        /// </summary>
        public bool Update()
        {
            // The parameterless overload runs a silent update with no confirmation pane.
            return this.Update(DeploymentMode.SilentUpdate);
        }

        /// <summary>
        /// アプリケーションのアップデートを行います。
        /// </summary>
        /// <param name="isRequiredUpdate">
        /// 必須アップデートの場合はtrue、任意アップデートの場合はfalse
        /// </param>
        public bool Update(bool isRequiredUpdate)
        {
            // A required update skips the confirmation that a normal update asks for.
            if (isRequiredUpdate == true)
            {
                return this.Update(DeploymentMode.RequiredUpdate);
            }
            else
            {
                return this.Update(DeploymentMode.NormalUpdate);
            }
        }

        /// <summary>
        /// Shared body of the public overloads. It reads manifest details into the dialog and asks
        /// for confirmation only in NormalUpdate mode. It then runs UpdateAsync and blocks until it
        /// ends. Returns true only when the completed event set Completed.
        /// </summary>
        private bool Update(DeploymentMode mode)
        {
            this.ProcessingMode = ProcessingMode.NoAction;
            bool wasDialogShowing = this.EnterClickOnceDialog();
            try
            {
                this.GetDeploymentManifestInfo();
                this.clickOnceDialog.PublisherName = this.currentPublisherName;
                this.clickOnceDialog.AppProductName = this.currentProductName;
                this.clickOnceDialog.SupportUrl = this.currentSupportUrl;
                this.clickOnceDialog.ServerName = this.currentServerName;
                this.clickOnceDialog.IconFilePath = this.currentIconFilePath;
                clickOnceDialog.HeaderTitle = DeploymentUtil.FormatHeaderTitleText(mode, currentProductName);
                clickOnceDialog.HeaderMessage = DeploymentUtil.FormatHeaderMessageText(mode);
                clickOnceDialog.DeploymentMode = mode;
                if (mode == DeploymentMode.NormalUpdate)
                {
                    this.ChangeToCheckPane();
                    // Cancelling the confirmation leaves ProcessingMode at Skipped and returns
                    // false without starting the update.
                    if(this.WaitConfirmation() == false)
                    {
                        return false;
                    }
                }
                using (ClickOnceLog log = new ClickOnceLog())
                {
                    this.currentLogFilePath = log.LogFilePath;

                    this.currentUpdateCheckInfo.InitializeData();
                    ProcessingMode = ProcessingMode.Processing;
                    clickOnceDialog.IsCanceled = false;
                    this.ChangeToUpdatingPage();
                    // The result arrives through the Update handlers below.
                    appDeployment.UpdateAsync();

                    if (this.WaitAsyncMethod() == false)
                    {
                        return false;
                    }
                }
            }
            finally
            {
                this.CompleteProgressMessage();
                this.ExitClickOnceDialog(wasDialogShowing);
            }

            if (ProcessingMode == ProcessingMode.Completed)
            {
                return true;
            }

            return false;
        }

        private void appDeployment_UpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            lock (lockObject)
            {
                if (clickOnceDialog.IsCanceled == true)
                {
                    // The same one-time cancel pattern as the file-group handler.
                    appDeployment.UpdateAsyncCancel();
                    clickOnceDialog.IsCanceled = false;
                }
                this.UpdateProgressMessage(e.State, e.ProgressPercentage, e.BytesCompleted, e.BytesTotal, clickOnceDialog.DeploymentMode);
            }
        }

        private void appDeployment_UpdateCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            lock (lockObject)
            {
                if (e.Error != null)
                {
                    // As with the other handlers, an error only shows the error page; the wait
                    // loop ends on the dialog's IsError.
                    this.ChangeToErrorPage("更新に失敗しました。", e.Error.Message);
                    return;
                }
                if (e.Cancelled == true)
                {
                    ProcessingMode = ProcessingMode.Canceled;
                    return;
                }
                ProcessingMode = ProcessingMode.Completed;
            }
        }

        //-----------Public Properties---------

        /// <summary>
        /// ClickOnce アプリケーションを起動するために使用された URI を返します。
        /// </summary>
        public Uri ActivationUri
        {
            get { return appDeployment.ActivationUri; }
        }

        /// <summary>
        /// Creates the single instance on first access and returns it afterwards; the constructor
        /// is private, so this is the only way to obtain one.
        /// </summary>
        public static ClickOnceAppDeployment CurrentDeployment
        {
            get
            {
                if (currentClickOnceAppDeployment == null)
                {
                    currentClickOnceAppDeployment = new ClickOnceAppDeployment();
                }
                return currentClickOnceAppDeployment;
            }
        }

        public Version CurrentVersion
        {
            get
            {
                return appDeployment.CurrentVersion;
            }
        }

        public string DataDirectory
        {
            get
            {
                return appDeployment.DataDirectory;
            }
        }

        public bool IsFirstRun
        {
            get
            {
                return appDeployment.IsFirstRun;
            }
        }

        /// <summary>
        /// Static, so unlike the other wrappers it works without a network deployment.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get
            {
                return ApplicationDeployment.IsNetworkDeployed;
            }
        }

        public DateTime TimeOfLastUpdateCheck
        {
            get
            {
                return appDeployment.TimeOfLastUpdateCheck;
            }
        }

        public string UpdatedApplicationFullName
        {
            get
            {
                return appDeployment.UpdatedApplicationFullName;
            }
        }

        public Version UpdatedVersion
        {
            get
            {
                return appDeployment.UpdatedVersion;
            }
        }

        public Uri UpdateLocation
        {
            get
            {
                return appDeployment.UpdateLocation;
            }
        }

        //ClickOnce独自のプロパティ------------------------------

        public bool IsUpdateRequired
        {
            // Throws until a CheckForUpdate has completed successfully since the last
            // InitializeData; gives false when that check found no update.
            get
            {
                // CheckForUpdateメソッドの呼び出し前にこのプロパティを呼ばれていた場合、例外をthrowする
                if (currentUpdateCheckInfo.IsMemberFilled == false)
                {
                    throw new MemberAccessException("IsUpdateRequiredプロパティを利用するには、事前にCheckForUpdateメソッドを呼び出す必要があります。");
                }

                return currentUpdateCheckInfo.IsUpdateRequired;
            }
        }

        //デバッグ用プロパティ------------------------------
        public string SystemDeploymentLocation
        {
            get
            {
                // These three properties read the System.Deployment assembly returned by
                // DeploymentUtil.
                Assembly deploymentAssembly = DeploymentUtil.GetSystemDeploymentAssembly();
                return deploymentAssembly.Location;
            }
        }

        public string SystemDeploymentVersion
        {
            get
            {
                Assembly deploymentAssembly = DeploymentUtil.GetSystemDeploymentAssembly();
                return deploymentAssembly.ImageRuntimeVersion;
            }
        }

        public string SystemDeploymentFullName
        {
            get
            {
                Assembly deploymentAssembly = DeploymentUtil.GetSystemDeploymentAssembly();
                return deploymentAssembly.FullName;
            }
        }
        
        // カスタムプロパティ
        public ProcessingMode ProcessingMode
        {
            get
            {
                return currentProcessingMode;
            }
            // Written from the UI thread, the event handlers and the worker thread without the
            // lock; the wait loops re-read it every 100 ms.
            set
            {
                currentProcessingMode = value; 
            }
        }

        /// <summary>
        /// Returns whether the dialog was already open before this call. The caller must pass that
        /// value to ExitClickOnceDialog so that only the outermost caller closes the dialog. A
        /// nested call just resets the dialog to its connecting page.
        /// </summary>
        private bool EnterClickOnceDialog()
        {
            bool wasDialogShowing = this.showingClickOnceDialog;
            if (this.showingClickOnceDialog == false)
            {
                this.showingClickOnceDialog = true;

                this.ShowClickOnceDialog();
            }
            else
            {
                this.ChangeToConnectingPage();
            }
            return wasDialogShowing;
        }

        /// <summary>
        /// Does nothing for nested callers, since the outer caller still needs the dialog.
        /// </summary>
        private void ExitClickOnceDialog(bool wasDialogShowing)
        {
            if (wasDialogShowing == false)
            {
                this.CloseClickOnceDialog();
                this.showingClickOnceDialog = false;
            }
        }

        /// <summary>
        /// The dialog is shown modeless; the rest of the application is blocked by disabling the
        /// other open forms. An existing dialog is reused; a new one remembers the form active at
        /// that moment so focus can return to it.
        /// </summary>
        private void ShowClickOnceDialog()
        {
            this.DisableAllForms();
            if (clickOnceDialog == null)
            {
                Form previousActiveForm = Form.ActiveForm;

                clickOnceDialog = new ClickOnceDownloadDialog(previousActiveForm);
            }
            this.ChangeToConnectingPage();

            clickOnceDialog.Show();
        }

        private void ChangeToConnectingPage()
        {
            clickOnceDialog.Pane = PaneMode.Connecting;
        }

        private void ChangeToCheckPane()
        {
            clickOnceDialog.Pane = PaneMode.Check;
        }

        private void ChangeToUpdatingPage()
        {
            clickOnceDialog.Pane = PaneMode.Updating;
        }

        private void ChangeToErrorPage(string errorTitle, string errorMessage)
        {
            clickOnceDialog.LogFilePath = currentLogFilePath;
            clickOnceDialog.ErrorTitle = errorTitle;
            clickOnceDialog.ErrorMessage = errorMessage;

            clickOnceDialog.Pane = PaneMode.Error;
        }

        private void CloseClickOnceDialog()
        {
            // Forms are re-enabled first, so the previous active form is enabled again before it
            // is activated.
            this.EnableAllForms();

            Form previousActiveForm = null;
            if (clickOnceDialog != null)
            {
                previousActiveForm = clickOnceDialog.PreviousActiveForm;
                clickOnceDialog.Close();
            }

            if (previousActiveForm != null)
            {
                previousActiveForm.Activate();
            }

            // Disposing and clearing the field makes the next ShowClickOnceDialog build a fresh
            // dialog.
            if (clickOnceDialog != null)
            {
                clickOnceDialog.Dispose();
                clickOnceDialog = null;
            }
        }

        private void DisableAllForms()
        {
            // Only forms that were enabled are recorded, so forms disabled elsewhere stay disabled
            // after EnableAllForms.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Enabled == true)
                {
                    frm.Enabled = false;
                    changedForms.Add(frm);
                }
            }
        }

        private void EnableAllForms()
        {
            foreach (Form frm in changedForms)
            {
                frm.Enabled = true;
            }
            changedForms.Clear();
        }

        /// <summary>
        /// Called from the download and update progress events. It does nothing once the dialog is
        /// disposed, and it groups the label changes between SuspendLayout and ResumeLayout.
        /// </summary>
        private void UpdateProgressMessage(DeploymentProgressState state, int percentage, long bytesCompleted, long bytesTotal, DeploymentMode mode)
        {
            if (clickOnceDialog.IsDisposed == false)
            {
                clickOnceDialog.SuspendLayout();
                if (state == DeploymentProgressState.DownloadingApplicationFiles)
                {
                    // Once every byte has arrived (for example 100% with 5242880 of 5242880
                    // bytes), the text switches to a fixed preparing message and the dialog is
                    // disabled. An earlier-stage event re-enables it and shows the byte counts.
                    if (percentage == 100 && bytesCompleted == bytesTotal)
                    {
                        clickOnceDialog.ProgressMessageText = "アプリケーションの準備中...";
                        if (clickOnceDialog.Enabled == true)
                        {
                            clickOnceDialog.Enabled = false;
                        }
                    }
                    else
                    {
                        if (clickOnceDialog.Enabled == false)
                        {
                            clickOnceDialog.Enabled = true;
                        }
                        clickOnceDialog.ProgressMessageText = DeploymentUtil.FormatProgressMessageText(bytesCompleted, bytesTotal);
                    }
                    clickOnceDialog.ProgressTitleText = DeploymentUtil.FormatProgressTitleText(mode, percentage, currentProductName);
                    clickOnceDialog.ProgressPercentage = percentage;
                }
                else
                {
                    // Other progress states show zero counts and zero percent.
                    clickOnceDialog.ProgressMessageText = DeploymentUtil.FormatProgressMessageText(0, 0);
                    clickOnceDialog.ProgressTitleText = DeploymentUtil.FormatProgressTitleText(mode, 0, currentProductName);
                    clickOnceDialog.ProgressPercentage = 0;
                }
                clickOnceDialog.ResumeLayout(false);
            }
        }
        /// <summary>
        /// Re-enables the dialog if the 100% step left it disabled, and clears its mode.
        /// </summary>
        private void CompleteProgressMessage()
        {
            if (clickOnceDialog.IsDisposed == false)
            {
                if (clickOnceDialog.Enabled == false)
                {
                    clickOnceDialog.Enabled = true;
                }
            }

            clickOnceDialog.DeploymentMode = DeploymentMode.None;
        }

        /// <summary>
        /// Blocks the calling thread while keeping the dialog responsive. Every 100 ms it pumps
        /// messages with DoEvents, which lets the dialog take clicks such as cancel, then reads
        /// ProcessingMode. Completed gives true; Error, NoAction, Canceled and Skipped give false.
        /// Processing continues unless the dialog reports an error, which becomes Error.
        /// </summary>
        private bool WaitAsyncMethod()
        {
            bool waitFlag = true;
            while (waitFlag == true)
            {
                Thread.Sleep(100);
                Application.DoEvents();
                // 無限ループを抜けるための条件チェック部分
                switch (ProcessingMode)
                {
                    case ProcessingMode.Processing:
                        if (clickOnceDialog.IsError == true)
                        {
                            ProcessingMode = ProcessingMode.Error;
                            return false;
                        }
                        break;
                    case ProcessingMode.Error:
                    case ProcessingMode.NoAction:
                    case ProcessingMode.Canceled:
                    case ProcessingMode.Skipped:
                        return false;
                    case ProcessingMode.Completed:
                        waitFlag = false;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Same polling as WaitAsyncMethod, but for the manifest worker: the loop also ends when
        /// the thread is no longer alive. If the worker has ended while the mode still reads
        /// Processing, the result is true. Dialog errors are not checked here.
        /// </summary>
        private bool WaitAsyncMethod(ref Thread worker)
        {
            bool waitFlag = true;
            while (waitFlag == true)
            {
                Thread.Sleep(100);
                Application.DoEvents();
                waitFlag = worker.IsAlive;

                // 無限ループを抜けるための条件チェック部分
                switch (ProcessingMode)
                {
                    case ProcessingMode.Processing:
                        // このスレッドで現在のキャンセルを実装する箇所ではないので何もしない。
                        break;
                    case ProcessingMode.Error:
                    case ProcessingMode.NoAction:
                    case ProcessingMode.Canceled:
                    case ProcessingMode.Skipped:
                        return false;
                    case ProcessingMode.Completed:
                        waitFlag = false;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Waits on the confirmation pane until one of the dialog's flags is set: cancel records
        /// Skipped and gives false, and proceed gives true.
        /// </summary>
        private bool WaitConfirmation()
        {
            while (true)
            {
                Thread.Sleep(100);
                Application.DoEvents();
                if (clickOnceDialog.IsCanceled == true)
                {
                    ProcessingMode = ProcessingMode.Skipped;
                    return false;
                }
                if (clickOnceDialog.IsProceeded == true)
                {
                    return true;
                }
            }
        }
    }
}
