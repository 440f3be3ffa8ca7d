/*
 * Exercises a company's data file for one processing year through App's shared static state.
 * KyuyoFile.Create writes a new file for a company and year under App.DataDirectory. LoadMetaData
 * and GetCompanyNameFromPath read that file back without opening it. Opening a file through
 * TestApp.OpenNewFile fills App.Company, the monthly and bonus data and the item lists, and adds
 * the upgrade's columns. The tests also cover carrying a file over to the next year, refusing an
 * existing file or an out-of-range year, and automatic backup. Each test first calls TestApp.Start
 * or TestApp.OpenNewFile, because the assertions read App's statics.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace kyuyo.Tests
{
	public class KyuyoFileTests
	{
		[Fact]
		public void CreatedFileReadsBackItsCompanyAndYear()
		{
			TestApp.Start();
			string name = TestApp.NewCompanyName();
			// The expected path is the data directory plus name_year.kdb, so a new company name
			// per test keeps files from colliding; GetFullPath normalises file.Path before
			// comparing.
			KyuyoFile file = KyuyoFile.Create(name, 2024);

			Assert.Equal(Path.Combine(App.DataDirectory, name + "_2024.kdb"), Path.GetFullPath(file.Path));
			KyuyoFile meta = KyuyoFile.LoadMetaData(file.Path);
			Assert.Equal(name, meta.CompanyName);
			Assert.Equal(2024, meta.ProcessYear);
			Assert.Equal("", meta.Password);
			Assert.Equal(Properties.Settings.Default.CurrentDBVersion, meta.DBVersion);
			// The company name is recovered from the path alone, so the file name must keep the
			// name_year form for this to hold.
			Assert.Equal(name, KyuyoFile.GetCompanyNameFromPath(file.Path));
		}

		[Fact]
		public void OpeningLoadsTheCompanyMonthsBonusesAndItemsAndUpgradesTheFile()
		{
			// OpenNewFile both creates and opens the file, so App.Company and the month lists
			// below describe this file.
			KyuyoFile file = TestApp.OpenNewFile(2024);

			Assert.Equal(file.CompanyName, App.Company.cmp_name);
			Assert.Equal(2024, App.ProcessYear);
			Assert.Single(App.Company.departments);
			Assert.Equal(0L, ((DepartmentData)App.Company.departments[0]).dep_sno);
			Assert.Equal(12, App.GetKyuyoDataArray().Length);
			// 2024 is a leap year, so February's pay date falls on the 29th, the month's last day.
			Assert.Equal(new DateTime(2024, 2, 29), App.GetKyuyoData(2).kml_sikyuubi);
			Assert.Equal(4, App.GetShouyoDataArray().Length);
			Assert.Equal("賞与", App.GetShouyoData(1).sml_sikyuuname[0]);
			Assert.Equal("所得税", App.GetShouyoData(4).sml_koujyoname[3]);
			// The taxable item list has fourteen slots, with blank names for the unused ones; the
			// twelfth slot (index 11) is the taxable commuting allowance that the slip tests write
			// to.
			Assert.Equal(new[] { "基本給", "", "", "", "", "", "", "", "", "", "", "通勤手当（課）", "時間外手当", "不就労控除" },
				App.KyuyoKazeiKoumokuList.Select(k => k.name).ToArray());
			Assert.Equal("通勤手当（非）", App.KyuyoHikazeiKoumokuList[0].name);
			Assert.Equal(4, App.KyuyoHikazeiKoumokuList.Length);
			Assert.Equal("健康保険", App.KyuyoKoujyoKoumokuList[0].name);
			Assert.Equal(9, App.KyuyoKoujyoKoumokuList.Length);

			// The upgrade added its columns, with their defaults, and the view.
			Beta.DBInfo info = new Beta.DBInfo(App.DB.Connection);
			// Each pair is table then column; the column name is passed as the assertion message
			// so a failure names the missing column.
			foreach (string[] c in new[] {
				new[] { "tb_kyuyomeisai", "kms_over60" }, new[] { "tb_employee", "emp_bankcode" },
				new[] { "tb_nenmatsu", "nmt_kyojyukaishi" }, new[] { "tb_company", "cmp_kenkouhokenround" },
				new[] { "tb_employee", "emp_jyuumintyoushuu" }, new[] { "tb_nenmatsu", "nmt_seimei_shin" },
				new[] { "tb_shouyomeisai", "sms_zeiritsu2" } })
			{
				Assert.True(info.IsColumnExist(c[0], c[1]), c[1]);
			}
			// The negative case shows IsColumnExist does not answer true for any name.
			Assert.False(info.IsColumnExist("tb_company", "cmp_nothing"));
			Assert.Equal(3, App.Company.cmp_kenkouhokenround);
			// The view can be counted and holds no rows, since no slips exist yet.
			Assert.Equal(0L, App.DB.Count("v_kyuyomeisai"));
			Assert.Equal("13", App.DB.GetOne("select val_value from tb_value where val_name='todouhuken'"));
			// A new file computes with the table rates that 基礎設定 shows ticked.
			Assert.Equal(new object[] { "1", "1" }, new[] { "shahoritsu_auto", "koyouritsu_auto" }
				.Select(k => App.DB.GetOne("select val_value from tb_value where val_name=?", k)));
		}

		[Fact]
		public void CarryOverKeepsEmployeesInServiceAndResetsTheYear()
		{
			KyuyoFile file = TestApp.OpenNewFile(2023);
			// Only the employee with zaishokukubun 0 is expected in next year's list; the one with
			// 1 is dropped.
			EmployeeData stay = NewEmployee("00000001", 0);
			EmployeeData left = NewEmployee("00000002", 1);
			App.DB.Execute("update tb_kyuyo set kml_registered=1 where kml_month=5");
			App.DB.Execute("update tb_employee set emp_zennenyuukyuu=3.5 where emp_sno=?", stay.sno);

			KyuyoFile next = file.JinendoKurikoshi();

			Assert.Equal(2024, next.ProcessYear);
			Assert.Equal(file.Path.Replace("_2023.kdb", "_2024.kdb"), next.Path);
			// JinendoKurikoshi only writes the new file; App still reflects the old one until
			// SwitchKyuyoFile opens the new path.
			App.SwitchKyuyoFile(next.Path);
			Assert.Equal(2024, App.ProcessYear);
			Assert.Equal(new[] { stay.sno }, App.EmpList.Select(e => e.sno).ToArray());
			// May was registered in 2023, and the carried-over year starts with it unregistered.
			Assert.False(App.GetKyuyoData(5).kml_registered);
			Assert.Equal(new DateTime(2024, 2, 29), App.GetKyuyoData(2).kml_sikyuubi);

			// The year before stays as it was.
			App.SwitchKyuyoFile(file.Path);
			// Both employees remain in the 2023 file, so carrying over does not drop anyone from
			// the source.
			Assert.Equal(2, App.EmpList.Length);
			// Refused with the name of the file that exists, whichever company's file is open.
			TestApp.OpenNewFile(2024);
			Assert.Equal("ファイル " + Path.GetFileName(next.Path) + " はすでに存在します。",
				Assert.Throws<Exception>(() => file.JinendoKurikoshi()).Message);
		}

		[Fact]
		public void CreateRefusesAnExistingFileAndAYearOutOfRange()
		{
			TestApp.Start();
			string name = TestApp.NewCompanyName();
			KyuyoFile.Create(name, 2024);
			// A second Create for the same name and year fails, and the message begins with the
			// copy-failure text.
			Exception twice = Assert.Throws<Exception>(() => KyuyoFile.Create(name, 2024));
			Assert.StartsWith("ファイルをコピーできません", twice.Message);
			Assert.Throws<Exception>(() => KyuyoFile.Create(name, 1988));
			Assert.Throws<Exception>(() => KyuyoFile.Create(name, 2090));
			// The rejected year leaves no file behind.
			Assert.False(File.Exists(Path.Combine(App.DataDirectory, name + "_1988.kdb")));
		}

		[Fact]
		public void AutoBackupCopiesTheFileToTheBackupFolder()
		{
			KyuyoFile file = TestApp.OpenNewFile(2024);
			Backup.AutoBackup(file.Path);
			// Backup copies keep the data file's name with a further extension appended, hence the
			// name plus ".*" pattern.
			string[] copies = Directory.GetFiles(Backup.BackupDirectoryPath, Path.GetFileName(file.Path) + ".*");
			Assert.NotEmpty(copies);
			// The copy is a readable data file that carries the same metadata.
			Assert.Equal(file.CompanyName, KyuyoFile.LoadMetaData(copies[0]).CompanyName);
		}

		static EmployeeData NewEmployee(string code, long zaishokukubun)
		{
			EmployeeData e = new EmployeeData();
			e.code = code;
			e.lname = "山田";
			e.fname = code;
			e.zaishokukubun = zaishokukubun;
			// Insert returns the new row's sno, which is assigned before AddEmployee so App's list
			// and later queries by sno refer to the same employee.
			e.sno = e.Insert();
			App.AddEmployee(e);
			return e;
		}
	}
}
