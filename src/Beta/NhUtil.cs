/*
 * Date and age helpers built on DateTime: shifting by days, stepping months across year ends, the
 * pay period that ends on a cutoff day, workday counts and two birthday rules for age. All methods
 * are static and share no state. getDateRange relies on daysInMonth and getPrevMonth,
 * getWorkdayCount on dateAdd, and getAge2 on getAge. The Test methods use Debug.Assert, which only
 * checks in builds that define DEBUG.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Beta {
	class NhUtil {

		public static void TestAll() {
			TestGetAge();
			TestGetAge2();
		}

		public static void TestGetAge() {
			Debug.Assert( getAge( new DateTime( 1981, 1, 31 ), new DateTime( 2011, 1, 31 ) ) == 30 );
			Debug.Assert( getAge( new DateTime( 1981, 2, 1 ), new DateTime( 2011, 1, 31 ) ) == 29 );
			Debug.Assert( getAge( new DateTime( 1981, 2, 2 ), new DateTime( 2011, 1, 31 ) ) == 29 );
		}
		public static void TestGetAge2() {
			Debug.Assert( getAge2( new DateTime( 1981, 1, 31 ), new DateTime( 2011, 1, 31 ) ) == 30 );
			Debug.Assert( getAge2( new DateTime( 1981, 2, 1 ), new DateTime( 2011, 1, 31 ) ) == 30 );
			Debug.Assert( getAge2( new DateTime( 1981, 2, 2 ), new DateTime( 2011, 1, 31 ) ) == 29 );
		}

		/// <summary>
		/// A negative num moves backwards; AddDays throws ArgumentOutOfRangeException when the
		/// result leaves DateTime's range.
		/// </summary>
		public static DateTime dateAdd( DateTime date, int num ) {
			date = date.AddDays( num );
			return date;
		}
		public static DateTime dateAdd2( int y, int m, int d, int num ) {
			DateTime date = new DateTime( y, m, d );
			return date.AddDays( num );
		}
		
		public static int daysInMonth( int year, int month ) {
			return DateTime.DaysInMonth( year, month );
		}

		/// <summary>
		/// The period runs from the day after the previous month's cutoff through this month's
		/// cutoff. Each cutoff is clamped to its month's last day, so new DateTime never gets an
		/// invalid day. Example: cutoff_day 31 and m 3 in a non-leap year clamp February to 28,
		/// giving March 1 to March 31; cutoff_day 20 and m 1 give December 21 of y - 1 to January
		/// 20.
		/// </summary>
		public static void getDateRange( int y, int m, int cutoff_day, out DateTime start_date, out DateTime end_date ) {
			int yPrev;
			int mPrev;

			if ( m == 1 ) {
				yPrev = ( y - 1 );
				mPrev = 12;
			} else {
				yPrev = y;
				mPrev = ( m - 1 );
			}

			int yPrev2;
			int mPrev2;
			getPrevMonth( y, m, out yPrev2, out mPrev2 );
			int daysInMonthPrev = daysInMonth( yPrev2, mPrev2 );
			int cut_day_prev = ( cutoff_day > daysInMonthPrev ) ? daysInMonthPrev : cutoff_day;
			start_date = dateAdd( new DateTime( yPrev, mPrev, cut_day_prev ), 1 );

			int daysInMonth_ = daysInMonth( y, m );
			if ( cutoff_day > daysInMonth_ ) {
				end_date = new DateTime( y, m, daysInMonth_ );
			} else {
				end_date = new DateTime( y, m, cutoff_day );
			}
		}

		/// <summary>
		/// 前月を得る
		/// </summary>
		/// <param name="year"></param>
		/// <param name="month"></param>
		/// <param name="outYear">前月の属する年</param>
		/// <param name="outMonth">前月</param>
		public static void getPrevMonth( int year, int month, out int outYear, out int outMonth ) {
			if ( month == 1 ) {
				outYear = year - 1;
				outMonth = 12;
			} else {
				outYear = year;
				outMonth = month - 1;
			}
		}

		/// <summary>
		/// 翌月を得る
		/// </summary>
		/// <param name="year"></param>
		/// <param name="month"></param>
		/// <param name="outYear">翌月の属する年</param>
		/// <param name="outMonth">翌月</param>
		public static void getNextMonth( int year, int month, out int outYear, out int outMonth ) {
			if ( month == 12 ) {
				outYear = year + 1;
				outMonth = 1;
			} else {
				outYear = year;
				outMonth = month + 1;
			}
		}

		/// <summary>
		/// Both ends are counted. A null weekday list falls back to 0 and 6, which are Sunday and
		/// Saturday in DayOfWeek, and holidays must match the "yyyy-MM-dd" form. If date2 is before
		/// date1 the loop never runs and 0 is returned. Example: a Monday through the next Sunday
		/// is 7 days and 5 workdays.
		/// </summary>
		public static int getWorkdayCount( DateTime date1, DateTime date2, List<int>dayoffWeekdays, List<string> holidays ) {
			if ( dayoffWeekdays == null ) {
				dayoffWeekdays = new List<int>();
				dayoffWeekdays.Add( 0 );
				dayoffWeekdays.Add( 6 );
			}
			if ( holidays == null ) holidays = new List<string>();

			int days = ( date2 - date1 ).Days + 1;
			int workdays = 0;

			int weekday = (int)( date1.DayOfWeek );
			for ( int i = 0; i < days; ++i ) {
				DateTime date = dateAdd( date1, i );
				if ( !dayoffWeekdays.Contains( weekday ) && !holidays.Contains( date.ToString( "yyyy-MM-dd" ) ) ) {
					++workdays;
				}
				// The weekday is stepped by hand in step with dateAdd, wrapping Saturday (6) back
				// to Sunday (0).
				weekday = ( weekday + 1 ) % 7;
			}
			return workdays;
		}

		/// <summary>
		/// 日付の曜日名を得る( 例：月、火、...)
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static string getWeekdayName( DateTime date ) {
			// "ddd" yields the current culture's abbreviated day name, so the result depends on
			// the thread's culture.
			return date.ToString( "ddd" );
		}

		/// <summary>
		/// 年齢を得る(誕生日の日を参照して何歳になったかを求める)
		/// Ex. 生年月日が「1978年1月31日」、基準日が「2011年2月1日」のとき、
		/// 誕生日は「2011年1月31日」となり、年齢は33歳となる。
		/// 誕生日の日を省略した場合は、誕生日をその前日として計算する必要がある。
		/// 「
		/// (※) 事例から考察いたしますと、もし生日が省略されていたら、
		/// 生年月日の該当月の前月の末日を生日とみなして、２項の規定の計算を
		/// いたせ。ただし、これは最高裁判所判決ではございませんので、
		/// 念のため。
		///」
		/// </summary>
		/// <param name="birthdate"></param>
		/// <param name="date"></param>
		/// <returns></returns> 
		public static int getAge( DateTime birthdate, DateTime date ) {
			// One year is subtracted while the birthday in date's year has not yet come. Example:
			// someone born February 1 is 29, not 30, on January 31 thirty calendar years later. A
			// February 29 birthday counts as reached only on March 1 in a non-leap year.
			int age = date.Year - birthdate.Year;
			if ( birthdate.Month > date.Month || ( birthdate.Month == date.Month && birthdate.Day > date.Day ) ) {
				age = age - 1;
			}
			return age;
		}


		/// <summary>
		/// 年齢を得る(誕生日の前日を参照して何歳になったかを求める)
		/// Ex. 生年月日が「1978年1月31日」、基準日が「2011年2月1日」のとき、
		/// 誕生日は「2011年1月30日」となり、年齢は33歳となる。
		/// </summary>
		/// <param name="birthdate"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public static int getAge2( DateTime birthdate, DateTime date ) {
			// Moving the birthdate one day back makes the age rise on the day before the birthday,
			// so the February 1 case above yields 30 on January 31.
			birthdate = birthdate.AddDays(-1);
			return getAge( birthdate, date );
		}
	}
}
