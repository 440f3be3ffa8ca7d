using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static kyuyo.Tests.TestApp;

namespace kyuyo.Tests
{
	/// <summary>
	/// The year-end adjustment: NenmatsuForm2, its prints (NenmatsuPrintForm), the summary sheet
	/// (SoukatsuForm) and the statutory summary. Files are for 2024, refunds and collections in
	/// December unless a test says otherwise.
	/// </summary>
	public class NenmatsuTests
	{
		/// <summary>
		/// An employee subject to the adjustment with twelve monthly slips of the given pay, social
		/// insurance and income tax, entered as the slips and the yearly data the program keeps.
		/// </summary>
		static EmployeeData AddEmployee(string code, string lname, long pay, long shaho, long tax, bool taishou = true)
		{
			EmployeeData emp = new EmployeeData();
			emp.code = EmployeeData.FormatCode(code);
			emp.lname = lname;
			emp.fname = "太郎";
			emp.lkana = "ネンチョウ";
			emp.fkana = "タロウ";
			emp.address1 = "東京都杉並区方南1-1";
			emp.address2 = "";
			emp.postno = "168-0062";
			emp.birthdate = new DateTime(1980, 5, 1);
			emp.enterdate = new DateTime(2010, 4, 1);
			emp.nenmatsutaishou = taishou;
			emp.sno = emp.Insert();
			App.AddEmployee(emp);

			emp.LoadModifyData();
			for (int month = 1; month <= 12 && pay != 0; month++)
			{
				KyuyoMeisaiData k = new KyuyoMeisaiData();
				k.kms_month = month;
				k.kms_empsno = emp.sno;
				k.kms_sikyuu[0] = pay.ToString();
				k.kms_koujyo[0] = shaho.ToString();
				k.kms_koujyo[3] = tax.ToString();
				k.kms_syuukei[0] = k.KazeiHikazeiSum.ToString();
				k.kms_syuukei[1] = k.KoujyoSum.ToString();
				k.Syuukei();
				k.Insert();
				emp.modifyData.SetKazeiSum(month - 1, k.KazeiSum);
				emp.modifyData.SetShaho(month - 1, k.ShahoKei);
				emp.modifyData.SetGensen(month - 1, k.Shotokuzei);
			}
			emp.modifyData.Save();
			return emp;
		}

		/// <summary>
		/// A new file with A (300,000 a month, 45,000 insurance, 6,000 tax) and B (200,000, 30,000,
		/// 2,000). In NenmatsuForm2, A declares 100,000 new life insurance, 30,000 earthquake
		/// insurance and 10,000 national pension; B declares nothing. Both are saved.
		/// </summary>
		static NenmatsuForm2 OpenTwoEmployees(out EmployeeData a, out EmployeeData b)
		{
			TestApp.OpenNewFile(2024);
			a = AddEmployee("1", "年調", 300000, 45000, 6000);
			b = AddEmployee("2", "不足", 200000, 30000, 2000);

			NenmatsuForm2 form = new NenmatsuForm2();
			form.Show();
			DataGridView list = Find<DataGridView>(form, "dgvEmployee");
			DataGridView koujyo = Find<DataGridView>(form, "dgvKoujyo");
			Button save = Find<Button>(form, "btnSave");
			koujyo[1, 0].Value = "100000";
			koujyo[1, 5].Value = "30000";
			koujyo[1, 8].Value = "10000";
			save.PerformClick();
			list.CurrentCell = list[0, 1];
			save.PerformClick();
			return form;
		}

		// A: pay 3,600,000, after the employment income deduction 3,600,000 x 0.8 - 540,000 =
		// 2,340,000; deductions 540,000 + 10,000 + 40,000 (life) + 30,000 (earthquake) + 380,000
		// (basic) = 1,000,000; taxable 1,340,000, tax 5% = 67,000; withheld 72,000: refund 5,000.
		// B: 2,400,000 x 0.7 - 180,000 = 1,500,000; deductions 360,000 + 380,000; taxable 760,000,
		// tax 38,000; withheld 24,000: shortfall 14,000.
		[Fact]
		public void DeductionsEnteredGiveTheRefundOrShortfallAndAreSaved()
		{
			EmployeeData a, b;
			NenmatsuForm2 form = OpenTwoEmployees(out a, out b);
			DataGridView list = Find<DataGridView>(form, "dgvEmployee");
			DataGridView result = Find<DataGridView>(form, "dgvResult");

			NenmatsuData na = NenmatsuData.Load(a.sno);
			Assert.Equal(new long[] { 100000, 30000, 10000, 5000, 0 },
				new[] { na.nmt_seimei_shin, na.nmt_jisin, na.nmt_kokuminnenkin, na.nmt_result, na.nmt_yokunenresult });
			NenmatsuData nb = NenmatsuData.Load(b.sno);
			Assert.Equal(-14000, nb.nmt_result);
			Assert.Equal("38,000", result[1, 13].Value);
			Assert.Equal(new object[] { "▲5,000", "本年還付" }, new[] { list[6, 0].Value, list[7, 0].Value });
			Assert.Equal(new object[] { "14,000", "本年徴収" }, new[] { list[6, 1].Value, list[7, 1].Value });

			// The prints read the same array, which holds what was saved.
			Assert.Same(form.PrintNenmatsuData, form.PrintNenmatsuData);
			Assert.Equal(new long[] { 5000, -14000 }, form.PrintNenmatsuData.Select(d => d.nmt_result).ToArray());

			// Collected in January's pay: the shortfall goes to the next year.
			App.Company.cmp_nenmatsutyoushuu = NenmatsuTyoushuu.January;
			Find<Button>(form, "btnSave").PerformClick();
			nb = NenmatsuData.Load(b.sno);
			Assert.Equal(new long[] { 0, -14000 }, new[] { nb.nmt_result, nb.nmt_yokunenresult });
			Assert.Equal("翌年徴収", list[7, 1].Value);
			form.Close();
		}

		// A's wife without income adds 380,000: taxable 960,000, tax 48,000, refund 24,000.
		[Fact]
		public void DependantsEnteredThroughHuyouFormChangeTheResult()
		{
			EmployeeData a, b;
			NenmatsuForm2 form = OpenTwoEmployees(out a, out b);
			Find<DataGridView>(form, "dgvEmployee").CurrentCell = Find<DataGridView>(form, "dgvEmployee")[0, 0];

			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				HuyouForm huyou = Application.OpenForms.OfType<HuyouForm>().FirstOrDefault();
				if (huyou == null || !huyou.Visible) return;
				timer.Stop();
				Find<TextBox>(huyou, "huyouName0").Text = "年調　花子";
				Find<DateControl>(huyou, "huyouBirthDate0").StrDate = "1982/03/03";
				Find<Button>(huyou, "btnDecide").PerformClick();
			};
			timer.Start();
			Find<Button>(form, "btnHuyou").PerformClick();
			Find<Button>(form, "btnSave").PerformClick();

			Assert.Equal(24000, NenmatsuData.Load(a.sno).nmt_result);
			Assert.True(App.GetEmployee(a.sno).HasHaiguusha());
			Assert.Equal("▲24,000", Find<DataGridView>(form, "dgvEmployee")[6, 0].Value);
			form.Close();
		}

		static string[] Print(Form form, string button, string sheet)
		{
			string path = PrintPath(sheet);
			File.Delete(path);
			Find<Button>(form, button).PerformClick();
			return File.ReadAllLines(path);
		}

		[Fact]
		public void EachYearEndPrintWritesTheEmployeesFigures()
		{
			EmployeeData a, b;
			NenmatsuForm2 form = OpenTwoEmployees(out a, out b);

			// A summary-sheet row made and saved in SoukatsuForm.
			SoukatsuForm soukatsu = new SoukatsuForm();
			soukatsu.Show();
			Find<Button>(soukatsu, "btnAdd").PerformClick();
			DataGridView items = Find<DataGridView>(soukatsu, "dgvItems");
			items[1, 0].Value = "杉並区";
			items[1, 16].Value = "2";
			Find<Button>(soukatsu, "btnSave").PerformClick();
			soukatsu.Close();
			SoukatsuhyouData row = SoukatsuhyouData.LoadAll().Single();
			Assert.Equal(new object[] { "杉並区", App.Company.cmp_name, 2L },
				new object[] { row.skt_todokedesaki, row.skt_kyuyoshiharainame, row.skt_jyukyusyanin });

			NenmatsuPrintForm print = new NenmatsuPrintForm();
			print.SetNenmatsuForm(form);
			print.Show();

			string[] lines = Print(print, "btnPreviewGensenTyoushuubo", "源泉徴収簿");
			Assert.Contains("源泉徴収簿\tY2\t年調　太郎", lines);
			Assert.Contains("源泉徴収簿\tAB19\t3,600,000", lines);
			Assert.Contains("源泉徴収簿\tAK40\t▲5,000", lines);
			Assert.Contains("源泉徴収簿\tAK40\t14,000", lines);

			lines = Print(print, "btnPreviewKyuyoShiharaiHoukokusho", "給与支払報告書");
			Assert.Contains("給与支払報告書\tsiharaikingaku1\t3600000", lines);
			Assert.Contains("給与支払報告書\tgensentyousyu1\t67000", lines);
			Assert.Contains("給与支払報告書\tgensentyousyu1\t38000", lines);

			lines = Print(print, "btnPreviewIchiranhyou", "年末調整一覧表");
			Assert.Contains("年末調整一覧表\tF5\t年調　太郎", lines);
			Assert.Contains("年末調整一覧表\tF47\t▲5,000", lines);
			Assert.Contains("年末調整一覧表\tH47\t14,000", lines);
			Assert.Contains("年末調整一覧表\tJ47\t9,000", lines);

			lines = Print(print, "btnPreviewKahusokuhyou", "過不足一覧表");
			Assert.Contains("過不足一覧表\tE10\t5,000", lines);
			Assert.Contains("過不足一覧表\tF11\t14,000", lines);
			Assert.Contains("過不足一覧表\t**KanpuTotal\t(   1人)       5,000", lines);

			lines = Print(print, "btnPreviewSoukatsuhyou", "総括表");
			Assert.Contains("総括表\t**Todokedesaki1\t杉並区", lines);
			Assert.Contains("総括表\t**KyuyoSiharaisyaName1\t" + App.Company.cmp_name, lines);
			Assert.Contains("総括表\t**JyukyusyaNin1\t2", lines);

			// The ledger total begins with the ledgers' sheet; it goes to a file of its own and the ledgers stay.
			lines = Print(print, "btnPreviewGoukei", "源泉徴収簿 (2)");
			Assert.Contains("源泉徴収簿\tY2\t年調　太郎", File.ReadAllLines(PrintPath("源泉徴収簿")));
			Assert.Contains("源泉徴収簿\tH34\t6,000,000", lines);
			Assert.Contains("源泉徴収簿\tN34\t96,000", lines);

			// A's wife and a child, both specially disabled and living with him, are marked in the
			// boxes for those living together.
			HuyouShinzokuData[] huyou = form.PrintNenmatsuData[0].empData.huyouShinzokuData;
			huyou[0].hsz_name = "年調　花子";
			huyou[0].hsz_haiguu = true;
			huyou[0].hsz_birthdate = "1982/03/03";
			huyou[1].hsz_name = "年調　一郎";
			huyou[1].hsz_birthdate = "2010/05/05";
			huyou[0].hsz_shougaisha = huyou[1].hsz_shougaisha = 2;
			huyou[0].hsz_doukyo = huyou[1].hsz_doukyo = true;
			lines = Print(print, "btnPreviewGensenTyoushuubo", "源泉徴収簿");
			Assert.Contains("源泉徴収簿\tX15\t＊", lines);
			Assert.DoesNotContain("源泉徴収簿\tAB15\t＊", lines);
			Assert.Contains("源泉徴収簿\tX16\t＊", lines);
			Assert.DoesNotContain("源泉徴収簿\tAB16\t＊", lines);
			print.Close();
			form.Close();
		}

		// Counted: everyone paid in the year (A, B, and C who is not adjusted); without tax: C, who
		// had none withheld. Paid 3,600,000 + 2,400,000 + 960,000; tax after the adjustment
		// 72,000 - 5,000 + 24,000 + 14,000.
		[Fact]
		public void StatutorySummaryCountsThePaidAndThoseWithoutTax()
		{
			EmployeeData a, b;
			OpenTwoEmployees(out a, out b).Close();
			AddEmployee("3", "非対象", 80000, 0, 0, false);
			AddEmployee("4", "無給", 0, 0, 0);

			HouteiTyoushoGoukeihyouPrint print = new HouteiTyoushoGoukeihyouPrint();
			print.LoadData();
			string path = PrintPath("法定調書合計表");
			File.Delete(path);
			print.Preview();
			string[] lines = File.ReadAllLines(path);

			Func<string, int, string> digits = (name, n) => string.Concat(Enumerable.Range(1, n)
				.Select(i => lines.Single(l => l.StartsWith("法定調書合計表\t**" + name + i + "\t")).Split('\t')[2]));
			Assert.Equal("     3", digits("Jinin", 6));
			Assert.Contains("法定調書合計表\t**Hidari\t1", lines);
			Assert.Equal("     6960000", digits("Shiharai", 12));
			Assert.Equal("     105000", digits("Gensen", 11));
		}
	}
}
