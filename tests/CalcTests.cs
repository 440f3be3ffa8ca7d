/*
 * Checks payroll amounts against the shipped rate and tax tables: insurance, withholding tax and
 * net pay on a monthly slip, and bonus withholding under both the rate table and the monthly
 * table. It also covers the monthly table's edge rules, the year-end adjustment, reading an old
 * bonus rate column after reopening a file, and the start-up self tests. Every test first opens a
 * file through TestApp, so the rates Calc uses come from that file. Expected amounts are worked
 * out by hand in the comments beside the assertions.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

namespace kyuyo.Tests
{
	/// <summary>
	/// Insurance and withholding tax from the shipped tables (runtime/zeigaku.db, hokenryou.tsv,
	/// shouyo2020.tsv: figures of 2024, Tokyo).
	/// </summary>
	public class CalcTests
	{
		/// <summary>
		/// Insert returns the serial number, which is set on the object before AddEmployee adds it
		/// to the app's list. The monthly standard pay of 300,000 drives the insurance amounts, and
		/// the caller chooses the number of dependants.
		/// </summary>
		static EmployeeData NewEmployee(int huyou)
		{
			EmployeeData e = new EmployeeData();
			e.code = "00000001";
			e.lname = "山田";
			e.fname = "花子";
			e.birthdate = new DateTime(1980, 5, 10);
			e.hyoujyunhoushugetsugaku = 300000;
			e.kenkouhoken = true;
			e.koyouhihokensha = true;
			e.nenmatsutaishou = true;
			e.huyouSuu2 = huyou;
			e.sno = e.Insert();
			App.AddEmployee(e);
			return e;
		}

		[Fact]
		public void MonthlySlipTakesInsuranceAndTaxFromTheTables()
		{
			TestApp.OpenWithTableRates();
			EmployeeData emp = NewEmployee(2);
			// SetProcessDate picks the rates in force on that day, including the employment
			// insurance rate. It is called before CalcKyuyoKoujyo so the slip is worked out with
			// those rates.
			Calc.SetProcessDate(new DateTime(2024, 5, 25));

			KyuyoMeisaiData m = new KyuyoMeisaiData();
			m.kms_month = 5;
			m.kms_empsno = emp.sno;
			m.kms_sikyuu[0] = "300000";		// 基本給
			m.kms_sikyuu[12] = "20000";		// 時間外手当
			m.kms_sikyuu[14] = "10000";		// 通勤手当（非課税）
			// CalcKyuyoKoujyo fills in the deductions from the pay items and the employee's data.
			// The slip is then inserted and read back through Find, so the assertions check the
			// stored values.
			m.CalcKyuyoKoujyo(emp, App.GetKyuyoData(5));
			m.kms_sno = m.Insert();

			KyuyoMeisaiData saved = KyuyoMeisaiData.Find(emp.sno, 5);
			// 44歳 (2024/5末) で介護保険第2号: 300,000 x (9.98 + 1.60)% / 2 = 17,370
			Assert.Equal(17370, saved.KenkouHoken);
			// 300,000 x 18.3% / 2 = 27,450
			Assert.Equal(27450, saved.KouseiNenkin);
			// 一般の事業 6/1000 x 総支給 330,000 = 1,980
			Assert.Equal(1980, saved.KoyouHoken);
			// 課税 320,000 - 社保 46,800 = 273,200 -> 月額表 272,000～275,000 甲欄 2人 = 4,150
			//  (273,500 x 12 = 3,282,000 -> 3,280,000 x 0.7 - 80,000 = 2,216,000 - 480,000 - 760,000
			//   = 976,000 x 5% x 1.021 / 12 = 4,152.1 -> 4,150)
			Assert.Equal(4150, saved.Shotokuzei);
			// 330,000 - (17,370 + 27,450 + 1,980 + 4,150) = 279,050
			Assert.Equal(279050, saved.SashihikiSikyuugaku);
		}

		[Fact]
		public void BonusTaxTakesTheRateOfLastMonthsPay()
		{
			// The arguments, as the worked figures show, are the bonus, the bonus after social
			// insurance, last month's pay, last month's pay after social insurance, the
			// dependants, whether the 甲欄 applies, and the months the bonus is spread over when the
			// monthly table is used.
			TestApp.OpenNewFile(2024);
			// 前月 260,000 (260千円), 賞与 500,000 <= 前月 300,000 x 10: 算出率の表
			// 扶養2人 133～269千円 2.042%: 432,100 x 2.042% = 8,823.48 -> 8,823
			Assert.Equal(8823, Calc.CalcShouyoShotokuzei(500000, 432100, 300000, 260000, 2, true, 6));
			// 扶養0人 252～300千円 6.126%: 26,470.44 -> 26,470
			Assert.Equal(26470, Calc.CalcShouyoShotokuzei(500000, 432100, 300000, 260000, 0, true, 6));
			// 乙欄 222～293千円 20.42%: 88,234.82 -> 88,234
			Assert.Equal(88234, Calc.CalcShouyoShotokuzei(500000, 432100, 300000, 260000, 0, false, 6));
		}

		[Fact]
		public void BonusTaxUsesTheMonthlyTableWithoutLastMonthsPayOrAboveTenTimesIt()
		{
			TestApp.OpenNewFile(2024);
			// 前月の給与なし: 600,000 / 6 = 100,000 -> 99,000～101,000 甲欄 0人 720 x 6 = 4,320
			Assert.Equal(4320, Calc.CalcShouyoShotokuzei(700000, 600000, 0, 0, 0, true, 6));
			// 賞与 600,000 > 前月 18,000 x 10: (600,000 / 6 + 18,000 = 118,000 -> 117,000～119,000 の 1,640
			//  - 18,000 -> 88,000未満 0) x 6 = 9,840
			Assert.Equal(9840, Calc.CalcShouyoShotokuzei2(600000, 18000, 0, true, 6));
		}

		[Fact]
		public void MonthlyTableRulesBeyondItsColumnsAndRows()
		{
			TestApp.OpenNewFile(2024);
			// 88,000円未満の乙欄は 3.063%: 50,000 x 3.063% = 1,531.5 -> 1,531
			Assert.Equal(1531, Calc.CalcShotokuzeiOtsuran(50000));
			// Under the 甲欄, pay below 88,000 is taxed 0, unlike the 乙欄 rate above. A negative
			// amount under the 乙欄 also gives 0.
			Assert.Equal(0, Calc.CalcShotokuzei(50000, true, 0));
			Assert.Equal(0, Calc.CalcShotokuzeiOtsuran(-3000));
			// 7人を超える1人ごとに 1,610円: 599,000～602,000 の7人 10,810 - 2 x 1,610 = 7,590
			Assert.Equal(7590, Calc.CalcShotokuzei(600000, true, 9));
			// 表にない金額・欄は止める
			Assert.Throws<Exception>(() => Calc.CalcShotokuzei(90000, true, 0));
			Assert.Throws<Exception>(() => Calc.CalcShotokuzeiOtsuran(100000));
			// Assert.Throws requires exactly Exception, so each call must throw that type and not
			// a subclass of it.
			Assert.Throws<Exception>(() => Calc.CalcShotokuzei(800000, true, 0));
		}

		[Fact]
		public void EmploymentInsuranceNeedsARateForTheDate()
		{
			TestApp.OpenNewFile(2024);
			// The new file has no employment insurance rate for this date, so SetProcessDate
			// throws, and the message must be exactly SetKoyouHokenDate.
			Exception e = Assert.Throws<Exception>(() => Calc.SetProcessDate(new DateTime(2023, 3, 1)));
			Assert.Equal("SetKoyouHokenDate", e.Message);
		}

		[Fact]
		public void YearEndAdjustmentCollectsTheShortfallInDecember()
		{
			TestApp.OpenNewFile(2024);
			EmployeeData emp = NewEmployee(0);
			ModifyData mod = new ModifyData();
			mod.LoadModifyData(emp.sno);
			// Slots 0 to 11 are the months and slot 12 is the first bonus, giving year totals of
			// 12 x 300,000 + 500,000 = 4,100,000 pay, 12 x 45,000 + 75,000 = 615,000 social
			// insurance and 60,000 + 20,000 withheld.
			for (int i = 0; i < 12; i++)
			{
				mod.SetKazeiSum(i, 300000);
				mod.SetShaho(i, 45000);
				mod.SetGensen(i, 5000);
			}
			mod.SetKazeiSum(12, 500000);	// 賞与1回目
			mod.SetShaho(12, 75000);
			mod.SetGensen(12, 20000);
			mod.Save();

			NenmatsuData nen = NenmatsuData.LoadAll().Single();
			nen.nmt_seimei_shin = 60000;
			nen.CalcResult();
			nen.Save();

			// 給与所得 4,100,000 x 0.8 - 540,000 = 2,740,000
			// 控除 社保 615,000 + 生命保険 60,000 x 1/4 + 20,000 = 35,000 + 基礎 380,000 = 1,030,000
			// 課税所得 1,710,000 x 5% = 85,500, 源泉済み 60,000 + 20,000 = 80,000 -> 不足 5,500 を12月に徴収
			NenmatsuData saved = NenmatsuData.LoadAll().Single();
			// The shortfall is stored with a negative sign, and nmt_yokunenresult stays 0.
			Assert.Equal(-5500, saved.nmt_result);
			Assert.Equal(0, saved.nmt_yokunenresult);
		}

		[Fact]
		public void BonusRateOfAnOldFileReadsAfterTheUpgrade()
		{
			KyuyoFile file = TestApp.OpenNewFile(2024);
			EmployeeData emp = NewEmployee(0);
			// 税率列が sms_zeiritsu だけだった頃のファイル
			App.DB.Execute("alter table tb_shouyomeisai drop column sms_zeiritsu2");
			App.DB.Execute("alter table tb_shouyomeisai add column sms_zeiritsu SINGLE");
			App.DB.Execute("insert into tb_shouyomeisai (sms_smlsno, sms_kaisuu, sms_empsno, sms_zeiritsu) values (?, 1, ?, ?)",
				App.GetShouyoData(1).sml_sno, emp.sno, 4.084);

			// Reopening the same path with SwitchKyuyoFile must bring the altered table to the
			// current layout and still read the stored rate back as the float 4.084.
			App.SwitchKyuyoFile(file.Path);

			Assert.Equal(4.084f, ShouyoMeisaiData.LoadAll(App.GetShouyoData(1).sml_sno).Single().sms_zeiritsu);
		}

		/// <summary>
		/// Counts assertion failures instead of letting the default listener report them, and drops
		/// all written output.
		/// </summary>
		class FailureRecorder : TraceListener
		{
			public int Failures;
			public override void Write(string message) { }
			public override void WriteLine(string message) { }
			public override void Fail(string message, string detail) { Failures++; }
		}

		[Fact]
		public void StartUpSelfTestsPass()
		{
			TestApp.OpenNewFile(2024);
			// The current listeners are copied first, so the finally block can restore them even
			// when a self test throws.
			TraceListener[] listeners = Trace.Listeners.Cast<TraceListener>().ToArray();
			FailureRecorder recorder = new FailureRecorder();
			Trace.Listeners.Clear();
			Trace.Listeners.Add(recorder);
			try
			{
				Test.TestAll();
				Beta.NhUtil.TestAll();
			}
			finally
			{
				Trace.Listeners.Clear();
				Trace.Listeners.AddRange(listeners);
			}
			// Any failed assertion inside either self test raises the count above 0.
			Assert.Equal(0, recorder.Failures);
		}
	}
}
