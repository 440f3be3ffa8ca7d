/*
 * One row of the summary sheet (給与支払報告書 総括表), one per municipality the reports are sent
 * to, kept in tb_soukatsuhyou. SoukatsuForm writes the rows; the year-end prints read them.
 */
using System.Collections.Generic;
using System.Data;

namespace kyuyo
{
	/// <summary>
	/// Holds one tb_soukatsuhyou row as public fields named after its columns. LoadAll reads every
	/// row, Save writes the fields back, and Delete removes the row by skt_sno.
	/// </summary>
	public class SoukatsuhyouData
	{
		/// <summary>
		/// Row key. 0 means the object is not yet in the table, which makes Save insert instead of
		/// update.
		/// </summary>
		public long skt_sno;
		/// <summary>
		/// Text fields start as empty strings, so a new object can be shown and saved before any
		/// field is filled.
		/// </summary>
		public string skt_todokedesaki = "";
		public string skt_kyuyoshiharaikana = "";
		public string skt_kyuyoshiharainame = "";
		public string skt_shozaichikana = "";
		public string skt_shozaichi = "";
		public string skt_postno = "";
		public string skt_daihyousyaname = "";
		public string skt_renrakusyaname = "";
		public string skt_tokubetsucyousyukinyukikanname = "";
		public string skt_tokubetsucyousyukinyukikanshozaichi = "";
		public string skt_kaikeijimusyoname = "";
		public string skt_jigyousyumoku = "";
		public string skt_syokatsuzeimusyoname = "";
		public string skt_kyuyoshiharaihouhouday = "";
		public string skt_tokubetsucyousyugimusyashiteino = "";
		/// <summary>
		/// Count fields default to 0 on a new object and are stored as numbers.
		/// </summary>
		public long skt_todokesakisuu;
		public long skt_jyukyusyanin;
		public long skt_zaisekitokubetsunin;
		public long skt_zaisekifutsunin;
		public long skt_zaisekiotsunin;
		public long skt_taisyokunin;
		public long skt_goukeinin;

		public static SoukatsuhyouData[] LoadAll()
		{
			List<SoukatsuhyouData> list = new List<SoukatsuhyouData>();
			// Rows come back ordered by skt_sno, and the form lists them in that order; with no
			// rows the result is an empty array.
			foreach (DataRow row in App.DB.GetAll("select * from tb_soukatsuhyou order by skt_sno"))
			{
				SoukatsuhyouData d = new SoukatsuhyouData();
				// Each column is converted with DB.ToLong or DB.ToString to match the type of its
				// field.
				d.skt_sno = DB.ToLong(row["skt_sno"]);
				d.skt_todokedesaki = DB.ToString(row["skt_todokedesaki"]);
				d.skt_kyuyoshiharaikana = DB.ToString(row["skt_kyuyoshiharaikana"]);
				d.skt_kyuyoshiharainame = DB.ToString(row["skt_kyuyoshiharainame"]);
				d.skt_shozaichikana = DB.ToString(row["skt_shozaichikana"]);
				d.skt_shozaichi = DB.ToString(row["skt_shozaichi"]);
				d.skt_postno = DB.ToString(row["skt_postno"]);
				d.skt_daihyousyaname = DB.ToString(row["skt_daihyousyaname"]);
				d.skt_renrakusyaname = DB.ToString(row["skt_renrakusyaname"]);
				d.skt_tokubetsucyousyukinyukikanname = DB.ToString(row["skt_tokubetsucyousyukinyukikanname"]);
				d.skt_tokubetsucyousyukinyukikanshozaichi = DB.ToString(row["skt_tokubetsucyousyukinyukikanshozaichi"]);
				d.skt_kaikeijimusyoname = DB.ToString(row["skt_kaikeijimusyoname"]);
				d.skt_jigyousyumoku = DB.ToString(row["skt_jigyousyumoku"]);
				d.skt_syokatsuzeimusyoname = DB.ToString(row["skt_syokatsuzeimusyoname"]);
				d.skt_kyuyoshiharaihouhouday = DB.ToString(row["skt_kyuyoshiharaihouhouday"]);
				d.skt_tokubetsucyousyugimusyashiteino = DB.ToString(row["skt_tokubetsucyousyugimusyashiteino"]);
				d.skt_todokesakisuu = DB.ToLong(row["skt_todokesakisuu"]);
				d.skt_jyukyusyanin = DB.ToLong(row["skt_jyukyusyanin"]);
				d.skt_zaisekitokubetsunin = DB.ToLong(row["skt_zaisekitokubetsunin"]);
				d.skt_zaisekifutsunin = DB.ToLong(row["skt_zaisekifutsunin"]);
				d.skt_zaisekiotsunin = DB.ToLong(row["skt_zaisekiotsunin"]);
				d.skt_taisyokunin = DB.ToLong(row["skt_taisyokunin"]);
				d.skt_goukeinin = DB.ToLong(row["skt_goukeinin"]);
				list.Add(d);
			}
			return list.ToArray();
		}

		/// <summary>
		/// skt_snoが0なら新しい行として追加し、skt_snoを設定する。それ以外は更新する。
		/// </summary>
		public void Save()
		{
			ISQLBuilder builder;
			// A key of 0 selects an insert; any other key updates the row with that key.
			if (skt_sno == 0)
			{
				builder = new InsertSQLBuilder("tb_soukatsuhyou");
			}
			else
			{
				builder = new UpdateSQLBuilder("tb_soukatsuhyou");
				// skt_sno is bound only in the where clause and is not among the columns added
				// below, so an update never changes it.
				builder.SetWhere("skt_sno=?", skt_sno);
			}
			// The same 22 columns are set for insert and update, so a new field needs a line here,
			// in LoadAll and in the form.
			builder.Add("skt_todokedesaki", skt_todokedesaki);
			builder.Add("skt_kyuyoshiharaikana", skt_kyuyoshiharaikana);
			builder.Add("skt_kyuyoshiharainame", skt_kyuyoshiharainame);
			builder.Add("skt_shozaichikana", skt_shozaichikana);
			builder.Add("skt_shozaichi", skt_shozaichi);
			builder.Add("skt_postno", skt_postno);
			builder.Add("skt_daihyousyaname", skt_daihyousyaname);
			builder.Add("skt_renrakusyaname", skt_renrakusyaname);
			builder.Add("skt_tokubetsucyousyukinyukikanname", skt_tokubetsucyousyukinyukikanname);
			builder.Add("skt_tokubetsucyousyukinyukikanshozaichi", skt_tokubetsucyousyukinyukikanshozaichi);
			builder.Add("skt_kaikeijimusyoname", skt_kaikeijimusyoname);
			builder.Add("skt_jigyousyumoku", skt_jigyousyumoku);
			builder.Add("skt_syokatsuzeimusyoname", skt_syokatsuzeimusyoname);
			builder.Add("skt_kyuyoshiharaihouhouday", skt_kyuyoshiharaihouhouday);
			builder.Add("skt_tokubetsucyousyugimusyashiteino", skt_tokubetsucyousyugimusyashiteino);
			builder.Add("skt_todokesakisuu", skt_todokesakisuu);
			builder.Add("skt_jyukyusyanin", skt_jyukyusyanin);
			builder.Add("skt_zaisekitokubetsunin", skt_zaisekitokubetsunin);
			builder.Add("skt_zaisekifutsunin", skt_zaisekifutsunin);
			builder.Add("skt_zaisekiotsunin", skt_zaisekiotsunin);
			builder.Add("skt_taisyokunin", skt_taisyokunin);
			builder.Add("skt_goukeinin", skt_goukeinin);
			App.DB.Execute(builder);
			// skt_sno is still 0 right after an insert, so this test tells the two cases apart.
			// Storing the generated key makes a second Save on the same object update the row
			// instead of inserting a duplicate.
			if (skt_sno == 0)
			{
				skt_sno = App.DB.LastInsertID();
			}
		}

		/// <summary>
		/// Deletes by skt_sno only; the fields, skt_sno included, keep their values afterwards.
		/// </summary>
		public void Delete()
		{
			App.DB.Execute("delete from tb_soukatsuhyou where skt_sno=?", skt_sno);
		}
	}
}
