/*
 * One of the four bonuses of the year, a row of tb_shouyo: its pay date, the month whose pay the
 * bonus tax is based on, and the names of its payment and deduction items.
 */
using System;
using System.Data;

namespace kyuyo
{
	/// <summary>
	/// One instance per row of tb_shouyo; sml_sno is the row key that Save updates by, and
	/// sml_kaisuu is read but never written back.
	/// </summary>
	public class ShouyoData
	{
		public long sml_sno;
		public long sml_kaisuu;
		public bool sml_registered;
		public bool sml_protected;
		public DateTime sml_sikyuubi;
		public long sml_taishoukyuuyogetsu;
		/// <summary>
		/// Array lengths drive both the load and save loops, so the 18 payment names and 9
		/// deduction names must match the numbered columns in tb_shouyo.
		/// </summary>
		public string[] sml_sikyuuname = new string[18];
		public string[] sml_koujyoname = new string[9];

		/// <summary>
		/// 支給日。未設定なら0001/01/01。
		/// </summary>
		public DateTime Sikyuubi { get { return sml_sikyuubi; } set { sml_sikyuubi = value; } }

		public static ShouyoData[] LoadAllKaisuu()
		{
			// Ordering by sml_kaisuu means index 0 holds the first bonus and index 3 the fourth.
			DataRowCollection rows = App.DB.GetAll("select * from tb_shouyo order by sml_kaisuu");
			ShouyoData[] list = new ShouyoData[rows.Count];
			for (int i = 0; i < rows.Count; i++)
			{
				DataRow row = rows[i];
				ShouyoData d = new ShouyoData();
				d.sml_sno = DB.ToLong(row["sml_sno"]);
				d.sml_kaisuu = DB.ToLong(row["sml_kaisuu"]);
				d.sml_registered = DB.ToBool(row["sml_registered"]);
				d.sml_protected = DB.ToBool(row["sml_protected"]);
				d.sml_sikyuubi = DB.ToDateTime(row["sml_sikyuubi"]);
				d.sml_taishoukyuuyogetsu = DB.ToLong(row["sml_taishoukyuuyogetsu"]);
				for (int j = 0; j < d.sml_sikyuuname.Length; j++)
				{
					// Column numbers are 1-based: j = 0 reads sml_sikyuuname1 and j = 17 reads
					// sml_sikyuuname18.
					d.sml_sikyuuname[j] = DB.ToString(row["sml_sikyuuname" + (j + 1).ToString()]);
				}
				for (int j = 0; j < d.sml_koujyoname.Length; j++)
				{
					d.sml_koujyoname[j] = DB.ToString(row["sml_koujyoname" + (j + 1).ToString()]);
				}
				list[i] = d;
			}
			// The check runs only after every row has been copied, so the array is complete even
			// when the count is not four.
			App.Assert(rows.Count == 4);
			return list;
		}

		public void Save()
		{
			// Save only issues an UPDATE, so the row must already exist.
			UpdateSQLBuilder sql = new UpdateSQLBuilder("tb_shouyo");
			sql.Add("sml_registered", DB.FromBool(sml_registered));
			sql.Add("sml_protected", DB.FromBool(sml_protected));
			// The date is written as text, with a four-digit year and slash separators.
			sql.Add("sml_sikyuubi", sml_sikyuubi.ToString("yyyy/MM/dd"));
			sql.Add("sml_taishoukyuuyogetsu", sml_taishoukyuuyogetsu);
			for (int i = 0; i < sml_sikyuuname.Length; i++)
			{
				sql.Add("sml_sikyuuname" + (i + 1).ToString(), sml_sikyuuname[i]);
			}
			for (int i = 0; i < sml_koujyoname.Length; i++)
			{
				sql.Add("sml_koujyoname" + (i + 1).ToString(), sml_koujyoname[i]);
			}
			sql.SetWhere("sml_sno=?", sml_sno);
			App.DB.Execute(sql);
		}
	}
}
