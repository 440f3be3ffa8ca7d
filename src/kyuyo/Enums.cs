/*
 * Converts between the numeric or enum codes stored for an employee and the Japanese labels shown
 * to users, in both directions. Each XToString method has a StringToX partner, except the two
 * year-end month enums, and the label text must match exactly in both or a value will not survive
 * a round trip. Most parsers read an empty string as the first code, so a blank field loads as the
 * default. Unknown input throws KyuyoInvalidValueException in nearly every method. The exceptions
 * are the year-end month formatters, which return "", and the basic-pay parser, which never
 * throws.
 */
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>Enumとその文字省略形との対応付けを行うクラス。</summary>
	public class Enums
	{
		/// <summary>AntennaHouse(12.1)ではStringとEnumとの型変換にコード変換が必要になる為、追加したメソッド。</summary>
		public static string ToString(ShainKubun e)
		{
			// The labels returned here are the exact strings StringToShainKubun compares against,
			// so a label edited in one method must be edited in the other.
			switch (e)
			{
				case ShainKubun.Hizaiseki:
					return "非在籍";
				case ShainKubun.JyoujiKoyouRoudousha:
					return "常用労働者";
				case ShainKubun.Yakuin:
					return "役員";
				case ShainKubun.YakuinRoudousha:
					return "役員で労働者扱い";
				case ShainKubun.RinjiRoudousha:
					return "臨時労働者";
				default:
					// The exception is tagged "ToStringExt", not with this method's name, so a
					// search by method name will not find this message.
					throw new KyuyoInvalidValueException("ToStringExt", e);
			}
		}

		public static ShainKubun StringToShainKubun(string s)
		{
			// A blank string also maps to Hizaiseki, but ToString never produces "", so Hizaiseki
			// always writes back as "非在籍".
			if (s == "非在籍" || s == "")
			{
				return ShainKubun.Hizaiseki;
			}
			else if (s == "常用労働者")
			{
				return ShainKubun.JyoujiKoyouRoudousha;
			}
			else if (s == "役員")
			{
				return ShainKubun.Yakuin;
			}
			else if (s == "役員で労働者扱い")
			{
				return ShainKubun.YakuinRoudousha;
			}
			else if (s == "臨時労働者")
			{
				return ShainKubun.RinjiRoudousha;
			}
			else
			{
				throw new KyuyoInvalidValueException("StringToShainKubun", s);
			}
		}

		/// <summary>年末調整給与月を取得する。選択がない場合は""</summary>
		public static string ToString(NenmatsuKanpu e)
		{
			// Any value outside the four named cases, including no selection, yields "" rather
			// than an exception, so callers can print the result directly.
			switch (e)
			{
				case NenmatsuKanpu.December:
					return "本年12月分給与";
				case NenmatsuKanpu.January:
					return "翌年1月分給与";
				case NenmatsuKanpu.February:
					return "翌年2月分給与";
				case NenmatsuKanpu.Other:
					return "その他";
				default:
					return "";
			}
		}
		/// <summary>
		/// Only December and January have labels here, and every other value becomes "".
		/// </summary>
		public static string ToString(NenmatsuTyoushuu e)
		{
			switch (e)
			{
				case NenmatsuTyoushuu.December:
					return "本年12月分給与";
				case NenmatsuTyoushuu.January:
					return "翌年1月分給与";
				default:
					return "";
			}
		}

		/// <summary>Sex列挙型から文字列への変換を行う。</summary>
		/// <exception cref="KyuyoInvalidValueException">不正な列挙型がはいっている場合。</exception>
		public static string SexToString(long sex)
		{
			// Sex is carried as a plain long, 0 for male and 1 for female. Any other number
			// throws, tagged "性別".
			if (sex == 0)
			{
				return "男";
			}
			else if (sex == 1)
			{
				return "女";
			}
			throw new KyuyoInvalidValueException("性別", sex);
		}

		/// <summary>文字列からSex列挙型への変換を行う。</summary>
		/// <exception cref="KyuyoInvalidValueException">不正な列挙型がはいっている場合。</exception>
		public static long StringToSex(string s)
		{
			// Unlike most parsers in this class, an empty string is not accepted here and throws.
			if (s == "男")
			{
				return 0;
			}
			else if (s == "女")
			{
				return 1;
			}
			throw new KyuyoInvalidValueException("性別", s);
		}

		/// <summary>在職区分をあらわす列挙型から、文字列を取得する。</summary>
		public static string ZaishokuKubunToString(long kubun)
		{
			// Codes 0 to 2 are the only ones with labels. For example, 3 throws with the tag
			// "在職区分".
			switch (kubun)
			{
				case 0:
					return "在職";
				case 1:
					return "退職";
				case 2:
					return "死亡退職";
				default:
					throw new KyuyoInvalidValueException("在職区分", kubun);
			}
		}

		/// <summary>ZaishokuKubunにEnum化してから、Stringにしようとすると”：”がStringに挿入されるため</summary>
		/// <exception cref="KyuyoInvalidValueException">列挙型に存在しない場合。</exception>
		public static long StringToZaishokuKubun(string s)
		{
			// A blank field reads as 0, "在職", so a new employee with no status set counts as
			// employed.
			if (s == "在職" || s == "")
			{
				return 0;
			}
			else if (s == "退職")
			{
				return 1;
			}
			else if (s == "死亡退職")
			{
				return 2;
			}
			else
			{
				throw new KyuyoInvalidValueException("在職区分", s);
			}
		}

		/// <summary>月額表区分をあらわす列挙型から、文字列を取得する。</summary>
		/// <exception cref="KyuyoInvalidValueException">列挙型に存在しない場合。</exception>
		public static string GetsugakuKubunToString(long kubun)
		{
			switch (kubun)
			{
				case 0:
					return "甲";
				case 1:
					return "乙";
				default:
					throw new KyuyoInvalidValueException("月額表区分", kubun);
			}
		}

		/// <summary>文字列から月額表区分への変換を行う。</summary>
		/// <exception cref="KyuyoInvalidValueException">不正な列挙型がはいっている場合。</exception>
		public static long StringToGetsugakuhyouKubun(string s)
		{
			// A blank field becomes 0, "甲". Only "乙" gives 1.
			if (s == "甲" || s == "")
			{
				return 0;
			}
			else if (s == "乙")
			{
				return 1;
			}
			throw new KyuyoInvalidValueException("月額表区分", s);
		}

		/// <summary>基本給区分をあらわす列挙型から、文字列を取得する。</summary>
		/// <exception cref="KyuyoInvalidValueException">列挙型に存在しない場合。</exception>
		public static string KihonkyuuKubunToString(long kubun)
		{
			switch (kubun)
			{
				case 0:
					return "月給";
				case 1:
					return "日給";
				case 2:
					return "時給";
				default:
					throw new KyuyoInvalidValueException("基本給区分", kubun);
			}
		}

		/// <summary>文字列から基本給区分への変換を行う。</summary>
		public static long StringToKihonkyuuKubun(string s)
		{
			// This parser never throws. Any string that is not "月給", "" or "日給" falls through to
			// 2, so "時給" and a misspelled label both come back as 2.
			if (s == "月給" || s == "")
			{
				return 0;
			}
			else if (s == "日給")
			{
				return 1;
			}
			else
			{
				return 2;
			}
		}

		/// <summary>文字列から障害者区分への変換を行う。</summary>
		public static long StringToShougaishaKubun(string s)
		{
			// The accepted labels must match ShougaishaKubunToString exactly. For example, "障害者"
			// gives 1 and round-trips back to "障害者".
			if (s == "でない" || s == "")
			{
				return 0;
			}
			else if (s == "障害者")
			{
				return 1;
			}
			else if (s == "特別障害者")
			{
				return 2;
			}
			else
			{
				throw new KyuyoInvalidValueException("障害者区分", s);
			}
		}

		/// <summary>障害者区分をあらわす列挙型から、文字列を取得する。</summary>
		/// <exception cref="KyuyoInvalidValueException">列挙型に存在しない場合。</exception>
		public static string ShougaishaKubunToString(long kubun)
		{
			switch (kubun)
			{
				case 0:
					return "でない";
				case 1:
					return "障害者";
				case 2:
					return "特別障害者";
				default:
					throw new KyuyoInvalidValueException("障害者区分", kubun);
			}
		}

		/// <summary>寡婦区分をあらわす列挙型から、文字列を取得する。</summary>
		/// <exception cref="KyuyoInvalidValueException">列挙型に存在しない場合。</exception>
		public static string KahuKubunToString(long kubun)
		{
			// This is the only category with four codes, 0 to 3. Errors here are tagged with the
			// method name rather than a category label.
			switch (kubun)
			{
				case 0:
					return "でない";
				case 1:
					return "寡婦";
				case 2:
					return "特別の寡婦";
				case 3:
					return "寡夫";
				default:
					throw new KyuyoInvalidValueException("KahuKubunToString", kubun);
			}
		}

		/// <summary>文字列から寡婦区分への変換を行う。</summary>
		public static long StringToKahuKubun(string s)
		{
			// Because the fall-through after the last branch throws, any label not listed above
			// raises an error, for example one with trailing spaces.
			if (s == "でない" || s == "")
			{
				return 0;
			}
			else if (s == "寡婦")
			{
				return 1;
			}
			else if (s == "特別の寡婦")
			{
				return 2;
			}
			else if (s == "寡夫")
			{
				return 3;
			}
			throw new KyuyoInvalidValueException("StringToKahuKubun", s);
		}
	}
}
