/*
 * Pins down the arithmetic helpers the payroll screens rely on: number parsing with unit letters,
 * a substring that tolerates overlong lengths, era and city extraction, two age rules, cutoff date
 * ranges, workday counts, the annual tax brackets and several rounding modes.
 */
using System;
using Beta;
using Xunit;

namespace kyuyo.Tests
{
	public class RuleTests
	{
		/// <summary>
		/// The cases cover commas, digits after the last letter and a minus term giving 9995. They
		/// also cover a letter with no digits before it, which adds nothing to the expected 5.
		/// </summary>
		[Theory]
		[InlineData("25m9s", 259000)]
		[InlineData("25m9s500", 259500)]
		[InlineData("1o2m3s4h", 100023400)]
		[InlineData("3M", 30000)]
		[InlineData("1,234", 1234)]
		[InlineData("1m-5", 9995)]
		[InlineData("xm5", 5)]
		public void ParseLongExReadsUnitLetters(string text, long expected)
		{
			Assert.Equal(expected, IntegerTextBox.ParseLongEx(text));
		}

		[Fact]
		public void VbSubstringGivesTheRestFromStartWhenTheLengthRunsPastTheEnd()
		{
			// The start index is zero-based: start 1 with length 2 of "abcd" gives "bc".
			Assert.Equal("bc", StrUtil.Substring("abcd", 1, 2));
			Assert.Equal("cd", StrUtil.Substring("abcd", 2, 5));
		}

		[Fact]
		public void EraAndCityNames()
		{
			Assert.Equal(4, Util.WarekiGengouInt(new DateTime(2020, 6, 15)));
			Assert.Equal("京都市", Util.ExtractCityName("京都府京都市中京区"));
		}

		[Fact]
		public void AgeRisesOnBirthdayOrTheDayBefore()
		{
			// getAge rises only on the birthday, while getAge2 already counts the new year on the
			// day before it; born 2 February, 31 January still gives 29.
			Assert.Equal(29, NhUtil.getAge(new DateTime(1981, 2, 1), new DateTime(2011, 1, 31)));
			Assert.Equal(30, NhUtil.getAge2(new DateTime(1981, 2, 1), new DateTime(2011, 1, 31)));
			Assert.Equal(29, NhUtil.getAge2(new DateTime(1981, 2, 2), new DateTime(2011, 1, 31)));
		}

		[Fact]
		public void DateRangeClampsTheCutoffToTheMonth()
		{
			DateTime start, end;
			NhUtil.getDateRange(2023, 3, 31, out start, out end);
			Assert.Equal(new DateTime(2023, 3, 1), start);
			Assert.Equal(new DateTime(2023, 3, 31), end);
			// A cutoff of 20 makes the period run from the day after December's cutoff to 20
			// January.
			NhUtil.getDateRange(2024, 1, 20, out start, out end);
			Assert.Equal(new DateTime(2023, 12, 21), start);
			Assert.Equal(new DateTime(2024, 1, 20), end);
		}

		[Fact]
		public void WorkdaysSkipWeekendsAndHolidays()
		{
			// 2024-01-01 is a Monday.
			Assert.Equal(5, NhUtil.getWorkdayCount(new DateTime(2024, 1, 1), new DateTime(2024, 1, 7), null, null));
			// Holidays are passed as yyyy-MM-dd strings; listing the Monday drops the count from 5
			// to 4.
			Assert.Equal(4, NhUtil.getWorkdayCount(new DateTime(2024, 1, 1), new DateTime(2024, 1, 7), null,
				new System.Collections.Generic.List<string> { "2024-01-01" }));
		}

		[Theory]
		[InlineData(1234, 50)]
		[InlineData(2000123, 102500)]
		[InlineData(4000123, 372500)]
		[InlineData(8000123, 1204000)]
		[InlineData(10000123, 1764000)]
		public void AnnualTaxFollowsTheBrackets(long income, long expected)
		{
			Assert.Equal(expected, Calc.SanshutuNenzeigaku(income));
		}

		[Fact]
		public void RoundingModes()
		{
			// The second argument picks the place: 1 rounds 6825.5 at the tens, 0 at the units.
			// GoshaRokunyuu rounds an exact half down but anything above it up, and Kirisute drops
			// the lower three digits.
			Assert.Equal(6830, Util.Sishagonyuu(6825.5, 1));
			Assert.Equal(6825, Util.Sishagonyuu(6825.49999, 0));
			Assert.Equal(124, Util.SishaGonyuu(123.5));
			Assert.Equal(123, Util.GoshaRokunyuu(123.5));
			Assert.Equal(124, Util.GoshaRokunyuu(123.51));
			Assert.Equal(124, Util.GoshaRokunyuu(123.505));
			Assert.Equal(12000, Util.Kirisute(12345, 3));
		}
	}
}
