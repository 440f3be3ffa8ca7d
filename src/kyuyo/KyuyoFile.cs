/*
 * Handles one company-year payroll database file as a whole. It reads the file's stored company
 * name, year, password and schema version, builds a new year's file from init.kdb filled with
 * defaults, and carries a year's file over to the next year. Create and JinendoKurikoshi both work
 * on a fresh copy inside one SQLite transaction and delete that copy on any failure. Each method
 * opens its own DB on the path instead of using App.DB.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;

namespace kyuyo
{
	public class KyuyoFile
	{
		public string Path { get; set; }   // C:\data\hogehoge_1920.kdb
		public long ProcessYear { get; set; }
		public string CompanyName { get; set; }  // 同一テーブルから取得してるだけなので、ここに保持する必要はない
		public string Password { get; set; }
		public int DBVersion { get; set; }
		
		public KyuyoFile(string path_, long processYear, string companyName) {
			this.Path = path_;
			this.ProcessYear = processYear;
			this.CompanyName = companyName;
		}
		

		/// <summary>
		/// Opens the file, reads one value per query, then closes it, also when a read fails.
		/// tb_company is expected to hold one row.
		/// </summary>
		public static KyuyoFile LoadMetaData(string path_) {
			using (DB db = new DB(path_)) {
				String companyName = (string)db.GetOne("select cmp_name from tb_company");
				long processYear = Util.ParseLong(db.GetOne("select val_value from tb_value where val_name='process_year'"));
				KyuyoFile kyuyoFile = new KyuyoFile(path_, processYear, companyName);
				kyuyoFile.Password = DB.ToString(db.GetOne("select val_value from tb_value where val_name='password'"));

				object dbVersion = db.GetOne("select val_value from tb_value where val_name='db_version'");
				// If there is no db_version row, the version is 1; a stored value must be integer text
				// for int.Parse.
				kyuyoFile.DBVersion = dbVersion == null ? 1 : int.Parse(DB.ToString(dbVersion));

				db.Close();
				return kyuyoFile;
			}
		}

		
		/// <summary>
		/// A year outside 1989 to 2089 inclusive is rejected before any file is touched.
		/// </summary>
		public static KyuyoFile Create(string companyName, long processYear) {
			if (1989 <= processYear && processYear <= 2089) {
				string cfile = App.DataDirectory + "/" + App.MakeKyuyoFileName(companyName, processYear);
				try {
					// Copying without overwrite fails if the target already exists, so an existing
					// file for the same company and year is never replaced; any copy error is
					// reported with the target path.
					System.IO.File.Copy(App.RuntimePath + "/init.kdb", cfile);
				}
				catch (Exception) {
					throw new Exception("ファイルをコピーできません：\n" + cfile);
				}

				KyuyoFile kyuyoFile = new KyuyoFile(cfile, processYear, companyName);

				DB db = null;
				try {
					db = new DB(cfile);
					using (SQLiteTransaction trans = db.Begin()) {

						// The template may already hold data, so every table is emptied first,
						// inside the transaction.
						db.Execute("delete from tb_company");
						db.Execute("delete from tb_department");
						db.Execute("delete from tb_employee");
						db.Execute("delete from tb_huyoushinzoku");
						db.Execute("delete from tb_kyuyo");
						db.Execute("delete from tb_kyuyodefault");
						db.Execute("delete from tb_kyuyokintaikoumoku");
						db.Execute("delete from tb_kyuyokoujyokoumoku");
						db.Execute("delete from tb_kyuyomeisai");
						db.Execute("delete from tb_kyuyoshiharaikoumoku");
						db.Execute("delete from tb_modify");
						db.Execute("delete from tb_nenmatsu");
						db.Execute("delete from tb_rouhoshinkokusho");
						db.Execute("delete from tb_shouyo");
						db.Execute("delete from tb_shouyomeisai");
						db.Execute("delete from tb_soukatsuhyou");
						db.Execute("delete from tb_value");

						db.Execute("insert into tb_company (cmp_name, cmp_kt_h_h, cmp_kt_h_s, cmp_kt_k_h, cmp_kt_k_s, cmp_kt_kekkin, cmp_kt_hushuurou) values (?,?,?,?,?,?,?)",
						   	companyName,Calc.HOUTEI_KT_H_H,Calc.HOUTEI_KT_H_S,Calc.HOUTEI_KT_K_H,Calc.HOUTEI_KT_K_S,8.0,1.0);
						db.Execute("insert into tb_department (dep_sno,dep_name,dep_parentsno) values (0, '', -1);");

						// Adds one unregistered, unprotected row per month, with the pay date on
						// the month's last day; for example, 2016 month 2 gives 2016/02/29.
						for (int month = 0; month < 12; month++) {
							db.Execute("insert into tb_kyuyo (kml_month, kml_registered, kml_protected, kml_sikyuubi ) values ( ?, ?, ?, ? ) ",
								month + 1,
								0,
								0,
								String.Format("{0}/{1:D2}/{2:D2}",processYear, month + 1, DateTime.DaysInMonth((int)processYear, month + 1))
								);
						}

						// These nine attendance items, in this order, are the rows
						// KyuyoKintaiKoumoku later lists and renames.
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "出勤日数"); 
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "出勤時数");
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "欠勤"); 
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "不就労");
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "平日普通");
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "平日深夜");
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "休日普通");
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "休日深夜");
						db.Execute("insert into tb_kyuyokintaikoumoku (ktk_name) values (?)", "時間外"); 

						// Adds four named deduction items plus five blank ones, nine in all, the
						// same count as the sml_koujyoname columns.
						db.Execute("insert into tb_kyuyokoujyokoumoku (kkk_name) values (?)", "健康保険");
						db.Execute("insert into tb_kyuyokoujyokoumoku (kkk_name) values (?)", "厚生年金");
						db.Execute("insert into tb_kyuyokoujyokoumoku (kkk_name) values (?)", "雇用保険"); 
						db.Execute("insert into tb_kyuyokoujyokoumoku (kkk_name) values (?)", "所得税");
						for (int i = 0; i < 5; i++) {
							db.Execute("insert into tb_kyuyokoujyokoumoku (kkk_name) values (?)", "");
						}
						// Adds eighteen payment rows (one named, ten blank, four named, three
						// blank), matching the eighteen sml_sikyuuname columns.
						db.Execute("insert into tb_kyuyoshiharaikoumoku (ksk_name, ksk_koyou) values (?, ?)", "基本給", 1);
						for (int i = 0; i < 10; i++) {
							db.Execute("insert into tb_kyuyoshiharaikoumoku (ksk_name, ksk_koyou) values (?, ?)", "", 1);
						}
						db.Execute("insert into tb_kyuyoshiharaikoumoku (ksk_name, ksk_koyou) values (?, ?)", "通勤手当（課）", 1);
                        db.Execute("insert into tb_kyuyoshiharaikoumoku (ksk_name, ksk_koyou) values (?, ?)", "時間外手当", 1);
                        db.Execute("insert into tb_kyuyoshiharaikoumoku (ksk_name, ksk_koyou) values (?, ?)", "不就労控除", 1);
                        db.Execute("insert into tb_kyuyoshiharaikoumoku (ksk_name, ksk_koyou) values (?, ?)", "通勤手当（非）", 1);
                        for (int i = 0; i < 3; i++) {
                            db.Execute("insert into tb_kyuyoshiharaikoumoku (ksk_name, ksk_koyou) values (?, ?)", "", 1);
						}

						db.Execute("insert into tb_rouhoshinkokusho (rhs_sno, rhs_registered) values (1, 0)");

						// Adds four bonus rows, sml_kaisuu 1 to 4, each with pay date 0001/01/01
						// and target month 1. Each row takes the first payment name and the first
						// four deduction names from Consts; every other name is empty.
						for (int i = 0; i < 4; i++) {
							db.Execute(@"
insert into tb_shouyo (
	sml_kaisuu,
	sml_registered,
	sml_protected,
	sml_sikyuubi,
	sml_taishoukyuuyogetsu,
	sml_sikyuuname1,
	sml_sikyuuname2,
	sml_sikyuuname3,
	sml_sikyuuname4,
	sml_sikyuuname5,
	sml_sikyuuname6,
	sml_sikyuuname7,
	sml_sikyuuname8,
	sml_sikyuuname9,
	sml_sikyuuname10,
	sml_sikyuuname11,
	sml_sikyuuname12,
	sml_sikyuuname13,
	sml_sikyuuname14,
	sml_sikyuuname15,
	sml_sikyuuname16,
	sml_sikyuuname17,
	sml_sikyuuname18,
	sml_koujyoname1,
	sml_koujyoname2,
	sml_koujyoname3,
	sml_koujyoname4,
	sml_koujyoname5,
	sml_koujyoname6,
	sml_koujyoname7,
	sml_koujyoname8,
	sml_koujyoname9
) values (
	?,
	?,
	?,
	?,
    1,
    ?,
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    '',
    ?,
    ?,
    ?,
    ?,
    '',
    '',
    '',
    '',
    ''
)", i + 1, 0, 0, "0001/01/01", Consts.shouyoSikyuuKoumokuDefault[0], Consts.shouyoKoujyoKoumokuDefault[0],
 Consts.shouyoKoujyoKoumokuDefault[1], Consts.shouyoKoujyoKoumokuDefault[2], Consts.shouyoKoujyoKoumokuDefault[3]);
						}

						// LoadMetaData and JinendoKurikoshi read these tb_value rows back;
						// db_version is set from the current setting; the insurance rates start
						// automatic, as 基礎設定 shows them.
						SystemData.Insert(db, "original_company_name", companyName);
						SystemData.Insert(db, "process_year", processYear);
						SystemData.Insert(db, "password", "");
						SystemData.Insert(db, "kyuyo_last_used_month", DateTime.Now.Month);
						SystemData.Insert(db, "sys_version", "2009060101");
						SystemData.Insert(db, "koyou_ritsu", kyuyo.Properties.Settings.Default.DefaultKoyouRitsu);
						SystemData.Insert(db, "db_version", kyuyo.Properties.Settings.Default.CurrentDBVersion);
						SystemData.Insert(db, "shahoritsu_auto", 1);
						SystemData.Insert(db, "koyouritsu_auto", 1);

						trans.Commit();
					}
					

					db.Close();
				}
				catch (Exception e) {
					// Closes the database before deleting the copy and logs the error. The caller
					// gets a generic error instead of the original one.
					if( db != null ) db.Close();
					System.IO.File.Delete(kyuyoFile.Path);
					App.DumpException(e.Message, e);
					throw new Exception( "データベース初期化エラー");
				}

				return kyuyoFile;
			}
			else {
				throw new Exception("CreateFile.Nendo invalid value = [" + processYear.ToString() + "]");
			}
		}
		

		public KyuyoFile JinendoKurikoshi() {
			// Example: C:\data\hogehoge_1920.kdb becomes C:\data\hogehoge_1921.kdb. If the path
			// lacks _{year}.kdb, newPath equals Path, the existence check succeeds and the method
			// throws.
			string newPath = Path.Replace(String.Format("_{0}.kdb",ProcessYear), String.Format("_{0}.kdb", ProcessYear + 1) );
			if (System.IO.File.Exists(newPath)) {
				throw new Exception("ファイル " + System.IO.Path.GetFileName(newPath) + " はすでに存在します。");
			}
			try {
				System.IO.File.Copy(Path, newPath);
				using (DB db = new DB(newPath))
				using (SQLiteTransaction trans = db.Begin()) {
					SystemData.Update(db, "process_year", ProcessYear + 1);

					// Employees for whom IsZaishoku holds get emp_zennenyuukyuu from month 12's
					// remaining value; all other employees are deleted.
					EmployeeData[] emps = EmployeeData.Load(db, "1");
					foreach (EmployeeData emp in emps) {
						if (emp.IsZaishoku()) {
							// 次年度繰越
							emp.LoadYuukyuuShutokuNisuu(db);
							double yuukyuuNokori = emp.GetLastKyuyoMeisaiYuukyuuNokori(12);
							db.Execute("update tb_employee set emp_zennenyuukyuu=? where emp_sno=?", yuukyuuNokori, emp.sno);
						}
						else {
							// 在職でない場合は削除
							EmployeeData.Delete(emp.sno, db);
						}
					}
					
					// 給与
					for (int i = 0; i < 12; i++) {
						UpdateSQLBuilder builderKyuyo = new UpdateSQLBuilder("tb_kyuyo");
						builderKyuyo.Add("kml_registered", 0);
						// Each month becomes unregistered, with its pay date on the month's last
						// day in the new year.
						DateTime dt = (new DateTime((int)ProcessYear+1, i + 1, DateTime.DaysInMonth((int)ProcessYear+1, i + 1)));
						builderKyuyo.Add("kml_sikyuubi", dt.ToString("yyyy/MM/dd"));
						builderKyuyo.SetWhere("kml_month=?", i + 1);
						db.Execute(builderKyuyo);
					}
					// 明細も消す
					db.Execute("delete from tb_kyuyomeisai");
					
					// 修正
					UpdateSQLBuilder builderModify = new UpdateSQLBuilder("tb_modify");
					// Builds one update that zeroes eight columns for each index 1 to 16;
					// SetWhere("1") applies it to every row.
					for (int i = 0; i < 16; i++) {
						builderModify.Add(String.Format("mod_kazeisum{0}", i + 1), 0);
						builderModify.Add(String.Format("mod_hikazeisum{0}", i + 1), 0);
						builderModify.Add(String.Format("mod_shaho{0}", i + 1), 0);
						builderModify.Add(String.Format("mod_gensen{0}", i + 1), 0);
						builderModify.Add(String.Format("mod_shainkubun{0}", i + 1), 0);
						builderModify.Add(String.Format("mod_koyouhoken{0}", i + 1), 0);
						builderModify.Add(String.Format("mod_huyoushinzoku{0}", i + 1), 0);
						builderModify.Add(String.Format("mod_shukkin{0}", i + 1), 0);

					}
					builderModify.SetWhere("1");
					db.Execute(builderModify);

					// 年末調整
					db.Execute(@"
    update tb_nenmatsu set
        nmt_seimei=0,
        nmt_kojinnenkin=0,
        nmt_jisin=0,
        nmt_tyoukisongai=0,
        nmt_kenkuhoken=0,
        nmt_kokuminnenkin=0,
        nmt_sonota=0,
        nmt_shoukibo=0,
        nmt_haiguushashotoku=0,
        nmt_jyuutakukariire=0,
        nmt_zensousikyuu=0,
        nmt_zenshahokoujyo=0,
        nmt_zenshotokuzei=0,
        nmt_zennenresult=nmt_yokunenresult,
        nmt_result=0,
        nmt_yokunenresult=0,
        nmt_result=0
    ");

					// 労災

					db.Execute("delete from tb_rouhoshinkokusho");
					db.Execute("insert into tb_rouhoshinkokusho (rhs_sno, rhs_registered) values (1, 0)");

					// 賞与
					db.Execute("update tb_shouyo set sml_registered=0, sml_protected=0, sml_sikyuubi='0001/01/01'");
					// The bonus rows keep their item names; only their status and date were reset,
					// and their detail rows are removed.
					db.Execute("delete from tb_shouyomeisai");

					// 総括表
					db.Execute("delete from tb_soukatsuhyou");

					trans.Commit();

                    db.Close();
				}

				// The new file's values are read back, so ProcessYear is the incremented value.
				return LoadMetaData(newPath);
			}
			catch (Exception e) {
				// On any failure the new copy is deleted and the exception is rethrown; the source
				// file is only read.
				System.IO.File.Delete(newPath);
				throw e;
			}

		}

		/// <summary>
		/// Returns the text before the first underscore, so abc_2014.kdb gives abc; a name with no
		/// underscore gives an empty string.
		/// </summary>
		public static string GetCompanyNameFromPath(string path) {
			string[] parts = System.IO.Path.GetFileName(path).Split('_');
			if (parts.Length > 1) {
				return parts[0];
			}
			return "";
		}

	}
}
