/*
 * Application core for the payroll program, held as a static class. Init must run once first: it
 * fixes the executable, runtime and shared data folders, opens the log, picks the edition and
 * company limit, and sets the processing year. Start then checks registration and loops on the
 * file picker, backs up the chosen payroll file and opens it through SwitchKyuyoFile. Opening a
 * file loads its settings, upgrades its schema and caches company, employee, salary and bonus data
 * in static fields that the rest of the program reads. The logging helpers write to debug output
 * and to the log file opened by InitLog.
 */
using System;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace kyuyo
{
	//======================================================================================
	class App
	{
		/// <summary>
		/// Null until InitLog succeeds; every log method checks it, so logging before Init or after
		/// a failed open only reaches debug output.
		/// </summary>
		private static StreamWriter	logger;
		/// <summary>
		/// Replaced by SwitchKyuyoFile and ReopenDBFile; the open database that all loaders and
		/// UpdateDBToLatestVersion work against.
		/// </summary>
		private static DB			s_db;
		private static CompanyData	s_companyData;

		static KyuyoShiharaiKoumoku[]	s_kyuyoKazeiKoumoku;		// 給与支払項目の課税用。インデックスは、KMK_SNO - 1。
		static KyuyoShiharaiKoumoku[]	s_kyuyoHikazeiKoumoku;		// 給与支払項目の非課税用。インデックスは、KMK_SNO - 1。
		static KyuyoKoujyoKoumoku[]		s_kyuyoKoujyoKoumoku;		// 給与控除項目用。インデックスは、KMK_SNO - 1。
		static KyuyoKintaiKoumoku[]		s_kyuyoKintaiKoumoku;		// 給与勤怠項目用。インデックスは、KMK_SNO - 1。
		public static long ProcessYear;							// 処理年度。実行開始時には今年(2008年の今日の日付なら2008という値)とする。
		static string s_exeDirectory;
		static string s_runtimePath;
		static string s_dataDirectory;
		public static SystemData systemData;
		public static Registration Registration;
		public static MainForm	MainForm;
		public static ApplicationEdition Edition;
		static long _GlobalEmployeeSno;
		public static ApplicationMode Mode;
		/// <summary>
		/// One entry per month, read and written at index month - 1, so month 1 is element 0.
		/// </summary>
		static KyuyoData[] _KyuyoData;
		/// <summary>
		/// Indexed by payment count minus one, as in GetShouyoData.
		/// </summary>
		static ShouyoData[] _ShouyoData;

		// 静的な初期化は避けてInit()で行なうことにする。
		static EmployeeData[] s_EmpList = new EmployeeData[0];

		// ------------------プロパティ---------------------
		public static DB DB { get { return s_db; } set { s_db = value; } }
		public static EmployeeData[] EmpList { get { return s_EmpList; } }
		public static CompanyData Company { get { return s_companyData; } }
		public static KyuyoShiharaiKoumoku[] KyuyoKazeiKoumokuList { get { return s_kyuyoKazeiKoumoku; } }
		public static KyuyoShiharaiKoumoku[] KyuyoHikazeiKoumokuList { get { return s_kyuyoHikazeiKoumoku; } }
		public static KyuyoKoujyoKoumoku[] KyuyoKoujyoKoumokuList { get { return s_kyuyoKoujyoKoumoku; } }
		public static KyuyoKintaiKoumoku[] KyuyoKintaiKoumokuList { get { return s_kyuyoKintaiKoumoku; } }
		public static string RuntimePath { get { return s_runtimePath; } }
		public static string DataDirectory { get { return s_dataDirectory; } }
		public static string ApplicationDataDirectory { get; set; }
		public static string CustomFormatDirectory		// 自分専用フォーマット格納先
		{
			get {
				// Rebuilt from ApplicationDataDirectory on every read, and the folder is created
				// if absent, so callers always get an existing directory.
				string custom_format_dir = ApplicationDataDirectory + "/CustonFormat";
				Util.EnsureDirectory(custom_format_dir);
				return custom_format_dir;
			}
		}
		public static string FormatFilePath				// 給与明細書フォーマット、給与支払報告書（本人用）
		{
			get {
				string custom_format_dir = CustomFormatDirectory;
				Util.EnsureDirectory(custom_format_dir);		// 事業所情報画面を使わずにEDIT_SYSTEMしようとした際の対応。
				// With the custom flag set, both format properties return the same user-chosen
				// file; otherwise this one falls back to format.xls in the runtime folder.
				if (systemData.use_custom_format)
				{
					return custom_format_dir + "/" + systemData.custom_format_filename;
				}
				else
				{
					return RuntimePath + "/format.xls";
				}
			}
		}
		public static string FormatFilePath2				// 給与支払報告書（セット）
		{
			get {
				string custom_format_dir = CustomFormatDirectory;
				Util.EnsureDirectory(custom_format_dir);
				if (systemData.use_custom_format)
				{
					return custom_format_dir + "/" + systemData.custom_format_filename;
				}
				else
				{
					// Unlike FormatFilePath, the default here is the set form, format2.xls in the
					// runtime folder.
					return RuntimePath + "/format2.xls";
				}
			}
		}
		public static long GlobalEmployeeSno { get { return _GlobalEmployeeSno; } set { _GlobalEmployeeSno = value; } }

		public static string GetFileSystemPath(System.Environment.SpecialFolder folder)
		{
			// helper which provides a consistent path for all files saved in userland,
			// ensures the directory COMPANYNAME\PRODUCTNAME has been created 
			// and provides the folder location as a return value

			string path = string.Format(
				"{0}/{1}/{2}",
				System.Environment.GetFolderPath(folder),
				Application.CompanyName,
				"給与マイスター"
			);

			// The lock on the Application type object makes the exists-check and the create run
			// one caller at a time within this process.
			lock(typeof(Application))
			{
				if (!System.IO.Directory.Exists(path))
				{
					System.IO.Directory.CreateDirectory(path);
				}
			}

			return path;
		}

		/// <summary>
		/// Placed under the executable's working directory, not under the shared data folder.
		/// </summary>
		public static string BackupDirectory { get { return s_exeDirectory + "/backup"; } }
		public static string ProcessYearGengou	{ get { return Util.WarekiGengou((int)ProcessYear); } }
		public static long ProcessYearWareki	{ get { return Util.WarekiYear((int)ProcessYear); } }
		public static string CurrentKyuyoFilePath { get; set; }

		/// <summary>
		/// Throws so the class is used only through its static members.
		/// </summary>
		private App() { throw new Exception("Appクラスのインスタンスは作成できません。"); }

		//-------------------------------------------------
		static void InitLog()
		{
			try
			{
				string log_path = ApplicationDataDirectory + "/kyuyo.log";
				// Opens with append false, so each run overwrites the previous log, and writes it
				// in code page 932.
				logger = new StreamWriter(log_path, false, Encoding.GetEncoding(932));
				if (logger == null)
				{
					Util.MsgBox("ログファイルを開けませんでした。\n" + log_path);
				}
				App.LogDebug("App.InitLog");
			}
			catch
			{
			}
		}

		//------------------------------------------
		public static void InitRegistration()
		{
			Registration = new Registration();
		}

		// !!! 必ず1回呼ぶこと！！！
		public static void Init()
		{
			// The working directory at startup is taken as the executable folder, so the runtime
			// and backup paths follow wherever the process was started.
			string currentDir = Directory.GetCurrentDirectory();
			s_exeDirectory = currentDir;
			s_runtimePath = currentDir + "/runtime";
			s_dataDirectory = GetFileSystemPath(Environment.SpecialFolder.CommonApplicationData) + "/Data";
			// Must be set before InitLog, which builds the log path from it.
			ApplicationDataDirectory = GetFileSystemPath(Environment.SpecialFolder.CommonApplicationData);

			InitLog();
			PrintLoadedAssemblies();

			// 会社の情報を取得してメインウィンドウにタイトルを表示する。
			// メインウィンドウを作成するのはここではなくMainのMain()。
			systemData = new SystemData();		// initializing at Main, cannot get revision number
			ApplicationTitle = new AboutBox().AssemblyTitle;
			// Edition comes from the assembly title: "Professional" allows unlimited companies,
			// "Light" one, and any other title five.
			if (ApplicationTitle.IndexOf("Professional") >= 0)
			{
				Edition = ApplicationEdition.Professional;
				Consts.COMPANY_MAX = int.MaxValue;
			}
			else
			if (ApplicationTitle.IndexOf("Light") >= 0)
			{
				Edition = ApplicationEdition.Light;
				Consts.COMPANY_MAX = 1;
			}
			else
			{
				Edition = ApplicationEdition.Fullspec;
				Consts.COMPANY_MAX = 5;
			}
			LogDebug("Edition = " + Edition.ToString());

			// 任意に限度を設定できるようにしている。
			Microsoft.Win32.RegistryKey mykey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Consts.RegistryTop);
			// A registry value CompanyMax above zero overrides the edition limit; the default -1
			// leaves it alone. For example, CompanyMax 3 on the Light edition allows three
			// companies.
			object r = mykey.GetValue("CompanyMax", -1);
			int max = (int)r;
			mykey.Close();
			if (max > 0)
			{
				Consts.COMPANY_MAX = max;
			}

			// 処理年度 = 今年
			ProcessYear = DateTime.Now.Year;
			s_companyData = new CompanyData();
		}

		//-----------------------------------------
		public static void Start()
		{
			// ここで登録状況チェックして行なうように変更するなら顧客管理フォームをここで表示するよう変更する。
			CustomerRegistrationCheck();

			using (FileManageForm ffm = new FileManageForm())
			{
				for ( ; ; )
				{
					// Any result other than OK or Cancel shows the picker again.
					DialogResult ret = ffm.ShowDialog();
					if (ret == DialogResult.Cancel)		// 旧コードがこういう手続きだった。誇りある手続き。
					{
						// Cancel leaves through this exception instead of returning, so callers never
						// go on without a file.
						throw new ImmediateExitException();
					}
					if (ret == DialogResult.OK)
					{
						break;
					}
				}

				// The backup runs before SwitchKyuyoFile, whose load step alters the schema of the
				// file it opens.
				Backup.AutoBackup(ffm.SelectedFilePath);

				// 本当ならこんなことまでやってしまうようにしたい。
				SwitchKyuyoFile(ffm.SelectedFilePath);
			}
		}

		public static void PrintLoadedAssemblies()
		{
			App.LogInfo("読み込まれたアセンブリ：");
			foreach (System.Reflection.Assembly assm
					in System.AppDomain.CurrentDomain.GetAssemblies())
			{
				App.LogInfo(assm.Location);
			}
		}

		public static void CustomerRegistrationCheck()
		{
			// Registered users run in Normal mode. Otherwise the registration form decides, and
			// closing it without registering gives Trial mode.
			bool isRegistered = Registration.IsRegistered();
			if (isRegistered)
			{
				Mode = ApplicationMode.Normal;
			}
			else
			{
				// ★登録画面を出す。
				using (RegistrationForm form = new RegistrationForm())
				{
					DialogResult ret = form.ShowDialog();
					if (form.IsRegistered)
					{
						Mode = ApplicationMode.Normal;
					}
					else
					{
						Mode = ApplicationMode.Trial;
					}
				}
			}
		}


		//----------------------------------------------------------
		public static void Exit()
		{
			// Saves the settings, including the file name stored by SwitchKyuyoFile. The last used
			// month is written to the open database before the log closes, so DB must still be
			// open here.
			kyuyo.Properties.Settings.Default.Save();
			if (Registration != null)
			{
				Registration.Save();
			}
			SystemData.Update(DB, "kyuyo_last_used_month", LastUsedMonth);
			if (logger != null)
			{
				logger.Close();
			}
		}


		//----------------------------------------------------------
		public static int LastUsedMonth
		{
			get { return systemData.kyuyo_last_used_month; }
			set 
			{
				// Bounded to the range 1 to 12 through Util.Clamp, and only kept in memory until
				// Exit writes it.
				systemData.kyuyo_last_used_month = (int)Util.Clamp(1, value, 12);
			}
		}



		//------------------------------
		public static string ApplicationTitle = "";

		//------------------------------
		public enum ApplicationEdition
		{
			Light = 0, Fullspec = 1, Professional = 2
		}
		public enum ApplicationMode
		{
			Normal = 0, Trial = 1
		}

		//------------------------------
		public static bool SwitchKyuyoFile(string filePath)
		{
			// ファイルがあることを確認
			if (File.Exists(filePath))
			{
				// The previous database is closed only once the new file is known to exist; when
				// the file is missing, the old database stays open and false is returned.
				if (s_db != null)
				{
					s_db.Close();
				}
				s_db = new DB(filePath);
				CurrentKyuyoFilePath = filePath;
				
				// Runs after s_db and CurrentKyuyoFilePath are set, because every loader reads
				// from DB.
				LoadResidentData();

				// 別OSのことを考え、直接パスは扱わず、ファイル名のみを記録する。(2008.4.20-2353)
				string nameOnly = Path.GetFileName(filePath);
				// Only the name is kept; GetPreviousFilePath and the other helpers rebuild full
				// paths from DataDirectory.
				kyuyo.Properties.Settings.Default.light = nameOnly;

				return true;
			}
			else
			{
				Util.MsgBox("給与ファイル\n" + filePath + "\nが見つかりません。");
				return false;
			}
		}
		public static void TemporaryCloseDBFile()
		{
			// Meant to pair with ReopenDBFile; until then DB holds a closed connection.
			s_db.Close();
		}
		public static void ReopenDBFile()
		{
			// Creates a fresh DB object on the same path but does not reload the cached data.
			s_db = new DB(CurrentKyuyoFilePath);
		}

		//------------------------------
		public static EmployeeData GetEmployee(long sno)
		{
			// Linear search by sno; returns null when no employee matches.
			foreach (EmployeeData d in s_EmpList)
			{
				if (d.sno == sno)
					return d;
			}
			return null;
		}

		//------------------------------
		public static void AddEmployee(EmployeeData d)
		{
			Assert(d != null, "AddEmployee");
			if (d == null)
			return;
			// Builds a new array one longer, adds the employee and sorts it by code. The field
			// then points at the new array, so arrays already handed out through EmpList keep
			// their old contents.
			EmployeeData[] newEmpList = new EmployeeData[EmpList.Length + 1];
			Array.Copy(EmpList, newEmpList, EmpList.Length);
			newEmpList[newEmpList.Length - 1] = d;
			Array.Sort(newEmpList, new EmployeeComparator(EmployeeComparator.EmployeeComparatorKey.Code));
			s_EmpList = newEmpList;
		}
		public static void RemoveEmployee(long emp_sno)
		{
			// The new array is exactly one shorter, so emp_sno must match exactly one entry in
			// EmpList.
			EmployeeData[] newEmpList = new EmployeeData[EmpList.Length - 1];
			int n = 0;
			for (int i = 0; i < EmpList.Length; ++i)
			{
				if (EmpList[i].sno != emp_sno)
				{
					newEmpList[n] = EmpList[i];
					n++;
				}
			}

			// UI用の名前リストが残っているとまずいため消しておく。EmpListも再構築したし。
			if (NenmatsuPrintForm.SelectEmployeeForm != null) NenmatsuPrintForm.SelectEmployeeForm.Dispose();
			NenmatsuPrintForm.SelectEmployeeForm = null;

			s_EmpList = newEmpList;
		}
		//------------------------------
		// 他の場所で作った社員データをリストに反映する時に使う関数。
		public static void ReloadEmployeeData(long emp_sno)
		{
			// Replaces the matching entry in place in the current array, so holders of EmpList see
			// the change. When no entry matches, the list is left as it was.
			EmployeeData data = EmployeeData.FindBySno(emp_sno);
			for (int i = 0; i < EmpList.Length; ++i)
			{
				if (EmpList[i].sno == emp_sno)
				{
					EmpList[i] = data;
					break;
				}
			}
		}

		//------------------------------
		public static void SortEmployeeList()
		{
			// Sorts the current array in place by code with culture-aware String.Compare, unlike
			// AddEmployee, which builds a new sorted array.
			Array.Sort<EmployeeData>(EmpList, delegate(EmployeeData x, EmployeeData y)  
            {return String.Compare(x.code, y.code);} );
		}

		//------------------------------
		public static void ReloadAllEmployeeData()
		{
			s_EmpList = EmployeeData.LoadAll();
		}

		/// <summary>
		/// Set by UpdateDBToLatestVersion the first time the update2011 key is added to a file.
		/// </summary>
		public static bool Is2011FirstRun	= false;		// 2011年復興増税
		public static bool IsTrialDurationFinished = false;

		public static void LogTrace(string msg)
		{
			try
			{
				// Trace output goes to both debug output and the file, and only while SaveLog is
				// on.
				if (Properties.Settings.Default.SaveLog)
				{
					System.Diagnostics.Debug.WriteLine("TRACE | " + msg);
					if (logger != null)
					{
						logger.WriteLine("TRACE | " + msg);
						logger.Flush();
					}
				}
			}
			catch
			{
			}
		}
		public static void LogTrace(string fmt, params object[] args)
		{
			LogTrace(String.Format(fmt, args));
		}

		public static void LogDebug(string msg)
		{
			try
			{
				// Debug output is always written; the file gets the line only while SaveLog is on.
				System.Diagnostics.Debug.WriteLine("DEBUG | " + msg);
				if (Properties.Settings.Default.SaveLog)
				{
					if (logger != null)
					{
						logger.WriteLine("DEBUG | " + msg);
						logger.Flush();
					}
				}
			}
			catch
			{
			}
		}
		public static void LogDebug(string fmt, params object[] args)
		{
			// This formatting overload also needs the LogDebug setting, which the plain-string
			// overload ignores.
			if (Properties.Settings.Default.LogDebug)
			{
				LogDebug(String.Format(fmt, args));
			}
		}
		public static void LogInfo(string msg)
		{
			// Writes without a flush and without a level prefix, and when the log is not open it
			// skips debug output too.
			if (logger != null)
			{
				logger.WriteLine(msg);
				System.Diagnostics.Debug.WriteLine(msg);
			}
		}
		public static void LogError(string msg)
		{
			// Errors ignore SaveLog and are flushed at once.
			System.Diagnostics.Debug.WriteLine("ERROR | " + msg);
			if (logger != null)
			{
				logger.WriteLine("ERROR | " + msg);
				logger.Flush();
			}
		}
		public static void LogError(string fmt, params object[] args)
		{
			LogError(String.Format(fmt, args));
		}

		public static void DumpException(string brief, Exception ex)
		{
			// ここでやってしまうのはまずいかもしれないが。。。
			MessageBox.Show(brief, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			LogError("例外発生：" + brief + "\n" + ex.ToString());
			if (ex is System.IO.FileNotFoundException)
			{
				System.IO.FileNotFoundException ex2 = (System.IO.FileNotFoundException)ex;
				LogError("ファイル名＝" + ex2.FileName);
			}
		}

		//----------------------------------------
		public static void Assert(bool b)
		{
			Assert(b, "");
		}
		public static void Assert(bool b, string msg)
		{
			// Failing asserts only show a message and log it; execution goes on.
			if (!b)
			{
				Util.MsgBox("アサート失敗！\n" + msg);
				LogError("アサート失敗！\n" + msg);
			}
		}

		//----------------------------------------
		private static void LoadResidentData()
		{
			// 給与データファイルごとの設定情報の取得
			systemData.Load(DB);
			// Settings must be loaded first, because UpdateDBToLatestVersion seeds the insurance
			// rates from systemData.
			systemData.Print();

			// データベースファイルを最新バージョンに対応させる（テーブルの列の追加とか）
			UpdateDBToLatestVersion(DB);

			ProcessYear = systemData.process_year;
			// The loaders run after the upgrade, so the columns it adds exist when they read.
			LoadCompanyData();
			LoadKyuyoData();
			LoadShouyoData();
			ReloadAllEmployeeData();
			LoadKyuyoMeisaiKoumoku();
		}
		public static	void LoadKyuyoMeisaiKoumoku()
		{
			s_kyuyoKazeiKoumoku = KyuyoShiharaiKoumoku.LoadAll(true);
			// Expected counts per file are 14 taxable and 4 non-taxable payment items, 9 deduction
			// items and 9 attendance items.
			Assert(s_kyuyoKazeiKoumoku.Length == 14, "LoadKyuyoMeisaiKoumoku1");
			s_kyuyoHikazeiKoumoku = KyuyoShiharaiKoumoku.LoadAll(false);
			Assert(s_kyuyoHikazeiKoumoku.Length == 4, "LoadKyuyoMeisaiKoumoku2");
			s_kyuyoKoujyoKoumoku = KyuyoKoujyoKoumoku.LoadAll();
			Assert(s_kyuyoKoujyoKoumoku.Length == 9, "LoadKyuyoMeisaiKoumoku3");
			s_kyuyoKintaiKoumoku = KyuyoKintaiKoumoku.LoadAll();
			Assert(s_kyuyoKintaiKoumoku.Length == 9, "LoadKyuyoMeisaiKoumoku4");
		}

		public static void LoadCompanyData()
		{
			// Each payroll file holds its company at sno 1.
			s_companyData.LoadBySno(1);
		}
		//------------------------------
		// companyNameは旧コードでは他の給与システムから持ってきていたがやるべきでない(2008.4.14)
		//  → .kdb（給与データファイル）ファイル名の最初の部分ということにした。
		public static string MakeKyuyoFileName(string companyName, long processYear)
		{
			// For example, "ABC" and 2020 give "ABC_2020.kdb".
			return companyName + "_" + processYear.ToString() + ".kdb";
		}
		public static string GetKyuyoFileName(long processYear)
		{
			return MakeKyuyoFileName(systemData.original_company_name, processYear);
		}
		public static string GetPreviousFilePath()
		{
			// With ProcessYear 2020 this is the DataDirectory file named for 2019.
			return DataDirectory + "/" + GetKyuyoFileName(ProcessYear - 1);
		}

		public static void SetStatusLabel(string text)
		{
			if (MainForm != null)
			{
				MainForm.SetStatusLabel(text);
			}
		}

		public static KyuyoData GetKyuyoData(int month)
		{
			// Month runs from 1 to 12, so month 1 reads element 0.
			return _KyuyoData[month - 1];
		}
		public static KyuyoData[] GetKyuyoDataArray()
		{
			return _KyuyoData;
		}
		static private void LoadKyuyoData()
		{
			_KyuyoData = KyuyoData.LoadAll();
		}
		static private void LoadShouyoData()
		{
			_ShouyoData = ShouyoData.LoadAllKaisuu();
		}
		public static void SetKyuyoData(int month, KyuyoData d)
		{
			_KyuyoData[month - 1] = d;
		}

		public static ShouyoData[] GetShouyoDataArray()
		{
			return _ShouyoData;
		}
		public static ShouyoData GetShouyoData(int kaisuu)
		{
			return _ShouyoData[kaisuu - 1];
		}
		//------------------------------

		private static void UpdateDBToLatestVersion(DB db)
		{
			// Each key is added only when missing, so values already in the file are kept and the
			// current settings only fill in new ones.
			SystemData.InsertIfNotFound(db, "use_custom_format", 0);
			SystemData.InsertIfNotFound(db, "custom_format_filename", "");
			SystemData.InsertIfNotFound(db, "gensen_senribangou", "");
			SystemData.InsertIfNotFound(db, "gensen_nouhu", 0);
			SystemData.InsertIfNotFound(db, "shahoritsu_auto", 0);			// 社会保険
			SystemData.InsertIfNotFound(db, "koyouritsu_auto", 0);			// 雇用保険
			SystemData.InsertIfNotFound(db, "todouhuken", "13");
			SystemData.InsertIfNotFound(db, "koyou_jigyou", 1);
			SystemData.InsertIfNotFound(db, "jikangai_over45", 1.25);	// 時間外月45時間超えの割増率
			SystemData.InsertIfNotFound(db, "jikangai_over60", 1.5);	// 時間外月60時間超えの割増率
			SystemData.InsertIfNotFound(db, "kenpo_ritsu1", systemData.kenpo_ritsu1);	// 健康保険料率
			SystemData.InsertIfNotFound(db, "kenpo_ritsu2", systemData.kenpo_ritsu2);	// 健康保険料率
			SystemData.InsertIfNotFound(db, "kousei_ritsu", systemData.kousei_ritsu);
			SystemData.InsertIfNotFound(db, "kyuyo_timing", 1);				// 0:当月給与(社保など) 1:前月給与→2008.4.30遅かったので初日に

			Beta.DBInfo dbi = new Beta.DBInfo(db.Connection);
			// Each check tests one column and, when it is absent, adds the whole group that
			// follows, so a file is upgraded one group at a time and a second run changes nothing.
			if (!dbi.IsColumnExist("tb_kyuyomeisai", "kms_over60")) {
				db.Execute("alter table tb_kyuyomeisai add column kms_over60 text default '0:0'");
			}

			DataTable tbl = db.Connection.GetSchema("VIEWS");
			bool isFound = false;
			foreach (DataRow vi in tbl.Rows)
			{
				// View names are compared in lower case, so a view differing only in case counts
				// as present.
				if (vi["TABLE_NAME"].ToString().ToLower() == "v_kyuyomeisai") isFound = true;
			}
			if (!isFound)
			{
				db.Execute("CREATE VIEW v_kyuyomeisai AS SELECT emp_code, emp_lname || ' ' || emp_fname AS name, kms_month || '月' AS month ,tb_kyuyomeisai.* FROM tb_kyuyomeisai LEFT JOIN tb_employee ON kms_empsno = emp_sno order by kms_month asc, emp_code asc");
			}

			if (systemData.process_year >= 2011) {
				// InsertIfNotFound reports true only when it added the key, so the flag is set
				// once per file, on the first load with a year of 2011 or later.
				bool inserted = SystemData.InsertIfNotFound(db, "update2011", 1);
				if (inserted) {
					Is2011FirstRun = true;
				}
			}

			if (!dbi.IsColumnExist("tb_employee", "emp_bankcode")) {
				db.Execute("alter table tb_employee add emp_bankcode text default ''");
				db.Execute("alter table tb_employee add emp_bankbranchcode text default ''");
				db.Execute("alter table tb_employee add emp_banknamekana text default ''");
				db.Execute("alter table tb_employee add emp_bankbranchnamekana text default ''");
				db.Execute("alter table tb_employee add emp_bankaccountcode text default ''");
				db.Execute("alter table tb_employee add emp_bankaccounttype int default 1");
			}
			if (!dbi.IsColumnExist("tb_nenmatsu", "nmt_kyojyukaishi")) {
				db.Execute("alter table tb_nenmatsu add nmt_kyojyukaishi TEXT DEFAULT '0001/01/01'");
			}
			if (!dbi.IsColumnExist("tb_company", "cmp_kenkouhokenround")) {
				db.Execute("alter table tb_company add cmp_kenkouhokenround integer default 3");
				db.Execute("alter table tb_company add cmp_kouseinenkinround integer default 3");
				db.Execute("alter table tb_company add cmp_jikyuuround integer default 0");
			}
			if (!dbi.IsColumnExist("tb_employee", "emp_jyuumintyoushuu")) {
				db.Execute("alter table tb_employee add emp_jyuumintyoushuu int default 1");
			}
			if (!dbi.IsColumnExist("tb_nenmatsu", "nmt_seimei_shin")) {
				db.Execute("alter table tb_nenmatsu add nmt_seimei_shin integer not null default 0");
				db.Execute("alter table tb_nenmatsu add nmt_kojinnenkin_shin integer not null default 0");
				db.Execute("alter table tb_nenmatsu add nmt_kaigo_iryou integer not null default 0");
			}
			if (!dbi.IsColumnExist("tb_shouyomeisai", "sms_zeiritsu2")) {
				db.Execute("alter table tb_shouyomeisai add sms_zeiritsu2 single not null default 0");
				// The new column starts as a copy of sms_zeiritsu so that existing rows keep their
				// rate.
				db.Execute("update tb_shouyomeisai set sms_zeiritsu2 = sms_zeiritsu");
			}
			DateTime d = new DateTime(2000, 1, 1);
			// Build time is the base day in code plus Version.Build days and Revision times two
			// seconds; Build 100 and Revision 1800 give the base plus 100 days and 3600 seconds.
			d = d.AddDays(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build);
			d = d.AddSeconds(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision * 2);
			string s = d.ToString();
			// "replace into" overwrites these rows on every load, so the file records the build,
			// OS and runtime that last opened it.
			db.Execute("replace into tb_value (val_name, val_value) values ('build_time', ?)", s);
			db.Execute("replace into tb_value (val_name, val_value) values ('os_name', ?)", System.Environment.OSVersion.ToString());
			db.Execute("replace into tb_value (val_name, val_value) values ('runtime_dotnet_version', ?)", System.Runtime.InteropServices.RuntimeEnvironment.GetSystemVersion());
		}

	}
}
