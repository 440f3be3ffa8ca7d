/*
 * Holds one row of tb_kyuyo per month, with its numbered item-name columns gathered into four
 * string arrays. LoadAll reads all rows ordered by kml_month, Save writes one record back by
 * kml_sno, and CopyMeisaiKoumoku refills names from the application's item lists.
 */
using System;
using System.Data;

namespace kyuyo
{
	public class KyuyoData
	{
		public long kml_sno;
		public int kml_month;
		public bool kml_registered;
		public DateTime kml_sikyuubi;
		public string[] kml_kintainame;
		public string[] kml_sikyuuname;
		public string[] kml_koujyoname;
		public string[] kml_tatekaename;

		public static KyuyoData[] LoadAll()
		{
			DataRowCollection rows = App.DB.GetAll("select * from tb_kyuyo order by kml_month");

			KyuyoData[] list = new KyuyoData[rows.Count];

			for (int i = 0; i < rows.Count; i++)
			{
				list[i] = new KyuyoData();
				KyuyoData.CopyData(list[i], rows[i]);
			}

			// The table is expected to hold exactly twelve rows, one per month; the check runs
			// only after the array is built.
			App.Assert(rows.Count == 12);

			return list;

		}

		/// <summary>
		/// Column names are a prefix plus a one-based number, so index 0 of kml_kintainame comes
		/// from kml_kintainame1. Each array's size comes from its Consts count, and a column
		/// missing from the row makes the indexer throw.
		/// </summary>
		private static void CopyData(KyuyoData d, DataRow row)
		{

			d.kml_sno = DB.ToLong(row["kml_sno"]);
			d.kml_month = (int)DB.ToLong(row["kml_month"]);
			d.kml_registered = DB.ToBool(row["kml_registered"]);
			d.kml_sikyuubi = DB.ToDateTime(row["kml_sikyuubi"]);

			d.kml_kintainame = new string[Consts.KYUYO_KINTAI_COUNT];
			for (int i = 0; i < Consts.KYUYO_KINTAI_COUNT; i++)
			{
				d.kml_kintainame[i] = DB.ToString(row["kml_kintainame" + (i + 1).ToString()]);
			}

			d.kml_koujyoname = new string[Consts.KYUYO_KOUJYO_COUNT];
			for (int i = 0; i < Consts.KYUYO_KOUJYO_COUNT; i++)
			{
				d.kml_koujyoname[i] = DB.ToString(row["kml_koujyoname" + (i + 1).ToString()]);
			}

			d.kml_sikyuuname = new string[Consts.KYUYO_SIKYUU_COUNT];
			for (int i = 0; i < Consts.KYUYO_SIKYUU_COUNT; i++)
			{
				d.kml_sikyuuname[i] = DB.ToString(row["kml_sikyuuname" + (i + 1).ToString()]);
			}


			d.kml_tatekaename = new string[Consts.KYUYO_TATEKAE_COUNT];
			for (int i = 0; i < Consts.KYUYO_TATEKAE_COUNT; i++)
			{
				d.kml_tatekaename[i] = DB.ToString(row["kml_tatekaename" + (i + 1).ToString()]);
			}


		}


		/// <summary>
		/// Writes every element of each array using the arrays' current lengths, so the instance
		/// must have been filled by CopyData first. Returns true only when exactly one row with
		/// this kml_sno was updated.
		/// </summary>
		public bool Save()
		{
			UpdateSQLBuilder sql = new UpdateSQLBuilder("tb_kyuyo");

			sql.Add ("kml_month", kml_month);
			sql.Add("kml_registered", DB.FromBool(kml_registered));
			sql.Add("kml_sikyuubi", this.kml_sikyuubi.ToString("yyyy/MM/dd"));

			for (int i = 0; i < this.kml_kintainame.Length; i++)
			{
				sql.Add("kml_kintainame" + (i + 1).ToString(), this.kml_kintainame[i]);
			}
			for (int i = 0; i < this.kml_koujyoname.Length; i++)
			{
				sql.Add("kml_koujyoname" + (i + 1).ToString(), this.kml_koujyoname[i]);
			}
			for (int i = 0; i < this.kml_sikyuuname.Length; i++)
			{
				sql.Add("kml_sikyuuname" + (i + 1).ToString(), this.kml_sikyuuname[i]);
			}
			for (int i = 0; i < this.kml_tatekaename.Length; i++)
			{
				sql.Add("kml_tatekaename" + (i + 1).ToString(), this.kml_tatekaename[i]);
			}

			
			sql.SetWhere("kml_sno=?", kml_sno);

			int ret = App.DB.Execute(sql);

			System.Diagnostics.Debug.Assert(ret == 1);

			return ret == 1;


		}


		//勤怠／支給／控除の項目名を、給与の項目設定情報から書き換える
		public void CopyMeisaiKoumoku()
		{
			for (int i = 0; i < Consts.KYUYO_KINTAI_COUNT; i++)
			{
				this.kml_kintainame[i] = App.KyuyoKintaiKoumokuList[i].name;
			}
			for (int i = 0; i < Consts.KYUYO_KAZEI_COUNT; i++)
			{
				this.kml_sikyuuname[i] = App.KyuyoKazeiKoumokuList[i].name;
			}
			// Non-taxable names follow the taxable ones in kml_sikyuuname: with three taxable
			// items, the first non-taxable name lands at index 3. kml_tatekaename is left
			// unchanged.
			for (int i = 0; i < Consts.KYUYO_HIKAZEI_COUNT; i++)
			{
				this.kml_sikyuuname[Consts.KYUYO_KAZEI_COUNT + i] = App.KyuyoHikazeiKoumokuList[i].name;
			}
			for (int i = 0; i < Consts.KYUYO_KOUJYO_COUNT; i++)
			{
				this.kml_koujyoname[i] = App.KyuyoKoujyoKoumokuList[i].name;
			}

		}
		

	}
}
