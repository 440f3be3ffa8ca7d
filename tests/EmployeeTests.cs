/*
 * Exercises the employee window and the CSV import and export of employees, checking both
 * App.EmpList in memory and the rows in the file. The local NewEmployee pads the code with
 * EmployeeData.FormatCode, inserts the row and adds the employee to the list. CSV files are
 * written and read in Shift_JIS. Row builds one 36-field record that varies only in code, family
 * name and sex, so a test can make one field invalid. Call reaches non-public methods of the forms
 * by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static kyuyo.Tests.TestApp;

namespace kyuyo.Tests
{
	public class EmployeeTests
	{
		static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

		[Fact]
		public void EmployeeEnteredThroughTheFormIsSavedAndReloadsWithTheSameValues()
		{
			TestApp.OpenNewFile(2024);
			DepartmentData dep = new DepartmentData(-1, "営業部", 0);
			dep.Insert();
			App.Company.departments.Add(dep);
			// kkk_sno 5 is deduction index 4. After the lists are reloaded, the default grid's
			// last row shows it as 住民税（控除）, and its value is saved into kdefault[4].
			App.DB.Execute("update tb_kyuyokoujyokoumoku set kkk_name='住民税' where kkk_sno=5");
			App.LoadKyuyoMeisaiKoumoku();
			NewEmployee("3", "佐藤");
			NewEmployee("12", "鈴木");

			// Auto numbering is a saved setting, so it is set back to false in finally.
			Properties.Settings.Default.EmployeeCodeAutoNumbering = true;
			try
			{
				using (EmployeeForm f = new EmployeeForm())
				{
					f.Show();
					f.Init();
					// 次のコードは数値で最大の12の次（文字列順の最大"3"の次ではない）
					Assert.Equal("13", Find<TextBox>(f, "txtCode").Text);

					Find<TextBox>(f, "txtLname").Text = "山田";
					Find<TextBox>(f, "txtFname").Text = "花子";
					Find<TextBox>(f, "txtLkana").Text = "ヤマダ";
					Find<KyuyoComboBox>(f, "cmbDepartment").SelectByTag(dep.dep_sno);
					Find<ComboBox>(f, "cmbSex").SelectedIndex = 1;
					// 生年月日がなければ登録しない
					Assert.Equal(1, ClosingMessageBoxes(() => Find<Button>(f, "btnSave").PerformClick()));
					// The refused save leaves only the two employees added above.
					Assert.Equal(2, App.EmpList.Length);
					Find<DateControl>(f, "dateBirth").SetDateTime(new DateTime(1985, 6, 30));
					Find<DateControl>(f, "dateEnter").SetDateTime(new DateTime(2024, 4, 1));
					Find<TextBox>(f, "txtPostno").Text = "100-0001";
					Find<TextBox>(f, "txtAddress1").Text = "東京都千代田区千代田";
					Find<ComboBox>(f, "cmbGetsugaku").SelectedIndex = 1;
					Find<ComboBox>(f, "cmbKubun").SelectedIndex = 2;
					Find<KyuyoTextbox>(f, "txtHyoujyun").LongValue = 300000;
					Find<CheckBox>(f, "chkKenkouhoken").Checked = false;
					Find<TextBox>(f, "txtZennenYuukyuu").Text = "2.5";
					Find<KyuyoTextbox>(f, "txtKtKS").LongValue = 1500;
					DataGridView grid = Find<DataGridView>(f, "gridDefault");
					Assert.Equal(new[] { "基本給", "通勤手当（課）", "時間外手当", "不就労控除", "通勤手当（非）", "住民税（控除）" },
						grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
					// Grid rows feed different arrays: row 0 goes to Kihonkyuu, row 4 to the
					// non-taxable item sdefault[14], and row 5 to the deduction kdefault[4].
					grid.Rows[0].Cells[1].Value = "250000";
					grid.Rows[4].Cells[1].Value = "12000";
					grid.Rows[5].Cells[1].Value = "8000";
					Find<Button>(f, "btnSave").PerformClick();

					Assert.Equal(3, App.EmpList.Length);
					// GlobalEmployeeSno now points at the employee just saved, and FindBySno reads
					// that employee back from the file.
					EmployeeData ed = EmployeeData.FindBySno(App.GlobalEmployeeSno);
					// The code is stored right-aligned in eight characters, here six spaces and
					// then 13.
					Assert.Equal("      13", ed.code);
					Assert.Equal("山田　花子", ed.FullName);
					Assert.Equal("ヤマダ", ed.lkana);
					Assert.Equal(dep.dep_sno, ed.deptsno);
					Assert.Equal(1, ed.sex);
					Assert.Equal(new DateTime(1985, 6, 30), ed.birthdate);
					Assert.Equal(new DateTime(2024, 4, 1), ed.enterdate);
					// No leaving date was entered, so quitdate is DateTime's default value.
					Assert.Equal(new DateTime(), ed.quitdate);
					Assert.Equal("100-0001", ed.postno);
					Assert.Equal("東京都千代田区千代田", ed.address1);
					Assert.True(ed.Otsuran);
					Assert.Equal(ShainKubun.Yakuin, ed.kubun);
					Assert.Equal(300000, ed.hyoujyunhoushugetsugaku);
					Assert.False(ed.kenkouhoken);
					Assert.True(ed.koyouhihokensha);
					Assert.True(ed.nenmatsutaishou);
					Assert.Equal(2.5, ed.zennenyuukyuu);
					Assert.Equal(1500, ed.kt_k_s);
					Assert.Equal(250000, ed.Kihonkyuu);
					Assert.Equal(12000, ed.sdefault[14]);
					Assert.Equal(8000, ed.kdefault[4]);

					// 変更して登録すると同じ社員が更新される
					Find<TextBox>(f, "txtFname").Text = "春子";
					Find<KyuyoComboBox>(f, "cmbDepartment").SelectByTag(0L);
					Find<Button>(f, "btnSave").PerformClick();
					// The count stays at 3 and GetEmployee returns the new name, so saving an
					// existing employee updates both the row and App.EmpList instead of adding
					// one.
					Assert.Equal(3, App.EmpList.Length);
					EmployeeData ed2 = EmployeeData.FindBySno(ed.sno);
					Assert.Equal("春子", ed2.fname);
					Assert.Equal(0, ed2.deptsno);
					Assert.Equal(250000, ed2.Kihonkyuu);
					Assert.Equal("春子", App.GetEmployee(ed.sno).fname);
				}
			}
			finally
			{
				Properties.Settings.Default.EmployeeCodeAutoNumbering = false;
			}
		}

		[Fact]
		public void DeletingRemovesTheEmployeeFromTheListAndTheFile()
		{
			TestApp.OpenNewFile(2024);
			EmployeeData a = NewEmployee("1", "佐藤");
			EmployeeData b = NewEmployee("2", "鈴木");

			using (EmployeeForm f = new EmployeeForm())
			{
				f.Show();
				f.Init();
				// ShowDataBySno makes the first employee the current one, which DeleteEmployee
				// then removes.
				f.ShowDataBySno(a.sno);
				Assert.Equal(a.sno, App.GlobalEmployeeSno);
				Call(f, "DeleteEmployee");
			}

			Assert.Equal(new[] { b.sno }, App.EmpList.Select(e => e.sno).ToArray());
			Assert.Equal(0, App.GlobalEmployeeSno);
			// For each table keyed by the employee's sno, the deleted employee has no rows left
			// and the other still has rows. So deletion removes one employee's rows only.
			foreach (string sql in new[] {
				"select count(*) from tb_employee where emp_sno=?", "select count(*) from tb_kyuyodefault where kdf_empsno=?",
				"select count(*) from tb_huyoushinzoku where hsz_empsno=?", "select count(*) from tb_nenmatsu where nmt_empsno=?",
				"select count(*) from tb_modify where mod_empsno=?" })
			{
				Assert.Equal(0L, (long)App.DB.GetOne(sql, a.sno));
				Assert.NotEqual(0L, (long)App.DB.GetOne(sql, b.sno));
			}
		}

		[Fact]
		public void ExportWritesEveryEmployee()
		{
			TestApp.OpenNewFile(2024);
			NewEmployee("1", "佐藤");
			EmployeeData b = NewEmployee("2", "鈴木");
			// These changes are made on the object only. Export still writes them, so it reads the
			// same object that App.EmpList holds.
			b.zaishokukubun = 1;
			b.address1 = "東京都千代田区1-1,\"本館\"";
			string path = Path.GetTempFileName();

			Assert.True(new ImportEmployee().Export(path));

			// The file is read back twice: as raw lines, and through PrepareImport, which has to
			// parse the quoted fields.
			string[] lines = File.ReadAllLines(path, Sjis);
			ImportEmployee ie = new ImportEmployee();
			ie.PrepareImport(path);
			File.Delete(path);
			Assert.Equal(3, lines.Length);
			Assert.StartsWith("#社員コード,姓,名,", lines[0]);
			Assert.StartsWith("\"       1\",\"佐藤\",\"1\",", lines[1]);
			Assert.StartsWith("\"       2\",\"鈴木\",\"2\",", lines[2]);
			Assert.Contains(",退職,", lines[2]);
			Assert.Equal(36, lines[1].Split(',').Length);
			// A comma or a quote in a field reads back as it was.
			Assert.Equal("", ie.ErrorString);
			Assert.Equal(b.address1, ((EmployeeData)ie.ImportEmpList[1]).address1);
		}

		[Fact]
		public void ACsvWithTwoEmployeesImportsAndKeepsExistingOnesWhenNotOverwriting()
		{
			TestApp.OpenNewFile(2024);
			NewEmployee("1", "既存");
			string path = WriteCsv(
				Row("1", "山田", "男"),
				Row("2", "田中", "女"));

			using (ImportEmployeeForm f = new ImportEmployeeForm())
			{
				f.Show();
				// LoadFile checks the rows and writes a summary. Code 1 already exists, so one of
				// the two rows counts as already registered.
				Call(f, "LoadFile", path);
				Assert.StartsWith("2人の社員を取り込めます（うち登録済みの社員コード 1人）。", Find<TextBox>(f, "txtResult").Text);
				// With overwriting off, the existing employee with code 1 is kept and only code 2
				// is added.
				Find<CheckBox>(f, "chkOverwrite").Checked = false;
				Find<Button>(f, "btnImport").PerformClick();
				Assert.Equal(DialogResult.OK, f.DialogResult);
			}
			File.Delete(path);

			Assert.Equal(new[] { "既存", "田中" }, App.EmpList.Select(e => e.lname).ToArray());
			EmployeeData ed = EmployeeData.FindByCode("       2");
			// The given name 花子 comes from the Row template, and 女 is stored as sex 1.
			Assert.Equal("花子", ed.fname);
			Assert.Equal(1, ed.sex);
			Assert.Equal(new DateTime(1980, 5, 10), ed.birthdate);
			Assert.Equal(280000, ed.Kihonkyuu);
			Assert.True(ed.kenkouhoken);
			Assert.Equal(ShainKubun.JyoujiKoyouRoudousha, ed.kubun);
			Assert.Equal(9, ed.huyouShinzokuData.Length);
		}

		[Fact]
		public void PrepareImportReportsABadRowAndKeepsTheOthers()
		{
			TestApp.OpenNewFile(2024);
			string path = WriteCsv(
				Row("1", "山田", "男"),
				Row("2", "田中", "不明"),
				Row("", "木村", "男"));

			ImportEmployee ie = new ImportEmployee();
			ie.PrepareImport(path);
			File.Delete(path);

			Assert.Equal("3行13カラム（M3）に無効な値があります。\n4行1カラム（A4）に無効な値があります。\n", ie.ErrorString);
			Assert.Single(ie.ImportEmpList);
		}

		static string Row(string code, string lname, string sex)
		{
			// Field 13 is the sex. The fixed fields hold the birth date, the 280,000 basic pay and
			// the 常用労働者 kind that the import test checks.
			return code + "," + lname + ",花子,ヤマダ,ハナコ,,100-0001,東京都千代田区,,03-0000-0000,,1980/05/10," + sex +
				",在職,2010/04/01,0001/01/01,甲,月給,280000,○,280000,常用労働者,○,0,0,0,0,0,0,10,○,でない,でない,×,×,×";
		}

		static string WriteCsv(params string[] rows)
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "#社員コード,姓,名\r\n" + string.Join("\r\n", rows) + "\r\n", Sjis);
			return path;
		}

		static EmployeeData NewEmployee(string code, string lname)
		{
			EmployeeData e = new EmployeeData();
			e.code = EmployeeData.FormatCode(code);
			e.lname = lname;
			e.fname = code;
			e.sno = e.Insert();
			App.AddEmployee(e);
			return e;
		}

		static void Call(object o, string method, params object[] args)
		{
			// Only non-public instance methods of the runtime type or its bases are found. An
			// exception thrown by the method arrives wrapped in TargetInvocationException.
			o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}
	}
}
