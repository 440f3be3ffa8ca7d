/*
 * Holds one employee's year-end adjustment record joined with the employee row, loads it from and
 * saves it to tb_nenmatsu, and derives the adjustment from it. LoadAll and Load fill the fields
 * through CopyData, which also builds empData and its dependents. LoadAll also loads bonus slips
 * and empData.modifyData, which the monthly and bonus accessors read. The CalcN methods form a
 * chain: income totals (Calc1–Calc9), deductions (Calc10–Calc17), taxable income and annual tax
 * (Calc18–Calc21), and the difference against tax already withheld (Calc22), split by company
 * settings into this-year and next-year amounts (Calc25–Calc29). CalcResult stores that split in
 * nmt_result and nmt_yokunenresult, which Save writes back and the payslip helpers read.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace kyuyo
{
	public class NenmatsuData
	{
		/// <summary>
		/// The joined tb_nenmatsu/tb_employee row this object was filled from; Name reads employee
		/// columns from it directly.
		/// </summary>
		public DataRow row;
		public Int64 nmt_sno;
		public Int64 nmt_empsno;
		public Int64 nmt_seimei;	//個人生命保険料
		public Int64 nmt_kojinnenkin;	//個人年金保険料
		public Int64 nmt_jisin;		//地震保険料
		public Int64 nmt_tyoukisongai;	//長期損害保険料
		public Int64 nmt_kenkuhoken;
		public Int64 nmt_kokuminnenkin;
		public Int64 nmt_sonota;
		public Int64 nmt_shoukibo;	//小規模企業設備共済掛金
		public Int64 nmt_haiguushashotoku;	//配偶者の合計所得額
		public Int64 nmt_jyuutakukariire;	//住宅借入金
		public Int64 nmt_zensousikyuu;	//前職の総支給
		public Int64 nmt_zenshahokoujyo;	//前職の社保控除
		public Int64 nmt_zenshotokuzei;	//前職の所得税
		public Int64 nmt_result;		//調整結果
		public Int64 nmt_zennenresult;	//前年調整結果
		public Int64 nmt_yokunenresult;	//翌年調整結果
		/// <summary>
		/// Stays at 0001-01-01 when the stored value is empty or cannot be parsed; GetTekiyouString
		/// treats any year up to 1900 as unset.
		/// </summary>
		public System.DateTime nmt_kyojyukaishi; //居住開始
		public EmployeeData	empData;		//源泉票データ

		public Int64 nmt_seimei_shin;	//新生命
		public Int64 nmt_kojinnenkin_shin;	//新年金
		public Int64 nmt_kaigo_iryou;	//介護医療

		/// <summary>
		/// Filled only by LoadShouyoData, which LoadAll calls and Load does not.
		/// </summary>
		public ShouyoMeisaiData[] shouyoMeisaiData;


		public string		Name
		{
			get
			{
				return (string)row["emp_lname"] + "　" + (string)row["emp_fname"];
			}
		}

		/// <summary>
		/// After CalcResult at most one of the two fields is nonzero, because Calc25 is positive
		/// only when Calc22 is negative and Calc28/Calc29 only when it is positive, so the sum
		/// yields whichever one was set.
		/// </summary>
		public Int64	年末調整計算結果	//末締の月に明細に記載された金額
		{
			get
			{
				return nmt_result + nmt_yokunenresult;
			}
		}

		/// <summary>
		/// Updates every stored column except the key nmt_sno, which selects the row; the residence
		/// date is written as yyyy/MM/dd text, so an unset date is written as 0001/01/01.
		/// </summary>
		public void Save()
		{
			UpdateSQLBuilder sql = new UpdateSQLBuilder("tb_nenmatsu");
			sql.Add( "nmt_empsno",					nmt_empsno);
			sql.Add( "nmt_seimei",					nmt_seimei);
			sql.Add( "nmt_kojinnenkin",				nmt_kojinnenkin);
			sql.Add( "nmt_jisin",					nmt_jisin);
			sql.Add( "nmt_tyoukisongai",			nmt_tyoukisongai);
			sql.Add( "nmt_kenkuhoken",				nmt_kenkuhoken);
			sql.Add( "nmt_kokuminnenkin",			nmt_kokuminnenkin);
			sql.Add( "nmt_sonota",					nmt_sonota);
			sql.Add( "nmt_shoukibo",				nmt_shoukibo);
			sql.Add( "nmt_haiguushashotoku",		nmt_haiguushashotoku);
			sql.Add( "nmt_jyuutakukariire",			nmt_jyuutakukariire);
			sql.Add( "nmt_zensousikyuu",			nmt_zensousikyuu);
			sql.Add( "nmt_zenshahokoujyo",			nmt_zenshahokoujyo);
			sql.Add( "nmt_zenshotokuzei",			nmt_zenshotokuzei);
			sql.Add( "nmt_result",					nmt_result);
			sql.Add( "nmt_zennenresult",			nmt_zennenresult);
			sql.Add( "nmt_yokunenresult",			nmt_yokunenresult);
			sql.Add( "nmt_kyojyukaishi",			nmt_kyojyukaishi.ToString("yyyy/MM/dd"));
			sql.Add( "nmt_seimei_shin",				nmt_seimei_shin);
			sql.Add( "nmt_kojinnenkin_shin",		nmt_kojinnenkin_shin);
			sql.Add( "nmt_kaigo_iryou",				nmt_kaigo_iryou);
			sql.SetWhere("nmt_sno=?", nmt_sno);
			App.DB.Execute(sql);
		}

		/// <summary>
		/// Creates the tb_nenmatsu row for an employee with only nmt_empsno set; Load and LoadAll
		/// join on that column, so an employee without this row is not returned by either.
		/// </summary>
		public static void InitialInsert(Int64 emp_sno)
		{
			InsertSQLBuilder sql = new InsertSQLBuilder("tb_nenmatsu");
			sql.Add( "nmt_empsno", emp_sno);
			App.DB.Execute(sql);
		}

		private const string selectSQL = "select * from tb_nenmatsu, tb_employee where nmt_empsno=emp_sno order by emp_code";

		/// <summary>
		/// Returns one object per joined row in emp_code order, or an empty array for no rows;
		/// CopyData runs first because LoadShouyoData reads nmt_empsno and LoadModifyData needs the
		/// empData set there.
		/// </summary>
		public static NenmatsuData[] LoadAll()
		{
			DataRowCollection rows = App.DB.GetAll(selectSQL);

			NenmatsuData[] result = new NenmatsuData[rows.Count];

			int i = 0;
			foreach(DataRow row in rows)
			{
				result[i] = new NenmatsuData();
				CopyData(result[i], row);
				result[i].LoadShouyoData();
				result[i].empData.LoadModifyData();
				i++;
			}
			return result;
		}

		/// <summary>
		/// Copies every column into its field, then builds empData from the same row and loads its
		/// dependents, which the Calc16 and Count methods iterate.
		/// </summary>
		private static void    CopyData(NenmatsuData dat, DataRow row)
		{
			dat.row							= row;
			dat.nmt_sno						= DB.ToLong(row["nmt_sno"]);
			dat.nmt_empsno					= DB.ToLong(row["nmt_empsno"]);
			dat.nmt_seimei					= DB.ToLong(row["nmt_seimei"]);
			dat.nmt_kojinnenkin				= DB.ToLong(row["nmt_kojinnenkin"]);
			dat.nmt_jisin					= DB.ToLong(row["nmt_jisin"]);
			dat.nmt_tyoukisongai			= DB.ToLong(row["nmt_tyoukisongai"]);
			dat.nmt_kenkuhoken				= DB.ToLong(row["nmt_kenkuhoken"]);
			dat.nmt_kokuminnenkin			= DB.ToLong(row["nmt_kokuminnenkin"]);
			dat.nmt_sonota					= DB.ToLong(row["nmt_sonota"]);
			dat.nmt_shoukibo				= DB.ToLong(row["nmt_shoukibo"]);
			dat.nmt_haiguushashotoku		= DB.ToLong(row["nmt_haiguushashotoku"]);
			dat.nmt_jyuutakukariire			= DB.ToLong(row["nmt_jyuutakukariire"]);
			dat.nmt_zensousikyuu			= DB.ToLong(row["nmt_zensousikyuu"]);
			dat.nmt_zenshahokoujyo			= DB.ToLong(row["nmt_zenshahokoujyo"]);
			dat.nmt_zenshotokuzei			= DB.ToLong(row["nmt_zenshotokuzei"]);
			dat.nmt_result					= DB.ToLong(row["nmt_result"]);
			dat.nmt_zennenresult			= DB.ToLong(row["nmt_zennenresult"]);
			dat.nmt_yokunenresult			= DB.ToLong(row["nmt_yokunenresult"]);
			// TryParse sets DateTime.MinValue, which is also 0001-01-01, on failure, so an empty
			// or malformed value leaves the date at the unset marker.
			dat.nmt_kyojyukaishi			= new System.DateTime(1,1,1);
			System.DateTime.TryParse(DB.ToString(row["nmt_kyojyukaishi"]), out dat.nmt_kyojyukaishi);
			dat.nmt_seimei_shin				= DB.ToLong(row["nmt_seimei_shin"]);
			dat.nmt_kojinnenkin_shin		= DB.ToLong(row["nmt_kojinnenkin_shin"]);
			dat.nmt_kaigo_iryou				= DB.ToLong(row["nmt_kaigo_iryou"]);
			
			dat.empData  = new EmployeeData();
			dat.empData.FromRow(row);
			dat.empData.LoadHuyouShinzokuData();
		}

		/// <summary>
		/// Fetches one employee's joined record; unlike LoadAll it calls neither LoadShouyoData nor
		/// empData.LoadModifyData.
		/// </summary>
		public static NenmatsuData Load(Int64 emp_sno)
		{
			DataRowCollection rows = App.DB.GetAll(
				"select * from tb_employee, tb_nenmatsu where emp_sno=nmt_empsno and emp_sno=?", 
				emp_sno);
			
			// The first joined row is taken before the assertion runs; the join needs a
			// tb_nenmatsu row for this employee.
			DataRow row = rows[0];
			App.Assert(row != null);

			NenmatsuData result = new NenmatsuData();
			CopyData(result, row);
			return result;
		}

		public void LoadShouyoData()
		{
			shouyoMeisaiData = ShouyoMeisaiData.LoadAllByEmployee(nmt_empsno);
		}

		/// <summary>
		/// Returns the month and day of that month's pay date as unpadded strings, e.g. a 25 March
		/// date gives "3" and "25".
		/// </summary>
		public void GetSikyuubi(Int64 month, out string shiharaiMonth, out string shiharaiDay)
		{
			DateTime t = App.GetKyuyoData((int)month).kml_sikyuubi;
			shiharaiMonth = t.Month.ToString();
			shiharaiDay = t.Day.ToString();
		}

		/// <summary>
		/// Months 1–12 map to modifyData slots 0–11, e.g. month 3 reads slot 2; the bonus accessors
		/// below use slots 12–15.
		/// </summary>
		public Int64		Sousikyuugaku(Int64 month)
		{
			return empData.modifyData.GetKazeiSum((int)month - 1);
		}

		public Int64		Koujyogaku(Int64 month)
		{
			return empData.modifyData.GetShaho((int)month - 1);
		}

		/// <summary>
		/// Taxable total minus social insurance for the month, floored at 0, e.g. 100000 taxable
		/// and 120000 insurance give 0.
		/// </summary>
		public Int64		KoujyogoKyuuyo(Int64 month)
		{
			long result = empData.modifyData.GetKazeiSum((int)month - 1) - empData.modifyData.GetShaho((int)month - 1);
			if ( result < 0 ) result = 0;
			return result;
		}

		public Int64		SanshutuZeigaku(Int64 month)
		{
			return empData.modifyData.GetGensen((int)month - 1);
		}

		/// <summary>
		/// Returns the same withholding value as SanshutuZeigaku.
		/// </summary>
		public Int64		SashihikiTyoushuugaku(Int64 month)
		{
			return empData.modifyData.GetGensen((int)month - 1);
		}

		public Int64    HuyouShinzoku(Int64 month)
		{
			return empData.modifyData.GetHuyouShinzoku((int)month - 1);
		}

		//--------------------------------
		//賞与明細用メソッド

		public Int64		ShouyoSousikyuugaku(int count)
		{	//count は 1~4
			// Bonus count 1–4 maps to modifyData slots 12–15, e.g. the second bonus reads slot 13.
			return empData.modifyData.GetKazeiSum( 11 + count );
		}

		public Int64		ShouyoKoujyogaku(int count)
		{//count は 1~4
			return empData.modifyData.GetShaho( 11 + count );
		}

		public Int64		ShouyoKoujyogoShouyo(int count)
		{
			return Util.ToNonNegative( ShouyoSousikyuugaku(count) - ShouyoKoujyogaku(count) );
		}

		public Int64    ShouyoHuyouShinzoku(int count)
		{
			return empData.modifyData.GetHuyouShinzoku( 11 + count );
		}

		public Int64		ShouyoSanshutuZeigaku(int count)
		{	//count は 1~4
			return empData.modifyData.GetGensen( 11 + count );
		}

		public Int64		ShouyoSashihikiTyoushuugaku(int count)
		{//count は 1~4
			return empData.modifyData.GetGensen( 11 + count );
		}

		/// <summary>
		/// The previous employer's gross plus the twelve monthly taxable totals; bonuses are added
		/// separately in Calc7.
		/// </summary>
		public Int64 Calc1()
		{
			Int64 result = nmt_zensousikyuu;
			
			for(int i=1; i<=12; i++) {
				result += Sousikyuugaku((Int64)i);
			}
			return result;
		}

		public Int64 Calc2()
		{
			Int64 result = nmt_zenshahokoujyo;
			
			for(int i=1; i<=12; i++) {
				result += Koujyogaku((Int64)i);
			}
			return result;
		}

		/// <summary>
		/// Unlike KoujyogoKyuuyo, the difference here is not floored at 0.
		/// </summary>
		public Int64 TotalKoujyogoKyuuyo()
		{
			return Calc1() - Calc2();
		}

		/// <summary>
		/// Includes the previous employer's income tax, whereas TotalSashihikiTyoushuugaku sums
		/// only the twelve months.
		/// </summary>
		public Int64 Calc3()
		{
			Int64 result = nmt_zenshotokuzei;
			for(int i=1; i<=12; i++) {
				result += SanshutuZeigaku((Int64)i);
			}
			return result;
		}

		public Int64 TotalSashihikiTyoushuugaku()
		{
			Int64 result = 0;
			for(int i=1; i<=12; i++) {
				result += SashihikiTyoushuugaku((Int64)i);
			}
			return result;
		}

		/// <summary>
		/// Bonus totals read ShouyoKazeiSum, ShouyoShaho and ShouyoGensen with 1–4, not the
		/// slot-based Get methods used by the per-bonus accessors above.
		/// </summary>
		public Int64 Calc4()
		{
			Int64 result = 0;
			for(int i=1; i<=4; i++) {
				result += empData.modifyData.ShouyoKazeiSum(i);
			}
			return result;
		}

		public Int64 Calc5()
		{
			Int64 result = 0;
			for(int i=1; i<=4; i++) {
				result += empData.modifyData.ShouyoShaho(i);
			}
			return result;
		}

		/// <summary>
		/// Each bonus's difference goes through Util.ToNonNegative on its own before the four are
		/// summed.
		/// </summary>
		public Int64 ShouyoTotalKoujyogoKyuuyo()
		{
			Int64 result = 0;
			for(int i=1; i<=4; i++) {
				result += Util.ToNonNegative( empData.modifyData.ShouyoKazeiSum(i) - empData.modifyData.ShouyoShaho(i) );
			}
			return result;
		}

		public Int64 Calc6()
		{
			Int64 result = 0;
			for(int i=1; i<=4; i++) {
				result += empData.modifyData.ShouyoGensen(i);
			}
			return result;
		}

		public Int64 Calc7()
		{	//月支給総額合計と賞与支給総額合計
			return Calc1() + Calc4();
		}

		public Int64 Calc8()
		{	//月税額合計と賞与税額合計
			return Calc3() + Calc6();
		}

		/// <summary>
		/// The annual gross from salary and bonuses, including the previous employer, is converted
		/// by Calc.KyuyoShotokuKoujyogoKyuyo into the figure that Calc18 reduces by deductions.
		/// </summary>
		public Int64 Calc9()
		{
			return Calc.KyuyoShotokuKoujyogoKyuyo(Calc7());
		}

		//--------

		public Int64 Calc10()
		{	//社保
			return Calc2() + Calc5();
		}

		public Int64 Calc11()
		{
			// Sum of the three entered premium fields.
			return (nmt_kenkuhoken + nmt_kokuminnenkin + nmt_sonota);
		}

		public Int64 Calc12()
		{
			return (nmt_shoukibo);
		}

		/// <summary>
		/// Old and new amounts are each converted by the Calc helpers. For life and pension, the
		/// combined amount is capped at 40000 but not below the old amount alone. The care/medical
		/// amount is then added, and the total is rounded up and capped at 120000. Example: a=30000
		/// and b=20000 give A=40000 and B=40000; with C=40000 and E=40000 the 120000 sum stays at
		/// the cap.
		/// </summary>
		public Int64 Calc13()
		{
			double a = Calc.SeimeiHokenryouKoujyoShin(nmt_seimei_shin);
			double b = Calc.SeimeiHokenryouKoujyoKyuu(nmt_seimei);

			double A = Math.Min(a + b, 40000);
			// Math.Max keeps the old deduction if it alone exceeds the 40000 combined cap, e.g.
			// b=50000 gives B=50000.
			double B = Math.Max(b, A);

			double C = Calc.SeimeiHokenryouKoujyoShin(nmt_kaigo_iryou);

			double d = Calc.SeimeiHokenryouKoujyoShin(nmt_kojinnenkin_shin);
			double e = Calc.SeimeiHokenryouKoujyoKyuu(nmt_kojinnenkin);

			double D = Math.Min(d + e, 40000);
			double E = Math.Max(e, D);

			long result = (long)(Math.Ceiling(B + C + E));

			result = Math.Min(result, 120000);

			return result;
		}

		/// <summary>
		/// The earthquake premium counts up to 50000. The long-term premium counts in full up to
		/// 10000, as half plus 5000 up to 20000, and as 15000 above that. The sum is capped at
		/// 50000. Example: jisin 60000 and tyoukisongai 15000 give 50000 + 12500, capped to 50000.
		/// </summary>
		public Int64 Calc14()
		{
			Int64 calc1 = Math.Min(nmt_jisin, 50000);
			Int64 calc2;
			if ( nmt_tyoukisongai <= 10000 )
				calc2 = nmt_tyoukisongai;
			else if ( nmt_tyoukisongai <= 20000 )
				calc2 = (Int64)(Math.Ceiling( nmt_tyoukisongai * 0.5 + 5000 ));
			else
				calc2 = 15000;

			return Math.Min(calc1 + calc2, 50000);
		}

		/// <summary>
		/// Spouse income at or below this bound sends the spouse to Calc16_Haiguusha and the
		/// IsXxxKoujyoTaishouHaiguusha checks; above it, the tiered amount of Calc15 applies.
		/// </summary>
		public const Int64 配偶者が控除対象となる配偶者所得の最大つまり380000 = 380000;

		/// <summary>
		/// Tiered on spouse income: 0 at or below the bound, then steps falling from 380000 to
		/// 30000, and 0 from 760000 up. Example: 420000 falls in the under-450000 band and yields
		/// 360000, as does exactly 400000.
		/// </summary>
		public Int64 Calc15()
		{	//配偶者所得
			Int64 result;

			if ( nmt_haiguushashotoku <= 配偶者が控除対象となる配偶者所得の最大つまり380000 )
				result = 0;
			else if ( nmt_haiguushashotoku < 400000 )
				result = 380000;
			else if ( nmt_haiguushashotoku < 450000 )
				result = 360000;
			else if ( nmt_haiguushashotoku < 500000 )
				result = 310000;
			else if ( nmt_haiguushashotoku < 550000 )
				result = 260000;
			else if ( nmt_haiguushashotoku < 600000 )
				result = 210000;
			else if ( nmt_haiguushashotoku < 650000 )
				result = 160000;
			else if ( nmt_haiguushashotoku < 700000 )
				result = 110000;
			else if ( nmt_haiguushashotoku < 750000 )
				result = 60000;
			else if ( nmt_haiguushashotoku < 760000 )
				result = 30000;
			else
				result = 0;

			return result;
		}

		//--------------

		public const int KISOKOUJYO = 380000;

		/// <summary>
		/// The basic deduction plus additions for shougaishakubun, kahukubun and
		/// kinrougakuseikubun. Example: shougaishakubun 2 with ProcessYear 2012 and kahukubun 1
		/// gives 380000 + 750000 + 270000 = 1400000.
		/// </summary>
		public static Int64 CalcHonninJikouKoujyo(EmployeeData empData)
		{
			Int64 result = 0;
			
			result += KISOKOUJYO;

			if ( empData.shougaishakubun == 1 )
				result += 270000;
			else if ( empData.shougaishakubun == 2 ) {
				// For code 2 the addition depends on the processing year: 400000 up to 2010,
				// 750000 after.
				if ( App.ProcessYear <= 2010 ) {
					result += 400000;
				}
				else {
					result += (270000 + 480000);
				}
			}

			if ( empData.kahukubun == KAHU )
				result += 270000;
			else if ( empData.kahukubun == TOKUBETSU_KAHU )
				result += 350000;
			// A separate if, but the three kahukubun codes are distinct, so at most one of these
			// additions applies.
			if ( empData.kahukubun == KAOTTO )
				result += 270000;

			if ( empData.kinrougakuseikubun == true )
				result += 270000;

			return result;
		}


		private const Int64 KAHU = 1;
		private const Int64 TOKUBETSU_KAHU = 2;
		private const Int64 KAOTTO = 3;

		/// <summary>
		/// Subtracts the basic deduction so that Calc16 can add it separately through
		/// Calc16_KisoKoujyo without counting it twice.
		/// </summary>
		public Int64 Calc16_Honnin()
		{	//本人の人的控除
			return CalcHonninJikouKoujyo(empData) - Calc16_KisoKoujyo();
		}

		public Int64 Calc16_KisoKoujyo()
		{
			return KISOKOUJYO;
		}

		/// <summary>
		/// Only the first used entry flagged as spouse is considered. Its deduction counts only
		/// when spouse income is within the bound; otherwise this returns 0 and Calc15 covers the
		/// spouse.
		/// </summary>
		public Int64 Calc16_Haiguusha()
		{
			Int64 result = 0;
			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.hsz_haiguu && data.IsUsed() )
				{
					if ( nmt_haiguushashotoku <= 配偶者が控除対象となる配偶者所得の最大つまり380000 ) {
						result = data.CalcKoujyo();
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds CalcKoujyo of every entry not flagged as spouse.
		/// </summary>
		public Int64 Calc16_HuyouShinzoku()
		{
			Int64 result = 0;
			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.hsz_haiguu == true )
					continue;

				result += data.CalcKoujyo();
			}
			return result;
		}

		/// <summary>
		/// Equals CalcHonninJikouKoujyo plus the spouse and dependent deductions, since the basic
		/// deduction removed in Calc16_Honnin is added back as calc4.
		/// </summary>
		public Int64 Calc16()
		{	//人的控除額
			Int64 calc1 = Calc16_Honnin();
			Int64 calc2 = Calc16_Haiguusha();
			Int64 calc3 = Calc16_HuyouShinzoku();
			Int64 calc4 = Calc16_KisoKoujyo();
			
			return calc1 + calc2 + calc3 + calc4;
		}

		public Int64 Calc17()
		{	//所得控除合計額
			// Total deductions: social insurance (Calc10), entered premiums (Calc11–Calc14), the
			// tiered spouse amount (Calc15) and personal deductions (Calc16).
			return Calc10() + Calc11() + Calc12() + Calc13() + Calc14() + Calc15() + Calc16();
		}

		//--------------

		public Int64 Calc18()
		{	//年末調整の算出所得金額
			// Income after deductions is passed to Util.Kirisute with 3 and floored at 0 before
			// Calc19 looks up the tax.
			Int64 result = Util.Kirisute(Calc9() - Calc17(), 3);

			if ( result < 0 )
				return 0;
			else
				return result;
		}

		public Int64 Calc19()
		{	//年末調整における所得税額（前月）
			return Calc.SanshutuNenzeigaku(Calc18());
		}

		public Int64 Calc20()
		{	//住宅借入金
			return nmt_jyuutakukariire;
		}

		public Int64 Calc21()
		{	//年末調整額（差引后）
			// Annual tax less the housing loan amount, passed to Util.Kirisute with 2 and floored
			// at 0.
			Int64 result = Util.Kirisute(Calc19() - Calc20(), 2);
			if ( result >= 0 )
				return result;
			else
				return 0;
		}

		public Int64 Calc22()
		{	//給与所得からの控除額
			// Positive when the annual tax exceeds tax already withheld (Calc8), negative when too
			// much was withheld, e.g. Calc21 100000 and Calc8 120000 give -20000.
			return Calc21() - Calc8();
		}

		public Int64 Calc23()
		{	//賞
			return 0;
		}

		public Int64 Calc24()
		{	//他社平社月
			return 0;
		}

		public Int64 Calc25()
		{	//税額の差引額
			// Turns a negative Calc22 into a positive overpayment; Calc23 and Calc24 always return
			// 0, so -20000 becomes 20000.
			if ( Calc22() < 0 )
				return Math.Abs(Calc22()) - Calc23() - Calc24();
			else
				return 0;
		}

		public Int64 Calc26()
		{	//本年内差引不足額　負金額　本月
			// The overpayment goes to this year (Calc26) or next year (Calc27) by
			// NenmatsuIsHonnenKanpu, so only one of the pair can be nonzero.
			Int64 calc = Calc25();
			if ( App.Company.NenmatsuIsHonnenKanpu() && (calc > 0) )
				return calc;
			else
				return 0;
		}

		public Int64 Calc27()
		{	//翌年へ送る負金額　負金額　次月
			Int64 calc = Calc25();
			if ( (!App.Company.NenmatsuIsHonnenKanpu()) && (calc > 0) )
				return calc;
			else
				return 0;
		}

		public Int64 Calc28()
		{	//本年内還付額　負金額　本月
			// An underpayment (positive Calc22) is split the same way by NenmatsuIsHonnenTyoushuu
			// into Calc28 or Calc29.
			Int64 calc = Calc22();
			if ( App.Company.NenmatsuIsHonnenTyoushuu() && (calc > 0) )
				return calc;
			else
				return 0;
		}

		public Int64 Calc29()
		{	//翌年へ送る過収額　負金額　次月
			Int64 calc = Calc22();
			if ( (!App.Company.NenmatsuIsHonnenTyoushuu()) && (calc > 0) )
				return calc;
			else
				return 0;
		}

		// ----------

		public void CalcResult()
		{
			// Stores refund minus collection, so positive means refund and negative means
			// collection; e.g. the 20000 overpayment above with this-year refunds gives nmt_result
			// 20000 and nmt_yokunenresult 0. Save writes both back.
			nmt_result			= this.Calc26() - this.Calc28();
			nmt_yokunenresult	= this.Calc27() - this.Calc29();
		}

		/// <summary>
		/// Recomputes the values CalcResult stores, without storing them.
		/// </summary>
		public Int64 HonnenGaku()	// 還付-徴収
		{
			return Calc26() - Calc28();
		}

		public Int64 YokunenGaku()	// 還付-徴収
		{
			return Calc27() - Calc29();
		}

		/// <summary>
		/// Months 1 and 2 show the previous year's result and month 12 this year's. A positive
		/// amount shows only in a month the company marks for refund, a negative one only in a
		/// month marked for collection, and every other month gives 0.
		/// </summary>
		public Int64 GetGakuToShowKyuyoMeisaiForm(int month)
		{
			Int64 gaku;
			if ( month == 1 || month == 2 )
			{
				if ( App.Company.IsDoNenmatsuKanpu(month) && nmt_zennenresult > 0 )
					gaku = nmt_zennenresult;
				else if ( App.Company.IsDoNenmatsuTyoushuu(month) && nmt_zennenresult < 0 )
					gaku = nmt_zennenresult;
				else
					gaku = 0;
			}
			else if ( month == 12 )
			{
				if ( App.Company.IsDoNenmatsuKanpu(month) && nmt_result > 0 )
					gaku = nmt_result;
				else if ( App.Company.IsDoNenmatsuTyoushuu(month) && nmt_result < 0 )
					gaku = nmt_result;
				else
					gaku = 0;
			}
			else
				gaku = 0;
			return gaku;
		}

		/// <summary>
		/// kahukubun is matched against the private constants 1, 2 and 3.
		/// </summary>
		public bool IsKahu()	{	return empData.kahukubun == KAHU;	}
		public bool IsTokubetsuKahu()	{	return empData.kahukubun == TOKUBETSU_KAHU;	}
		public bool IsKaotto()	{	return empData.kahukubun == KAOTTO;	}
		public bool IsKinrouGakusei() { return empData.kinrougakuseikubun; }
		public bool IsHonninShougaisha() { return empData.shougaishakubun == 1; }
		public bool IsHonninTokubetsuShougaisha() { return empData.shougaishakubun == 2; }

		/// <summary>
		/// Counts the employee, the spouse through empData.Haiguusha, and used non-spouse
		/// dependents, each only when its flag argument is true.
		/// </summary>
		public int CountShougaisha(bool honnin, bool haiguusha, bool huyouShinzoku)
		{
			int count = 0;
			if ( honnin && IsHonninShougaisha() )
				count++;
			if ( haiguusha && empData.Haiguusha != null && empData.Haiguusha.IsShougaisha() )
			{
				count++;
			}
			if ( huyouShinzoku )
				count += CountHuyouShinzokuShougaisha(false);
			return count;
		}

		/// <summary>
		/// Counts used dependents with IsShougaisha; spouse entries count only when haiguusha is
		/// true.
		/// </summary>
		public int CountHuyouShinzokuShougaisha(bool haiguusha)
		{
			int count = 0;
			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.IsUsed() )
					if ( (data.hsz_haiguu == false || haiguusha == true) &&
						data.IsShougaisha() )
						count ++;
			}
			return count;
		}

		/// <summary>
		/// The employee plus the live-in and not-live-in cases; false is passed as honnin to the
		/// not-live-in count so the employee is not counted twice.
		/// </summary>
		public int CountTokubetsuShougaisha(bool honnin, bool haiguusha)
		{
			int count = 0;
			if ( honnin && IsHonninTokubetsuShougaisha() )
				count ++;
			
			count += CountDoukyoTokubetsuShougaisha(haiguusha)
				+ CountHidoukyoTokubetsuShougaisha(false, haiguusha);

			return count;
		}

		public int CountHidoukyoTokubetsuShougaisha(bool honnin, bool haiguusha)
		{
			int count = 0;
			if ( honnin && IsHonninTokubetsuShougaisha() )
				count ++;

			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.IsUsed() )
					if ( data.IsTokubetsuShougaisha() &&
						(data.hsz_haiguu == false || haiguusha == true) &&
						data.hsz_doukyo == false )
						count ++;
			}
			return count;
		}

		public int CountDoukyoTokubetsuShougaisha(bool haiguusha)
		{
			int count = 0;

			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.IsUsed() )
					if ( data.IsTokubetsuShougaisha() &&
						(data.hsz_haiguu == false || haiguusha == true) &&
						data.hsz_doukyo == true )
						count ++;
			}
			return count;
		}

		/// <summary>
		/// Among non-spouse entries, roujin dependents with IsDoukyoRoushin are counted here and
		/// the rest by CountSonotaRoujin, so the two counts never overlap.
		/// </summary>
		public int CountDoukyoRoushin()
		{
			int	count = 0;
			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.IsUsed() )
					if ( data.hsz_haiguu == false &&
						data.IsDoukyoRoushin() == true )
						count ++;
			}
			return count;
		}

		public int CountSonotaRoujin()
		{
			int count = 0;
			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.IsUsed() )
					if ( data.hsz_haiguu == false &&
						data.IsRoujin() == true &&
						data.IsDoukyoRoushin() == false )
						count ++;
			}
			return count;
		}

		public int CountTokuteiHuyouShinzoku()
		{
			int count = 0;
			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.IsUsed() )
					if ( data.hsz_haiguu == false &&
						data.IsTokuteiHuyouShinzoku() == true )
						count ++;
			}
			return count;
		}

		/// <summary>
		/// Counts used entries that are neither tokutei, roujin nor nenshou and have a nonzero
		/// deduction; spouse entries count only when haiguu is true.
		/// </summary>
		public int 控除対象一般扶養親族数(bool haiguu)
		{
			int count = 0;
			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.IsUsed() )
					if ( (data.hsz_haiguu == false || haiguu == true) &&
						data.IsTokuteiHuyouShinzoku() == false && 
						data.IsRoujin() == false &&
						data.CalcKoujyo() != 0 && 
						data.IsNenshou() == false )
						count ++;
			}
			return count;
		}

		/// <summary>
		/// Needs a spouse and spouse income within the bound; IsRoujin splits this from
		/// IsRoujinKoujyoTaishouHaiguusha, so at most one of the two is true.
		/// </summary>
		public bool IsIppanKoujyoTaishouHaiguusha()
		{	//一般控除
			if ( nmt_haiguushashotoku <= 配偶者が控除対象となる配偶者所得の最大つまり380000 && empData.Haiguusha != null && 
				!empData.Haiguusha.IsRoujin() )
				return true;
			else
				return false;
		}

		public bool IsRoujinKoujyoTaishouHaiguusha()
		{	//老人控除対象
			if ( nmt_haiguushashotoku <= 配偶者が控除対象となる配偶者所得の最大つまり380000 && empData.Haiguusha != null && 
				empData.Haiguusha.IsRoujin() )
				return true;
			else
				return false;
		}

        /// <summary>
        /// Builds the remarks text. It lists the spouse as hsz_zokugara：hsz_name when within the
        /// income bound, and each used non-spouse dependent, marked (年少) under age 16.
        /// Prior-employer amounts go on a new line when that gross is nonzero, followed by the
        /// residence start when set and a marker when jyuumintyoushuu is 0.
        /// </summary>
        public string GetTekiyouString()
        {
            string result = "";

            if (empData.HasHaiguusha() && nmt_haiguushashotoku <= 配偶者が控除対象となる配偶者所得の最大つまり380000)
            {
				result += empData.Haiguusha.hsz_zokugara + "：" + empData.Haiguusha.hsz_name + "  ";
            }
			foreach ( HuyouShinzokuData data in empData.huyouShinzokuData )
			{
				if ( data.IsUsed() && data.hsz_haiguu == false )
				{
					result += data.hsz_zokugara + "：" + data.hsz_name;
					if (data.GetNenmatsuAge() < 16)
					{
						result += "(年少)";
					}
					result += "　";
				}
			}

			if ( nmt_zensousikyuu != 0 )
				result += string.Format("\n前職（給与  {0}  社保  {1}  税額  {2})", Util.FormatMoney(nmt_zensousikyuu), Util.FormatMoney(nmt_zenshahokoujyo), Util.FormatMoney(nmt_zenshotokuzei));

            // A year above 1900 skips the 0001-01-01 unset value left by CopyData.
            if (nmt_kyojyukaishi.Year > 1900)
            {
                result += "    居住開始 " + Util.WarekiGengouYear(nmt_kyojyukaishi.Year) + nmt_kyojyukaishi.ToString("年MM/dd");
            }

            if (empData.jyuumintyoushuu ==0)
            {
                result =result+"　【普通徴収希望】";
            }
			
            return result;
        }

		/// <summary>
		/// For a month set for refund or collection, returns this year's result when the company
		/// settles that kind in the current year, otherwise the previous year's carried result;
		/// other months give 0.
		/// </summary>
		public Int64 GetTyouseiGaku(int month)
		{
			if ( App.Company.IsDoNenmatsuKanpu(month) )
			{
				if ( App.Company.NenmatsuIsHonnenKanpu() )
					return nmt_result;
				else
					return this.nmt_zennenresult;
			}
			else if ( App.Company.IsDoNenmatsuTyoushuu(month) )
			{
				if ( App.Company.NenmatsuIsHonnenTyoushuu() )
					return nmt_result;
				else
					return nmt_zennenresult;
			}
			else
				return 0;
		}

		private bool IsTotalKyuyoOver2000()
		{
			// True when the annual taxable total is 20,000,000 or more.
			return empData.modifyData.NenkanTotalKazei() >= 20000000;
		}

		public bool Do年末調整()
		{
			// False when the employee is not flagged nenmatsutaishou or the annual taxable total
			// reaches 20,000,000.
			if ( !empData.nenmatsutaishou || IsTotalKyuyoOver2000() )
				return false;
			else
				return true;
		}
	}
}
