/*
 * Shared payroll constants, plus a few static values set once by the static constructor: the
 * screen working-area size, default bonus item labels, and a registry path built from the
 * application's company name.
 */
using System;
using System.Windows.Forms;

namespace kyuyo {
	class Consts {
		public const string DateFormat = "yyyy/MM/dd";
		/// <summary>
		/// SQL condition fragments that split employee rows by whether emp_zaishokukubun is 0.
		/// </summary>
		public const string ZaisekiCondition = "emp_zaishokukubun=0";
		public const string TaishokuCondition = "emp_zaishokukubun<>0";
		public const string forbiddenChars = "\\/:*?\"<>|";
		public const string ImportEmployeeSampleCSV = "EmployeeSample.csv";
		/// <summary>
		/// Nine digits, matching MONEY_MAX_LENGTH.
		/// </summary>
		public const long MONEY_MAX = 999999999;
		public const int MONEY_MAX_LENGTH = 9;
		public const int EMPCODE_MAX_LENGTH = 8;
		public const int KYUYO_KINTAI_COUNT = 9;
		public const int KYUYO_KAZEI_COUNT = 14;
		public const int KYUYO_HIKAZEI_COUNT = 4;
		public const int KYUYO_SIKYUU_COUNT = 18;
		public const int KYUYO_TATEKAE_COUNT = 5;
		public const int KYUYO_KOUJYO_COUNT = 9;
		public const int KYUYO_SYUUKEI_COUNT = 9;
		public const int KYUYO_TATEKAE_BEGIN = 3;
		public static int KAIGOHOKEN_DAI2GOU_HIHOKENSHA_AGE = 40;

		//新規採用社員は昭和20年1月1日生まれにする
		public static DateTime NewEmployeeBirthDate = new DateTime( 1945, 1, 1 );
		public static int PreviewWindowWidth;
		public static int PreviewWindowHeight;
		public static string[] shouyoSikyuuKoumokuDefault = new string[ KYUYO_SIKYUU_COUNT ];
		public static string[] shouyoKoujyoKoumokuDefault = new string[ KYUYO_SYUUKEI_COUNT ];
		public static int COMPANY_MAX = -1;

		/// <summary>
		/// Runs once before the class is first used, so the preview size reflects the primary
		/// screen at that moment. Every label slot starts empty, and only the leading slots get
		/// names.
		/// </summary>
		static Consts() {
			PreviewWindowWidth = Screen.PrimaryScreen.WorkingArea.Width;
			PreviewWindowHeight = Screen.PrimaryScreen.WorkingArea.Height;

			for ( int i = 0; i < shouyoSikyuuKoumokuDefault.Length; ++i ) shouyoSikyuuKoumokuDefault[i] = "";
			shouyoSikyuuKoumokuDefault[0] = "賞与";

			for ( int i = 0; i < shouyoKoujyoKoumokuDefault.Length; ++i ) shouyoKoujyoKoumokuDefault[i] = "";
			shouyoKoujyoKoumokuDefault[0] = "健康保険";
			shouyoKoujyoKoumokuDefault[1] = "厚生年金";
			shouyoKoujyoKoumokuDefault[2] = "雇用保険";
			shouyoKoujyoKoumokuDefault[3] = "所得税";
		}

		/// <summary>
		/// Rebuilt on every read from Application.CompanyName.
		/// </summary>
		public static string RegistryTop {
			get {
				return string.Format( @"SOFTWARE\{0}\{1}", Application.CompanyName, "給与マイスター" );
			}
		}
	}
}
