/*
 * Drives the monthly pay slip screen, KyuyoMeisaiForm, through its named controls, always for
 * April (Month). The tests cover entering an allowance and saving, hourly pay computed from hours,
 * registering and unregistering the month, cancelling the save question when MainForm switches
 * months, and the month's prints. OpenSlip opens a fresh 2024 file with one employee and fixes the
 * rates, so the deductions come out as the worked figures. Saved results are checked in the
 * database through KyuyoMeisaiData, tb_modify and tb_kyuyo. Print results are read from the files
 * at PrintPath.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static kyuyo.Tests.TestApp;

namespace kyuyo.Tests
{
	public class KyuyoMeisaiTests
	{
		const int Month = 4;

		static EmployeeData NewEmployee(string code, long kihonkyuu, long kihonkyukubun = 0)
		{
			EmployeeData e = new EmployeeData();
			e.code = code;
			e.lname = "給与";
			e.fname = "太郎" + code.Trim();
			e.birthdate = new DateTime(1990, 5, 1);
			// kihonkyukubun picks monthly or hourly base pay; with Jikyuu, sdefault[0] is the
			// hourly rate used in HourlyPayComesFromTheHoursWorked.
			e.kihonkyukubun = kihonkyukubun;
			e.kenkouhoken = true;
			e.koyouhihokensha = true;
			// This standard monthly amount, not the month's pay, is the base for the health and
			// pension premiums in the worked figures.
			e.hyoujyunhoushugetsugaku = 300000;
			e.sdefault[0] = kihonkyuu;
			e.sno = e.Insert();
			App.AddEmployee(e);
			return e;
		}

		/// <summary>
		/// Opens a new 2024 file with one employee and shows the pay slip screen for April with
		/// that employee selected. Rates: the shipped tables (health 9.98%, employment 6/1000) and
		/// pension 18.3%.
		/// </summary>
		static KyuyoMeisaiForm OpenSlip(out EmployeeData emp, long kihonkyuu = 250000, long kihonkyukubun = 0)
		{
			TestApp.OpenNewFile(2024);
			// Both auto flags on make the shipped table rates apply; the pension rate is set by
			// hand to 18.3%, of which the employee pays half, 9.15%.
			App.systemData.shahoritsu_auto = App.systemData.koyouritsu_auto = true;
			App.systemData.kousei_ritsu = 18.3;
			// The code is eight characters, padded with leading spaces; fname uses it trimmed.
			emp = NewEmployee("    0001", kihonkyuu, kihonkyukubun);
			KyuyoMeisaiForm f = new KyuyoMeisaiForm();
			f.ProcessMonth = Month;
			f.Show();
			// The employee is loaded only after Show, into the visible form.
			f.ShowDataBySno(emp.sno);
			return f;
		}

		/// <summary>
		/// Enters a 30,000 taxable commuting allowance (item 12) and saves.
		/// </summary>
		static void EnterAndSave(KyuyoMeisaiForm f)
		{
			// Grid cells are indexed [column, row]: column 1 holds the amounts, and row 11 is the
			// twelfth taxable item.
			Find<DataGridView>(f, "gridSikyuu")[1, 11].Value = "30000";
			Find<Button>(f, "btnSave").PerformClick();
		}

		[Fact]
		public void SavedSlipHoldsTheComputedDeductionsAndNetPayAndReopens()
		{
			EmployeeData emp;
			using (KyuyoMeisaiForm f = OpenSlip(out emp))
			{
				EnterAndSave(f);
				Assert.Equal("登録済み", Find<Label>(f, "lblEditingStatus").Text);
			}

			// Standard monthly pay 300,000: health 300,000 * 4.99% = 14,970, pension 300,000 * 9.15%
			// = 27,450; employment 280,000 * 6/1000 = 1,680. After insurance 280,000 - 44,100 =
			// 235,900, in the 233,000-236,000 row: 甲 with no dependants 5,990.
			KyuyoMeisaiData d = KyuyoMeisaiData.Find(emp.sno, Month);
			Assert.Equal(new[] { "250000", "30000" }, new[] { d.kms_sikyuu[0], d.kms_sikyuu[11] });
			Assert.Equal(new[] { "14970", "27450", "1680", "5990" }, d.kms_koujyo.Take(4).ToArray());
			// Deductions 14,970 + 27,450 + 1,680 + 5,990 = 50,090, and net pay 280,000 - 50,090 =
			// 229,910.
			Assert.Equal(new[] { "280000", "50090", "229910" }, new[] { d.kms_syuukei[0], d.kms_syuukei[1], d.kms_syuukei[8] });

			// The month's row of the yearly data carries the slip's figures.
			Assert.Equal(new object[] { 280000L, 44100L, 5990L },
				App.DB.GetRow("select mod_kazeisum4, mod_shaho4, mod_gensen4 from tb_modify where mod_empsno=?", emp.sno).ItemArray);

			// A new form reads everything back from the database, so these checks show the entry
			// was saved and not just kept in memory.
			using (KyuyoMeisaiForm f = new KyuyoMeisaiForm())
			{
				f.ProcessMonth = Month;
				f.Show();
				f.ShowDataBySno(emp.sno);
				Assert.Equal("30000", Find<DataGridView>(f, "gridSikyuu")[1, 11].Value);
				Assert.Equal("登録済み", Find<Label>(f, "lblEditingStatus").Text);
			}
		}

		[Fact]
		public void HourlyPayComesFromTheHoursWorked()
		{
			EmployeeData emp;
			using (KyuyoMeisaiForm f = OpenSlip(out emp, 1200, (long)KihonkyuuKubun.Jikyuu))
			{
				Find<DataGridView>(f, "gridKintai")[1, 1].Value = "100:30";
				// Row 1 of the attendance grid takes hours as h:mm: 100:30 is 100.5 hours, and
				// 100.5 × 1,200 = 120,600 of base pay.
				Assert.Equal("120600", Find<DataGridView>(f, "gridSikyuu")[1, 0].Value);
			}
		}

		[Fact]
		public void RegisteringTheMonthLocksItsSlips()
		{
			EmployeeData emp;
			using (KyuyoMeisaiForm f = OpenSlip(out emp))
			{
				Button kakutei = Find<Button>(f, "btnKakutei");
				// The button toggles: the first click registers the month, and the second click
				// unregisters it.
				kakutei.PerformClick();
				Assert.True(App.GetKyuyoData(Month).kml_registered);
				// LoadAll reads tb_kyuyo afresh, so this checks the database as well as App's
				// in-memory month.
				Assert.True(KyuyoData.LoadAll()[Month - 1].kml_registered);
				Assert.False(Find<Button>(f, "btnSave").Enabled);
				Assert.True(Find<DataGridView>(f, "gridSikyuu").Columns[1].ReadOnly);

				kakutei.PerformClick();
				Assert.False(KyuyoData.LoadAll()[Month - 1].kml_registered);
				Assert.True(Find<Button>(f, "btnSave").Enabled);
			}
		}

		[Fact]
		public void CancellingTheQuestionOnAnotherMonthKeepsTheEditedSlip()
		{
			TestApp.OpenNewFile(2024);
			App.GlobalEmployeeSno = NewEmployee("    0001", 250000).sno;
			App.LastUsedMonth = Month;
			bool dontCheckNews = App.Registration.DontCheckNews;
			// The previous value is restored in finally, so the change does not outlast this test.
			App.Registration.DontCheckNews = true;
			try
			{
				using (MainForm main = new MainForm())
				{
					main.Show();
					Find<Button>(main, "btnMenuKyuuryou").PerformClick();
					KyuyoMeisaiForm f = Find<KyuyoMeisaiForm>(main, "KyuyoMeisaiForm");
					Find<DataGridView>(f, "gridSikyuu")[1, 11].Value = "30000";
					// The question whether to save is closed, which cancels.
					Assert.Equal(1, ClosingMessageBoxes(() => Find<Button>(main, "btnKyuyoMonth5").PerformClick()));
					Assert.Equal(Month, f.ProcessMonth);
					Assert.Equal("変更あり", Find<Label>(f, "lblEditingStatus").Text);
					Assert.Equal("30000", Find<DataGridView>(f, "gridSikyuu")[1, 11].Value);
				}
			}
			finally
			{
				App.Registration.DontCheckNews = dontCheckNews;
			}
		}

		static string[] PrintOut(string sheet)
		{
			// Each printed line has three tab-separated fields: sheet name, cell name and value.
			return File.ReadAllLines(PrintPath(sheet));
		}

		[Fact]
		public void TheMonthsPrintsCarryTheEmployeesFigures()
		{
			EmployeeData emp;
			using (KyuyoMeisaiForm f = OpenSlip(out emp))
			{
				EnterAndSave(f);
				f.PreviewMeisai();
				f.PreviewIchiran();
				f.PreviewNouhusho(true);
			}

			string[] meisai = PrintOut("給与明細");
			// The slip prints amounts with thousands separators, while the list sheet below prints
			// plain digits.
			Assert.Contains("給与明細\t**EmpName1\t" + emp.FullName, meisai);
			Assert.Contains("給与明細\t**PayV112\t30,000", meisai);
			Assert.Contains("給与明細\t**DedV104\t5,990", meisai);
			Assert.Contains("給与明細\t**SumV109\t229,910", meisai);

			string[] ichiran = PrintOut("給与一覧表");
			Assert.Contains("給与一覧表\t**Name0\t" + emp.FullName, ichiran);
			Assert.Contains("給与一覧表\t**KazeiKei0\t280000", ichiran);
			Assert.Contains("給与一覧表\t**Sashihiki0\t229910", ichiran);

			// The payment slip writes the month's head count, taxable pay and tax one digit to a cell.
			string[] nouhusho = PrintOut("源泉納付書月");
			// The value of a multi-cell number is joined from cells named cell1 to cellN, one
			// character each, so the result is right-aligned and padded with spaces, e.g. head
			// count 1 over five cells gives "    1".
			Func<string, int, string> digits = (cell, n) => string.Concat(Enumerable.Range(1, n).Select(i =>
				nouhusho.Single(l => l.StartsWith("源泉納付書月\t**" + cell + i + "\t")).Split('\t')[2]));
			Assert.Equal("    1", digits("K_J_", 5));
			Assert.Equal("     280000", digits("K_S_", 11));
			Assert.Equal("      5990", digits("K_Z_", 10));
		}
	}
}
