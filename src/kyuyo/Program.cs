/*
 * Starts the program. A mutex named after the product lets only one instance run. Static text-box
 * options and registration are then set, and data files are moved and initialized before the main
 * form opens. An ImmediateExitException during startup ends Main before any form is shown. The
 * mutex stays held for the program's life until CloseMutex releases it.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace kyuyo
{
	static class Program
	{
		private static Mutex _mutex;

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		private static void Main()
		{
			//アプリケーションの多重起動をチェック
			//Mutexの作成
			//MutexにApplication.ProductNameという名前をつける
			_mutex = new Mutex(false, Application.ProductName);
			// WaitOne with a zero timeout returns at once; false means another process already
			// holds this mutex, so this instance exits.
			if(!(_mutex.WaitOne(0, false))) {
				string msg =  String.Format("すでに{0}が起動しています。",Application.ProductName);
				MessageBox.Show(msg,
					Application.ProductName,
					MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			//TextBoxのアクティブ色をクラス変数に入れる
			KyuyoTextbox.ActiveColor = Properties.Settings.Default.TextBoxActiveColor;
			// These static text-box settings are assigned before MainForm creates its controls.
			Beta.MyTextBox.ActiveColor = Properties.Settings.Default.TextBoxActiveColor;
			Beta.MyTextBox.NextOnEnter = true;
			Beta.IntegerTextBox.AllowUnitChars = true;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			App.InitRegistration();
			SplashScreen();
			//アプリケーションの巻き戻しに備えて、TryCatchで囲む
			try{
				MoveDataFiles();
				App.Init();
				//デスクトップにショートカットをコピー
				if(App.Registration.IsCreateDesktopshortcut()){
					Beta.WindowsUtil.CheckForShortcut("Example Software",string.Empty,string.Empty);
				}
				App.Start();
				//2012/02/25 Calcの初期化を追加
				Calc.Init();
			}
			catch(ImmediateExitException){
				return;
			}
			Test.TestAll();
			Beta.NhUtil.TestAll();

			MainForm form = App.MainForm = new MainForm();
			Application.Run(form);
			// Runs only after Application.Run returns, that is, once the main form has closed.
			App.Exit();
		}
		/// <summary>
		/// ミューテックスを解放する
		/// </summary>
		public static void CloseMutex()
		{
			// ReleaseMutex throws unless the calling thread owns the mutex, so this must run on
			// the thread that acquired it in Main.
			_mutex.ReleaseMutex();
			_mutex.Close();
		}
		/// <summary>
		/// スプラッシュスクリーン
		/// </summary>
		private static void SplashScreen()
		{
			bool showSplash = false;

			string[] args = System.Environment.GetCommandLineArgs();
			foreach(string s in args){
				if(s.ToLower() == "-nosplash" || s.ToLower() == "/nosplash"){
					showSplash = false;
				}
			}
			if (showSplash) {
				SplashForm sf = new SplashForm();
				sf.ShowDialog();
			}
		}
		/// <summary>
		/// データベースファイルをDataフォルダに移動する
		/// </summary>
		private static void MoveDataFiles()
		{
			var appdir = App.GetFileSystemPath(Environment.SpecialFolder.CommonApplicationData);
			var datadir = appdir + "/Data";
			if(!System.IO.Directory.Exists(datadir)){
				System.IO.Directory.CreateDirectory(datadir);
			}
			// Searches only the top level of appdir. File.Move throws when the target name already
			// exists in Data; such files are silently left where they are.
			var src = System.IO.Directory.GetFiles(appdir,"*.kdb");
			foreach(var fn in src){
				try {
					//移動
					System.IO.File.Move(fn,datadir + "/" + System.IO.Path.GetFileName(fn));
				}
				catch{
				}
			}
		}
	}
}
