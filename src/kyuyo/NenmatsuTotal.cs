/*
 * Sums many employees' NenmatsuData into company-wide totals. Total walks each record once, adding
 * the prior-employer amounts and, slot by slot, the twelve monthly and four bonus values into five
 * 16-slot arrays: slots 0–11 for months and 12–15 for bonuses. The accessors read single slots,
 * Calc1–Calc3 add the month slots to the prior-employer totals, and Calc4–Calc6 add the bonus
 * slots.
 */
using System;

namespace kyuyo
{
	public class NenmatsuTotal
	{
		public NenmatsuTotal()
		{
		}

		/// <summary>
		/// Twelve month slots followed by four bonus slots.
		/// </summary>
		public const int ROW_COUNT = 16;

		public Int64	nmt_zensousikyuu;	//前職の総支給
		public Int64	nmt_zenshahokoujyo;	//前職の社保控除
		public Int64	nmt_zenshotokuzei;	//前職の所得税

		private Int64[]	Sousikyuu	= new Int64[ROW_COUNT];
		private Int64[]	Shaho		= new Int64[ROW_COUNT];
		/// <summary>
		/// Monthly values are floored at 0 per employee by KoujyogoKyuuyo before summing, so this
		/// can exceed Sousikyuu minus Shaho; e.g. employees at 100000/120000 and 300000/40000 add 0
		/// and 260000, giving 260000 rather than 240000.
		/// </summary>
		private Int64[]	ShahoKoujyogo = new Int64[ROW_COUNT];
		private Int64[]	SanshutuZeigaku_ = new Int64[ROW_COUNT];
		private Int64[]	Sashihiki	= new Int64[ROW_COUNT];

		/// <summary>
		/// An empty array gives all zeros; every record's empData.modifyData is read, as loaded by
		/// LoadAll.
		/// </summary>
		public static NenmatsuTotal Total(NenmatsuData[] dat)
		{
			NenmatsuTotal result = new NenmatsuTotal();

			foreach(NenmatsuData data in dat)
			{
				result.nmt_zensousikyuu += data.nmt_zensousikyuu;	//前職の総支給
				result.nmt_zenshahokoujyo += data.nmt_zenshahokoujyo;	//前職の社保控除
				result.nmt_zenshotokuzei += data.nmt_zenshotokuzei;	//前職の所得税

				for(int i = 1; i <= 12; i++)
				{
					result.Sousikyuu[i-1] += data.Sousikyuugaku(i);
					result.Shaho[i-1] += data.Koujyogaku(i);
					result.ShahoKoujyogo[i-1] += data.KoujyogoKyuuyo(i);
					result.SanshutuZeigaku_[i-1] += data.SanshutuZeigaku(i);
					result.Sashihiki[i-1] += data.SashihikiTyoushuugaku(i);
				}

				for(int i = 1; i <= 4; i++)
				{
					result.Sousikyuu[12+i-1] += data.ShouyoSousikyuugaku(i);
					result.Shaho[12+i-1] += data.ShouyoKoujyogaku(i);
					result.ShahoKoujyogo[12+i-1] += data.ShouyoKoujyogoShouyo(i);
					result.SanshutuZeigaku_[12+i-1] += data.ShouyoSanshutuZeigaku(i);
					result.Sashihiki[12+i-1] += data.ShouyoSashihikiTyoushuugaku(i);
				}
			}

			return result;
		}

		/// <summary>
		/// Month 1–12 reads slot month-1; values 13–16 reach the bonus slots, and anything outside
		/// 1–16 throws IndexOutOfRangeException.
		/// </summary>
		public Int64 Sousikyuugaku(int month)
		{
			return Sousikyuu[month - 1];
		}

		public Int64 Koujyogaku(int month)
		{
			return Shaho[month - 1];
		}

		public Int64 KoujyogoKyuuyo(int month)
		{
			return ShahoKoujyogo[month - 1];
		}

		public Int64 SanshutuZeigaku(int month)
		{
			return SanshutuZeigaku_[month - 1];
		}

		public Int64 SashihikiTyoushuugaku(int month)
		{
			return Sashihiki[month - 1];
		}

		/// <summary>
		/// kaisuu 1–4 reads slots 12–15, e.g. 2 reads slot 13.
		/// </summary>
		public Int64		ShouyoSousikyuugaku(int kaisuu)
		{	//kaisu は 1~4
			return Sousikyuu[12 + kaisuu - 1];
		}

		public Int64		ShouyoKoujyogaku(int kaisuu)
		{//kaisu は 1~4
			return Shaho[12 + kaisuu - 1];
		}

		public Int64		ShouyoKoujyogoShouyo(int kaisuu)
		{//kaisu は 1~4
			return ShahoKoujyogo[12 + kaisuu - 1];
		}

		public Int64		ShouyoSanshutuZeigaku(int kaisuu)
		{	//kaisu は 1~4
			return SanshutuZeigaku_[12 + kaisuu - 1];
		}

		public Int64		ShouyoSashihikiTyoushuugaku(int kaisuu)
		{//kaisu は 1~4
			return Sashihiki[12 + kaisuu - 1];
		}

		public Int64 Calc1()
		{
			// Adds all employees' prior-employer gross to the twelve month slots; the bonus slots
			// are summed by Calc4.
			Int64 result = nmt_zensousikyuu;
			
			for(int i=0; i<12; i++) {
				result += Sousikyuu[i];
			}
			return result;
		}

		public Int64 Calc2()
		{
			Int64 result = nmt_zenshahokoujyo;
			
			for(int i=0; i<12; i++) {
				result += Shaho[i];
			}
			return result;
		}

		public Int64 Calc3()
		{
			Int64 result = nmt_zenshotokuzei;
			for(int i=0; i<12; i++) {
				result += SanshutuZeigaku_[i];
			}
			return result;
		}

		//--------------------------------

		public Int64 Calc4()
		{
			Int64 result = 0;
			for(int i=1; i<=4; i++) {
				result += ShouyoSousikyuugaku( i );
			}
			return result;
		}

		public Int64 Calc5()
		{
			Int64 result = 0;
			for(int i=1; i<=4; i++) {
				result += ShouyoKoujyogaku( i );
			}
			return result;
		}

		public Int64 Calc6()
		{
			Int64 result = 0;
			for(int i=1; i<=4; i++) {
				result += ShouyoSanshutuZeigaku( i );
			}
			return result;
		}
	}
}
