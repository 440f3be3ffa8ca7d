/*
 * Stand-in for System.Deployment (the ClickOnce runtime): Mono ships an empty assembly of that name.
 * Only the members the program calls. This is never a ClickOnce deployment: IsNetworkDeployed is
 * false and CurrentDeployment throws, as the real one does outside a deployment.
 */
using System.ComponentModel;

namespace System.Deployment.Application
{
	public enum DeploymentProgressState { DownloadingDeploymentInformation, DownloadingApplicationInformation, DownloadingApplicationFiles }

	public class InvalidDeploymentException : SystemException
	{
		public InvalidDeploymentException(string message) : base(message) { }
	}

	public class DeploymentProgressChangedEventArgs : ProgressChangedEventArgs
	{
		public DeploymentProgressChangedEventArgs(int progressPercentage, object userState) : base(progressPercentage, userState) { }
		public DeploymentProgressState State { get; set; }
		public long BytesCompleted { get; set; }
		public long BytesTotal { get; set; }
		public string Group { get; set; }
	}

	public class DownloadFileGroupCompletedEventArgs : AsyncCompletedEventArgs
	{
		public DownloadFileGroupCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
	}

	public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
	{
		public CheckForUpdateCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
		public bool UpdateAvailable { get; set; }
		public Version AvailableVersion { get; set; }
		public bool IsUpdateRequired { get; set; }
		public Version MinimumRequiredVersion { get; set; }
		public long UpdateSizeBytes { get; set; }
	}

	public delegate void DeploymentProgressChangedEventHandler(object sender, DeploymentProgressChangedEventArgs e);
	public delegate void DownloadFileGroupCompletedEventHandler(object sender, DownloadFileGroupCompletedEventArgs e);
	public delegate void CheckForUpdateCompletedEventHandler(object sender, CheckForUpdateCompletedEventArgs e);

	public sealed class ApplicationDeployment
	{
		ApplicationDeployment() { }

		public static bool IsNetworkDeployed { get { return false; } }

		public static ApplicationDeployment CurrentDeployment
		{
			get { throw new InvalidDeploymentException("アプリケーションはネットワーク展開されていません。"); }
		}

		public event DeploymentProgressChangedEventHandler CheckForUpdateProgressChanged;
		public event CheckForUpdateCompletedEventHandler CheckForUpdateCompleted;
		public event DeploymentProgressChangedEventHandler DownloadFileGroupProgressChanged;
		public event DownloadFileGroupCompletedEventHandler DownloadFileGroupCompleted;
		public event DeploymentProgressChangedEventHandler UpdateProgressChanged;
		public event AsyncCompletedEventHandler UpdateCompleted;

		public Uri ActivationUri { get; private set; }
		public Version CurrentVersion { get; private set; }
		public string DataDirectory { get; private set; }
		public bool IsFirstRun { get; private set; }
		public DateTime TimeOfLastUpdateCheck { get; private set; }
		public string UpdatedApplicationFullName { get; private set; }
		public Version UpdatedVersion { get; private set; }
		public Uri UpdateLocation { get; private set; }

		/// <summary>
		/// In this stub these methods do nothing or return false, and no event is ever raised,
		/// whereas the real ones check for, download or apply updates and raise these events. Here
		/// no instance can exist, since the constructor is private and CurrentDeployment throws.
		/// </summary>
		public bool IsFileGroupDownloaded(string groupName) { return false; }
		public void DownloadFileGroupAsync(string groupName) { }
		public void DownloadFileGroupAsyncCancel(string groupName) { }
		public void CheckForUpdateAsync() { }
		public void CheckForUpdateAsyncCancel() { }
		public void UpdateAsync() { }
		public void UpdateAsyncCancel() { }
	}
}
