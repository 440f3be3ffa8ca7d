/*
 * Reads and writes the application's settings under the current user's registry key
 * Consts.RegistryTop. These are the registration key K1, whether to create a desktop shortcut, and
 * whether to skip news checks. The constructor first moves values from the older key into the
 * newer key name, then loads the settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace kyuyo
{
	/// <summary>アプリケーション登録状態を扱う。</summary>
	internal class Registration
	{
		public string LicenseKey = "";
		private string CreateDesktopShortcut = "";
		public bool DontCheckNews = false;

		#region 登録状態の管理

		public Registration()
		{
			Move2010To2011();
			Load();

		}
		/// <summary>registrationを読み込む</summary>
		public void Load()
		{
			RegistryKey rk = Registry.CurrentUser.CreateSubKey(Consts.RegistryTop);
			LicenseKey = (string)rk.GetValue("K1", "");
			CreateDesktopShortcut = (string)rk.GetValue("CreateDesktopShortcut", "");
			// DontCheckNews is read as a string and is true only when it equals "True". Save
			// writes the bool, which the registry stores as the string "True" or "False".
			DontCheckNews = (string)rk.GetValue("DontCheckNews", "False") == "True";
			rk.Close();
		}

		/// <summary>registrationに保存する</summary>
		public void Save()
		{
			RegistryKey rk = Registry.CurrentUser.CreateSubKey(Consts.RegistryTop);
			rk.SetValue("CreateDesktopShortcut", CreateDesktopShortcut);
			rk.SetValue("DontCheckNews", DontCheckNews);
			rk.Close();
		}

		//バージョン2010以前の登録を2011バージョンへ移動する処理
		public void Move2010To2011()
		{
			// CreateSubKey creates the old key if it is missing, so on later runs the copy loop
			// finds no values and DeleteSubKeyTree removes the empty key just created.
			string key2010 = string.Format("SOFTWARE\\{0}\\{1}",
			Application.CompanyName, "給与マイスター Fullspec 2010");
			string key2011 = string.Format("SOFTWARE\\{0}\\{1}",
			Application.CompanyName, "給与マイスター");
			//2010バージョンのキー
			RegistryKey rk2010 = Registry.CurrentUser.CreateSubKey(key2010);
			//2011バージョンのキー
			RegistryKey rk2011 = Registry.CurrentUser.CreateSubKey(key2011);

			//2010バージョンの値
			string[] names = rk2010.GetValueNames();
			foreach (string name in names)
			{
				Console.WriteLine(name);
				//2010バージョンの値
				object val = rk2010.GetValue(name);
				//2011へ設定
				rk2011.SetValue(name, val);
			}
			rk2010.Close();
			rk2011.Close();
			//2010バージョンキー削除
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key2010);
		}

		#endregion

		#region 静的メソッド
		/// <summary>登録済みであるかを判定する。</summary>
		public static bool IsRegistered()
		{
			RegistryKey rk = Registry.CurrentUser.CreateSubKey(Consts.RegistryTop);
			string key = (string)rk.GetValue("K1", "");
			rk.Close();

			return IsValidRegistrationKey(key);
		}

		/// <summary>
		/// The code checks seven characters after the first two. They must parse as a long, be
		/// exactly seven characters long, be nonzero and be divisible by 789. For example, a digit
		/// string of all zeros fails the nonzero test.
		/// </summary>
		public static bool IsValidRegistrationKey(string s)
		{
			//先頭２文字は登録キー固有識別情報で、残りの文字から形式をチェックする。
			string kisoNumber = Util.SubString(s, 2, 7);
			long result;
			return long.TryParse(kisoNumber, out result) && kisoNumber.Length == 7 && result != 0 && (result % 789 == 0);
		}

		/// <summary>シリアル番号をregistryに保存する。</summary>
		public static void RegistrationSuccess(string s)
		{
			RegistryKey rk = Registry.CurrentUser.CreateSubKey(Consts.RegistryTop);
			rk.SetValue("K1", s);
			rk.Close();
		}

		/// <summary>デスクトップにショートカットを作成するか聞き、Registryに設定を保持する</summary>
		public bool IsCreateDesktopshortcut()
		{
			// An empty value means the user has not been asked yet. The answer is saved as "Y" or
			// "N", so the dialog appears only once.
			if (CreateDesktopShortcut == "")
			{
				if (Util.DialogYesNo("デスクトップにショートカットを作成しますか？") == DialogResult.Yes)
				{
					CreateDesktopShortcut = "Y";
				}
				else
				{
					CreateDesktopShortcut = "N";
				}
				Save();
			}
			return CreateDesktopShortcut == "Y";
		}
		#endregion
	}
}
