/*
 * Tests the yearly data kept per employee (ModifyData) and the prints and forms that sum it. Slots
 * 0 to 11 are January to December and slots 12 to 15 are the four bonuses, so ModifyForm's grid
 * has sixteen rows. SetRows writes yearly rows directly, as the slip screens do. SetShouyo
 * registers a bonus and sets its pay date, and that date decides which labour insurance span the
 * bonus falls in. ReadPrint turns a printed sheet back into cell → value pairs. CarriedOverFile
 * builds a 2023 file and its carried-over 2024 file, which both the summary test and the return
 * form test use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static kyuyo.Tests.TestApp;

namespace kyuyo.Tests
{
	public class ModifyTests
	{
		/// <summary>The cells of the stand-in's last print of a sheet (cell name -> value).</summary>
		static Dictionary<string, string> ReadPrint(string sheet)
		{
			Dictionary<string, string> cells = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(PrintPath(sheet)))
			{
				string[] a = line.Split('\t');
				// Lines for other sheets are skipped; if a cell is printed twice, the later value
				// overwrites the earlier.
				if (a[0] == sheet) cells[a[1]] = a[2];
			}
			return cells;
		}

		static EmployeeData NewEmployee()
		{
			EmployeeData e = new EmployeeData();
			e.code = "00000001";
			e.lname = "山田";
			e.fname = "太郎";
			e.birthdate = new DateTime(1980, 5, 1);
			e.enterdate = new DateTime(2015, 4, 1);
			e.kenkouhoken = true;
			e.koyouhihokensha = true;
			e.sno = e.Insert();
			App.AddEmployee(e);
			return e;
		}

		/// <summary>Writes yearly rows (slot, taxable, non-taxable, days) as the slip screens do: class 0, insured.</summary>
		static void SetRows(EmployeeData e, params long[][] rows)
		{
			// The employee's current yearly data is loaded first, so the Set calls change it and
			// Save writes it back.
			e.LoadModifyData();
			foreach (long[] r in rows)
			{
				int i = (int)r[0];
				e.modifyData.SetKazeiSum(i, r[1]);
				e.modifyData.SetHikazeiSum(i, r[2]);
				e.modifyData.SetShukkin(i, (int)r[3]);
				// Every row given gets 45,000 of insurance and 6,000 of tax and is insured for
				// employment, so only the passed figures differ between rows.
				e.modifyData.SetShaho(i, 45000);
				e.modifyData.SetGensen(i, 6000);
				e.modifyData.SetKoyouHoken(i, true);
			}
			e.modifyData.Save();
		}

		static void SetShouyo(int kaisuu, DateTime sikyuubi)
		{
			ShouyoData d = App.GetShouyoData(kaisuu);
			d.sml_registered = true;
			d.Sikyuubi = sikyuubi;
			d.Save();
		}

		[Fact]
		public void CorrectedMonthIsSavedReadBackCountedInTheYearAndPrinted()
		{
			TestApp.OpenNewFile(2024);
			EmployeeData emp = NewEmployee();
			SetRows(emp, new long[] { 0, 300000, 10000, 20 }, new long[] { 1, 300000, 10000, 20 },
				new long[] { 2, 300000, 10000, 20 }, new long[] { 3, 300000, 10000, 20 }, new long[] { 12, 500000, 0, 0 });

			ModifyForm f = new ModifyForm();
			try
			{
				f.Show();
				f.ShowDataBySno(emp.sno);
				KyuyoDataGridView grid = Find<KyuyoDataGridView>(f, "grid");
				// Sixteen rows: twelve months and four bonuses.
				Assert.Equal(16, grid.Rows.Count);
				Assert.Equal("300000", grid[1, 1].Value);
				// Columns used here: 1 taxable, 2 non-taxable, 6 employment insurance flag, 8 days
				// worked; rows are slots.
				grid[1, 1].Value = "320000";	// 2月の課税支給を修正
				grid[2, 3].Value = "12000";		// 4月の非課税
				grid[6, 1].Value = false;		// 2月は雇用保険なし
				grid[8, 3].Value = "21";		// 4月の出勤日数
				Find<Button>(f, "btnSave").PerformClick();
				// After the save, ConfirmClose returns true with no question pending.
				Assert.True(f.ConfirmClose());

				ModifyData md = new ModifyData();
				Assert.True(md.LoadModifyData(emp.sno));
				Assert.Equal(320000, md.GetKazeiSum(1));
				Assert.False(md.GetKoyouHoken(1));
				Assert.True(md.GetKoyouHoken(2));
				Assert.Equal(21, md.GetShukkin(3));
				Assert.Equal(45000, md.GetShaho(1));
				// 3 × 300,000 + 320,000 = 1,220,000; the 500,000 in slot 12 is a bonus and stays
				// out of the pay total.
				Assert.Equal(300000 * 3 + 320000, md.年間給与課税計);
				Assert.Equal(10000 * 3 + 12000, md.年間給与非課税計);
				Assert.Equal(500000, md.年間賞与課税計);
				// A fourth bonus (slot 15) counts in the bonus totals, as in the year's withholding.
				md.SetKazeiSum(15, 200000);
				md.SetGensen(15, 6000);
				Assert.Equal(700000, md.年間賞与課税計);
				Assert.Equal(md.年間源泉徴収税額計, md.年間給与源泉計 + md.年間賞与源泉計);

				f.PrintNenkanData();
				Dictionary<string, string> p = ReadPrint("年間データ");
				Assert.Equal("山田　太郎", p["**Name0"]);
				Assert.Equal("320000", p["**Kazei0_2"]);
				// 1,720,000 = 1,220,000 of pay + 500,000 of bonus; the _1, _2 and _3 cells hold
				// pay, bonus and combined totals.
				Assert.Equal("1720000", p["**KazeiKei0_3"]);
				// non-taxable totals are the non-taxable sums, not the taxable ones
				Assert.Equal("42000", p["**HikazeiKei0_1"]);
				Assert.Equal("0", p["**HikazeiKei0_2"]);
				Assert.Equal("42000", p["**HikazeiKei0_3"]);
				// days worked are shown for April to June, the months of the 算定基礎
				Assert.Equal("21", p["**Shukkin0_4"]);
				Assert.Equal("", p["**Shukkin0_7"]);
			}
			finally
			{
				f.Dispose();
			}
		}

		[Fact]
		public void WageLedgerAndKisoSanteiPrintTheEmployeesFigures()
		{
			TestApp.OpenNewFile(2024);
			EmployeeData emp = NewEmployee();
			long[] pay = { 300000, 310000, 320000 };
			// Slips for April to June carry the base pay plus 10,000 in item 15 (index 14), so
			// each month's total is base + 10,000.
			for (int m = 4; m <= 6; m++)
			{
				KyuyoMeisaiData k = new KyuyoMeisaiData();
				k.kms_month = m;
				k.kms_empsno = emp.sno;
				k.kms_sikyuu[0] = pay[m - 4].ToString();
				k.kms_sikyuu[14] = "10000";
				k.Insert();
			}
			// 5月は出勤15日（17日未満）なので算定の平均から外れる
			SetRows(emp, new long[] { 3, 300000, 10000, 20 }, new long[] { 4, 310000, 10000, 15 }, new long[] { 5, 320000, 10000, 21 });

			ChinginDaityouPrint chingin = new ChinginDaityouPrint();
			chingin.LoadData();
			chingin.Preview();
			Dictionary<string, string> p = ReadPrint("賃金台帳");
			Assert.Equal("山田　太郎", p["**Name"]);
			Assert.Equal("300,000", p["**Sikyuu1_3"]);
			Assert.Equal("10,000", p["**Sikyuu15_4"]);
			Assert.Equal("320,000", p["**SikyuuKei4"]);
			// 300,000 + 310,000 + 320,000 = 930,000 of base pay, and adding 3 × 10,000 of item 15
			// gives 960,000.
			Assert.Equal("930,000", p["DR11"]);	// 基本給の年計
			Assert.Equal("960,000", p["DR30"]);	// 総支給額の年計

			KisoSanteiPrint kiso = new KisoSanteiPrint();
			kiso.SetEmployeeList(App.EmpList);
			kiso.LoadData();
			kiso.Preview();
			p = ReadPrint("基礎算定");
			Assert.Equal("山田　太郎", p["**Name1"]);
			Assert.Equal("30日", p["**Day1_1"]);
			// Index 1 is April here: 300,000 base + 10,000 = 310,000.
			Assert.Equal("310000", p["**Tsuuka1_1"]);
			Assert.Equal("320000", p["**Goukei1_2"]);
			// April 310,000 + June 330,000 = 640,000, averaged over the two counted months to
			// 320,000; May's 320,000 is left out.
			Assert.Equal("640000", p["**Soukei1"]);
			Assert.Equal("320000", p["**Heikin1"]);
		}

		/// <summary>
		/// A file carried over from 2023 to 2024, both with yearly rows: April 2023 to March 2024 and
		/// the bonuses paid in that span count, March 2023, April 2024 and the others do not.
		/// </summary>
		static void CarriedOverFile()
		{
			KyuyoFile prev = TestApp.OpenNewFile(2023);
			EmployeeData emp = NewEmployee();
			// In 2023, March (slot 2) is outside the span; bonus slot 12 is paid in July 2023
			// (counts) and slot 13 in March 2023 (does not).
			List<long[]> rows = new List<long[]> { new long[] { 2, 999000, 0, 20 }, new long[] { 12, 500000, 0, 0 }, new long[] { 13, 77000, 0, 0 } };
			for (int i = 3; i < 12; i++) rows.Add(new long[] { i, 300000, 10000, 20 });
			SetRows(emp, rows.ToArray());
			SetShouyo(1, new DateTime(2023, 7, 10));
			SetShouyo(2, new DateTime(2023, 3, 15));

			// After the switch App holds the 2024 file's employees, so emp is fetched again by sno
			// before writing.
			App.SwitchKyuyoFile(prev.JinendoKurikoshi().Path);
			emp = App.GetEmployee(emp.sno);
			// In 2024, January to March count (January has 1,234 non-taxable), while April's
			// 888,000 and the bonus of July 2024 (slot 13) fall outside.
			SetRows(emp, new long[] { 0, 320000, 1234, 20 }, new long[] { 1, 320000, 0, 20 }, new long[] { 2, 320000, 0, 20 },
				new long[] { 3, 888000, 0, 20 }, new long[] { 12, 200000, 0, 0 }, new long[] { 13, 99000, 0, 0 });
			SetShouyo(1, new DateTime(2024, 3, 20));
			SetShouyo(2, new DateTime(2024, 7, 10));
		}

		[Fact]
		public void LabourInsuranceSummarySumsLastAprilToThisMarch()
		{
			CarriedOverFile();

			RoudouHoken2 rh = new RoudouHoken2();
			rh.Shuukei();
			rh.Print();

			Dictionary<string, string> p = ReadPrint("労保集計表");
			// 9 months of 310,000 and the July bonus of 2023, 3 months of 2024 and the March bonus
			long sum = 9 * 310000 + 500000 + 3 * 320000 + 1234 + 200000;
			// 2,790,000 + 500,000 + 960,000 + 1,234 + 200,000 = 4,451,234, which is 4,451 in
			// thousands with the remainder dropped.
			Assert.Equal(sum.ToString(), p["**Sum1"]);
			Assert.Equal(sum.ToString(), p["**Sum5"]);
			Assert.Equal("0", p["**Sum8"]);
			Assert.Equal("4451", p["**Tenki1"]);
			Assert.Equal("310000", p["**JyouyouGaku0"]);	// 2023年4月
			// 320,000 taxable + 1,234 non-taxable, so the monthly figure includes non-taxable pay.
			Assert.Equal("321234", p["**JyouyouGaku9"]);	// 2024年1月
			Assert.Equal("1", p["**JyouyouNin11"]);		// 2024年3月
			Assert.Equal("500000", p["**JyouyouGaku12"]);	// 2023年7月の賞与
			Assert.Equal("200000", p["**JyouyouGaku13"]);	// 2024年3月の賞与
			Assert.Equal(1, rh.GetJyouyouShiyouRoudoushaSuu());	// 14人月 / 12
		}

		[Fact]
		public void ReturnComputesThePremiumsFromTheSummedWagesAndSavesThem()
		{
			CarriedOverFile();

			RouhoShinkokushoForm_B f = new RouhoShinkokushoForm_B();
			try
			{
				f.Show();
				KyuyoDataGridView kakutei = Find<KyuyoDataGridView>(f, "gridKakutei");
				KyuyoDataGridView gaisan = Find<KyuyoDataGridView>(f, "gridGaisan");
				// The form opens already filled with the summed base of 4,451 thousand, without
				// any entry.
				Assert.Equal("4451", kakutei[1, 1].Value);	// 労災保険分の算定基礎額（千円）
				Assert.Equal("4451", kakutei[1, 4].Value);
				Assert.Equal("4451", gaisan[1, 2].Value);
				// Column 2 takes rates per thousand; the rows are the insurance parts of the
				// return.
				kakutei[2, 1].Value = "3";
				kakutei[2, 2].Value = kakutei[2, 4].Value = "15.5";
				kakutei[2, 5].Value = "0.02";
				gaisan[2, 1].Value = "3";
				gaisan[2, 2].Value = gaisan[2, 4].Value = "15.5";
				Find<KyuyoTextbox>(f, "txtShinkokuzumi").Text = "80000";
				Find<Button>(f, "btnSave").PerformClick();
			}
			finally
			{
				f.Dispose();
			}

			// The form saves a single return row, read here by rhs_sno = 1.
			DataRow r = App.DB.GetRow("select * from tb_rouhoshinkokusho where rhs_sno=1");
			Assert.Equal(1L, r["rhs_registered"]);
			Assert.Equal(13353L, r["rhs_kakuteihokenryou1"]);	// 4,451千円 × 3/1000
			Assert.Equal(68990L, r["rhs_kakuteihokenryou4"]);	// 4,451千円 × 15.5/1000（円未満切捨て）
			Assert.Equal(82343L, r["rhs_kakuteihokenryou0"]);
			Assert.Equal(89L, r["rhs_kakuteihokenryou5"]);		// 一般拠出金 0.02/1000
			Assert.Equal(82343L, r["rhs_gaisanhokenryou0"]);
			Assert.Equal(2343L, r["rhs_husoku"]);				// 82,343 − 申告済 80,000
			Assert.Equal(0L, r["rhs_kanpu"]);
			Assert.Equal(84686L, r["rhs_konkiroudouhokenryou"]);	// 概算 82,343 ＋ 不足 2,343
			Assert.Equal(84775L, r["rhs_konkinouhugaku"]);		// ＋ 一般拠出金 89

			// 登録済みなら集計し直さず、保存した料率と保険料を表示する
			f = new RouhoShinkokushoForm_B();
			try
			{
				KyuyoDataGridView kakutei = Find<KyuyoDataGridView>(f, "gridKakutei");
				Assert.Equal("15.5", kakutei[2, 4].Value);
				Assert.Equal("82343", kakutei[3, 0].Value);
				// The saved 80000 comes back formatted with a thousands separator.
				Assert.Equal("80,000", Find<KyuyoTextbox>(f, "txtShinkokuzumi").Text);
				// 期別・不足額・今期労働保険料も計算し直して表示する
				Assert.Equal("82,343", Find<KyuyoDataGridView>(f, "gridKibetsu")[1, 0].Value);
				Assert.Equal("充当額 0円　　還付額 0円　　不足額 2,343円", Find<Label>(f, "lblSashihiki").Text);
				Assert.Equal("今期労働保険料 84,686円　　一般拠出金 89円　　今期納付額 84,775円", Find<Label>(f, "lblKonki").Text);
			}
			finally
			{
				f.Dispose();
			}
		}
	}
}
