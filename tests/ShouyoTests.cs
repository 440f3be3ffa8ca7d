/*
 * Drives the bonus screens end to end on a fresh 2024 file with table rates. Employees and a prior
 * pay slip are inserted, a bonus date is set through ShouyoKaisuuForm, and amounts are typed into
 * ShouyoMeisaiForm and saved. The stored slips, yearly figures, reopened display and print files
 * are then checked. The helpers at the end share TestApp's open file and App's employee list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace kyuyo.Tests
{
	public class ShouyoTests
	{
		[Fact]
		public void BonusSlipsAreComputedSavedReopenedAndPrinted()
		{
			TestApp.OpenWithTableRates();
			EmployeeData a = NewEmployee("00000001", new DateTime(1990, 4, 1), 0);
			EmployeeData b = NewEmployee("00000002", new DateTime(1974, 4, 1), 2);	// 50歳：介護保険第2号
			PaySlip(a, 6, 300000, 44000);	// 6月の社会保険料等控除後の給与 256,000円
			// Bonus 1 is paid on 10 July, with June as the pay month whose slip decides the tax.
			SetBonus(1, 7, 10, 6);
			Assert.Equal(new DateTime(2024, 7, 10), ShouyoData.LoadAllKaisuu()[0].Sikyuubi);
			Assert.Equal(6, ShouyoData.LoadAllKaisuu()[0].sml_taishoukyuuyogetsu);

			ShouyoMeisaiForm f = new ShouyoMeisaiForm { Kaisuu = 1 };
			f.Show();
			// 健康保険 500,000×9.98%÷2=24,950 厚生年金 500,000×18.3%÷2=45,750 雇用保険 500,000×6/1000=3,000
			// 所得税 (500,000-73,700)=426,300 × 甲欄・扶養0人・前月256千円(252以上300未満)の算出率6.126%
			ShouyoMeisaiData ma = EnterBonus(f, a, 500000);
			// The first four deductions are health, pension, employment insurance and income tax;
			// 426,300 × 6.126% = 26,115.14 is stored as 26,115.
			Assert.Equal(new[] { "24950", "45750", "3000", "26115" }, ma.sms_koujyo.Take(4));
			Assert.Equal(6.126f, ma.sms_zeiritsu);
			// Index 1 is the deduction total 24,950 + 45,750 + 3,000 + 26,115 = 99,815, and index
			// 8 the net 500,000 − 99,815.
			Assert.Equal(new[] { "500000", "99815" }, ma.sms_syuukei.Take(2));
			Assert.Equal("400185", ma.sms_syuukei[8]);
			// 健康保険(介護込) 1,200,000×11.58%÷2=69,480 厚生年金 109,800 雇用保険 7,200
			// 6月の給与明細なし：(1,200,000-186,480)÷6=168,920 の月額表 甲欄・扶養2人 390円 ×6
			ShouyoMeisaiData mb = EnterBonus(f, b, 1200000);
			Assert.Equal(new[] { "69480", "109800", "7200", "2340" }, mb.sms_koujyo.Take(4));
			// A zero rate goes with tax taken from the monthly table instead of a bonus rate.
			Assert.Equal(0f, mb.sms_zeiritsu);
			Assert.Equal(2, mb.sms_huyoushinzokusuu);

			// 年間データの賞与1回目の欄
			a.LoadModifyData();
			// The social insurance figure is the three premiums, 24,950 + 45,750 + 3,000 = 73,700.
			Assert.Equal(500000, a.modifyData.ShouyoKazeiSum(1));
			Assert.Equal(73700, a.modifyData.ShouyoShaho(1));
			Assert.Equal(26115, a.modifyData.ShouyoGensen(1));

			// 開き直すと保存した値が出る
			f.Close();
			f = new ShouyoMeisaiForm { Kaisuu = 1 };
			f.Show();
			f.ShowDataBySno(b.sno);
			Assert.Equal("2,340", TestApp.Find<KyuyoDataGridView>(f, "gridKoujyo")[1, 3].FormattedValue);

			// Each print line is sheet, field and value separated by tabs; SumV209 is b's net,
			// 1,200,000 − 188,820.
			f.PreviewMeisai();
			string[] meisai = PrintLines("賞与明細");
			Assert.Contains("賞与明細\t**EmpName1\t賞与　00000001", meisai);
			Assert.Contains("賞与明細\t**PayV101\t500,000", meisai);
			Assert.Contains("賞与明細\t**DedV104\t26,115", meisai);
			Assert.Contains("賞与明細\t**SumV209\t1,011,180", meisai);

			f.PreviewShouyoIchiran();
			string[] ichiran = PrintLines("賞与一覧表");
			Assert.Contains("賞与一覧表\t**Sikyuu1_1\t1200000", ichiran);
			Assert.Contains("賞与一覧表\t**Koujyo4_0\t26115", ichiran);
			// Sashihiki2 is both nets, 400,185 + 1,011,180, and SikyuuKei2 both bonuses.
			Assert.Contains("賞与一覧表\t**Sashihiki2\t1411365", ichiran);
			Assert.Contains("賞与一覧表\t**SikyuuKei2\t1700000", ichiran);
			f.Close();
			Assert.Equal("1700000", ShouyoMeisaiData.GetTotal(new[] { ma, mb }).sms_syuukei[0]);

			// An employee whose department row is missing is listed with his slips.
			App.DB.Execute("update tb_employee set emp_deptsno=99 where emp_sno=?", a.sno);
			kyuyo.NewEmployee listed = kyuyo.NewEmployee.LoadAllEmployee().Single(e => e.sno == a.sno);
			// The June slip sits at index 5 and the first bonus slip at index 0.
			Assert.NotNull(listed.KyuyoMeisaiData[5]);
			Assert.NotNull(listed.ShouyoMeisaiData[0]);
		}

		[Fact]
		public void BonusOverTenTimesLastMonthsPayIsTaxedByTheMonthlyTable()
		{
			TestApp.OpenWithTableRates();
			EmployeeData c = NewEmployee("00000003", new DateTime(1990, 4, 1), 0);
			PaySlip(c, 6, 40000, 0);
			SetBonus(2, 12, 10, 6);
			ShouyoMeisaiForm f = new ShouyoMeisaiForm { Kaisuu = 2 };
			f.Show();
			// 426,300 > 40,000×10：月額表 甲欄・扶養0人で (426,300÷6+40,000=111,050 の1,340円 - 40,000 の0円) ×6
			ShouyoMeisaiData m = EnterBonus(f, c, 500000);
			Assert.Equal("8040", m.sms_koujyo[3]);
			Assert.Equal(0f, m.sms_zeiritsu);
			f.Close();
		}

		/// <summary>
		/// Inserts an employee with health and employment insurance and the given dependents, then
		/// registers it with App so the bonus form can show it by sno.
		/// </summary>
		static EmployeeData NewEmployee(string code, DateTime birthdate, int huyou)
		{
			EmployeeData e = new EmployeeData();
			e.code = code;
			e.lname = "賞与";
			e.fname = code;
			e.birthdate = birthdate;
			e.kenkouhoken = true;
			e.koyouhihokensha = true;
			e.huyouSuu2 = huyou;
			e.sno = e.Insert();
			App.AddEmployee(e);
			return e;
		}

		/// <summary>
		/// Saves a monthly slip holding only the first pay and first deduction cells; the expected
		/// taxes above take pay less that deduction as the prior month's pay.
		/// </summary>
		static void PaySlip(EmployeeData e, int month, long pay, long shaho)
		{
			KyuyoMeisaiData k = new KyuyoMeisaiData();
			k.kms_month = month;
			k.kms_empsno = e.sno;
			k.kms_sikyuu[0] = pay.ToString();
			k.kms_koujyo[0] = shaho.ToString();
			k.Insert();
		}

		/// <summary>
		/// Fills the bonus date dialog through its zero-based combo boxes and checks that OK
		/// selects row kaisuu − 1.
		/// </summary>
		static void SetBonus(int kaisuu, int month, int day, int taishougetu)
		{
			using (ShouyoKaisuuForm f = new ShouyoKaisuuForm())
			{
				f.InitialKaisuu = kaisuu;
				f.Show();
				TestApp.Find<ComboBox>(f, "cmbMonth").SelectedIndex = month - 1;
				TestApp.Find<ComboBox>(f, "cmbDay").SelectedIndex = day - 1;
				TestApp.Find<ComboBox>(f, "cmbTaishougetu").SelectedIndex = taishougetu - 1;
				TestApp.Find<Button>(f, "btnOK").PerformClick();
				Assert.Equal(DialogResult.OK, f.DialogResult);
				Assert.Equal(kaisuu - 1, f.GetSelectedIndex());
			}
		}

		/// <summary>
		/// Types the amount into column 1, row 0 of the pay grid, saves, and reloads the slip from
		/// the file by the bonus record's sno, so callers check stored values, not the screen.
		/// </summary>
		static ShouyoMeisaiData EnterBonus(ShouyoMeisaiForm f, EmployeeData e, long bonus)
		{
			f.ShowDataBySno(e.sno);
			TestApp.Find<KyuyoDataGridView>(f, "gridSikyuu")[1, 0].Value = bonus.ToString();
			TestApp.Find<Button>(f, "btnSave").PerformClick();
			return ShouyoMeisaiData.Load(e.sno, App.GetShouyoData(f.Kaisuu).sml_sno);
		}

		static string[] PrintLines(string sheet)
		{
			return File.ReadAllLines(TestApp.PrintPath(sheet));
		}
	}
}
