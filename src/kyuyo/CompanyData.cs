/*
 * The company of a payroll file: its row in tb_company (cmp_sno 1) and its departments. The
 * labour-insurance number is kept as one text, its five parts joined by '-'. The two year-end
 * settings say in which month's pay the adjustment's refund and collection are made.
 */
using System;
using System.Collections;
using System.Data;

namespace kyuyo
{
	/// <summary>
	/// Fields mirror the tb_company columns; LoadBySno fills them from App.DB and Save writes them
	/// back, so the two must list the same columns.
	/// </summary>
	public class CompanyData
	{
		public long cmp_sno;
		public string cmp_name = "";
		public string cmp_kananame = "";
		public string cmp_postno = "";
		public string cmp_address = "";
		public string cmp_telno = "";
		public string cmp_delegatename = "";
		public string cmp_roudouhokenbangou = "";
		public float cmp_kt_h_h;
		public float cmp_kt_h_s;
		public float cmp_kt_k_h;
		public float cmp_kt_k_s;
		public float cmp_kt_kekkin;
		public float cmp_kt_hushuurou;
		public long cmp_kenkouhokenround;
		public long cmp_kouseinenkinround;
		public long cmp_jikyuuround;
		public NenmatsuKanpu cmp_nenmatsukanpu;
		public NenmatsuTyoushuu cmp_nenmatsutyoushuu;

		/// <summary>
		/// 部門(DepartmentData)の一覧。dep_sno順で、先頭は会社自体を表すdep_sno 0の部門。
		/// </summary>
		public ArrayList departments = new ArrayList();

		/// <summary>
		/// Reads the one company row whose cmp_sno equals sno, then rebuilds the department list
		/// from all rows of tb_department, since that query has no company condition.
		/// </summary>
		public void LoadBySno(long sno)
		{
			DataRow row = App.DB.GetRow("select * from tb_company where cmp_sno=?", sno);
			cmp_sno = DB.ToLong(row["cmp_sno"]);
			cmp_name = DB.ToString(row["cmp_name"]);
			cmp_kananame = DB.ToString(row["cmp_kananame"]);
			cmp_postno = DB.ToString(row["cmp_postno"]);
			cmp_address = DB.ToString(row["cmp_address"]);
			cmp_telno = DB.ToString(row["cmp_telno"]);
			cmp_delegatename = DB.ToString(row["cmp_delegatename"]);
			cmp_roudouhokenbangou = DB.ToString(row["cmp_roudouhokenbangou"]);
			cmp_kt_h_h = DB.ToFloat(row["cmp_kt_h_h"]);
			cmp_kt_h_s = DB.ToFloat(row["cmp_kt_h_s"]);
			cmp_kt_k_h = DB.ToFloat(row["cmp_kt_k_h"]);
			cmp_kt_k_s = DB.ToFloat(row["cmp_kt_k_s"]);
			cmp_kt_kekkin = DB.ToFloat(row["cmp_kt_kekkin"]);
			cmp_kt_hushuurou = DB.ToFloat(row["cmp_kt_hushuurou"]);
			cmp_kenkouhokenround = DB.ToLong(row["cmp_kenkouhokenround"]);
			cmp_kouseinenkinround = DB.ToLong(row["cmp_kouseinenkinround"]);
			cmp_jikyuuround = DB.ToLong(row["cmp_jikyuuround"]);
			// The stored number is cast without a check, so a value that names no member reaches
			// the default branches below and gives false for every month.
			cmp_nenmatsukanpu = (NenmatsuKanpu)DB.ToLong(row["cmp_nenmatsukanpu"]);
			cmp_nenmatsutyoushuu = (NenmatsuTyoushuu)DB.ToLong(row["cmp_nenmatsutyoushuu"]);

			// A new list replaces the old one instead of clearing it, so a list taken from
			// departments earlier keeps its previous entries.
			departments = new ArrayList();
			foreach (DataRow d in App.DB.GetAll("select * from tb_department order by dep_sno"))
			{
				// Each entry gets the department's number, name and parent number, in dep_sno
				// order.
				departments.Add(new DepartmentData(DB.ToLong(d["dep_sno"]), DB.ToString(d["dep_name"]), DB.ToLong(d["dep_parentsno"])));
			}
		}

		public void Save()
		{
			// Writes the same columns LoadBySno reads except cmp_sno, which only selects the row;
			// departments are not written here.
			UpdateSQLBuilder builder = new UpdateSQLBuilder("tb_company");
			builder.Add("cmp_name", cmp_name);
			builder.Add("cmp_kananame", cmp_kananame);
			builder.Add("cmp_postno", cmp_postno);
			builder.Add("cmp_address", cmp_address);
			builder.Add("cmp_telno", cmp_telno);
			builder.Add("cmp_delegatename", cmp_delegatename);
			builder.Add("cmp_roudouhokenbangou", cmp_roudouhokenbangou);
			builder.Add("cmp_kt_h_h", cmp_kt_h_h);
			builder.Add("cmp_kt_h_s", cmp_kt_h_s);
			builder.Add("cmp_kt_k_h", cmp_kt_k_h);
			builder.Add("cmp_kt_k_s", cmp_kt_k_s);
			builder.Add("cmp_kt_kekkin", cmp_kt_kekkin);
			builder.Add("cmp_kt_hushuurou", cmp_kt_hushuurou);
			builder.Add("cmp_kenkouhokenround", cmp_kenkouhokenround);
			builder.Add("cmp_kouseinenkinround", cmp_kouseinenkinround);
			builder.Add("cmp_jikyuuround", cmp_jikyuuround);
			// Enums go back as long, the form LoadBySno casts from.
			builder.Add("cmp_nenmatsukanpu", (long)cmp_nenmatsukanpu);
			builder.Add("cmp_nenmatsutyoushuu", (long)cmp_nenmatsutyoushuu);
			builder.SetWhere("cmp_sno=?", cmp_sno);
			App.DB.Execute(builder);
		}

		/// <summary>
		/// 労働保険番号の部分(0:府県 1:所掌 2:管轄 3:基幹番号 4:枝番号)。
		/// </summary>
		public string GetRoudouHokenBangouPart(int i)
		{
			// For "13-1-01-123456-000", i = 3 gives "123456". Missing parts give "", and an empty
			// text splits into one empty part, so any i of 1 or more gives "". A negative i
			// throws.
			string[] parts = cmp_roudouhokenbangou.Split('-');
			return i < parts.Length ? parts[i] : "";
		}

		/// <summary>
		/// 年末調整の還付を本年(12月分給与)で行うか。
		/// </summary>
		public bool NenmatsuIsHonnenKanpu()
		{
			return cmp_nenmatsukanpu == NenmatsuKanpu.December;
		}

		/// <summary>
		/// 年末調整の徴収を本年(12月分給与)で行うか。
		/// </summary>
		public bool NenmatsuIsHonnenTyoushuu()
		{
			return cmp_nenmatsutyoushuu == NenmatsuTyoushuu.December;
		}

		/// <summary>
		/// 指定月の給与で年末調整の還付を行うか。
		/// </summary>
		public bool IsDoNenmatsuKanpu(int month)
		{
			// month is the pay month. With January set, month 1 gives true and month 12 gives
			// false.
			switch (cmp_nenmatsukanpu)
			{
				case NenmatsuKanpu.December: return month == 12;
				case NenmatsuKanpu.January: return month == 1;
				case NenmatsuKanpu.February: return month == 2;
				default: return false;
			}
		}

		/// <summary>
		/// 指定月の給与で年末調整の徴収を行うか。
		/// </summary>
		public bool IsDoNenmatsuTyoushuu(int month)
		{
			// Collection has only December and January cases; a stored February or any other value
			// gives false for every month.
			switch (cmp_nenmatsutyoushuu)
			{
				case NenmatsuTyoushuu.December: return month == 12;
				case NenmatsuTyoushuu.January: return month == 1;
				default: return false;
			}
		}

		public bool IsDoNenmatsu(int month)
		{
			// With refund in December and collection in January, both month 12 and month 1 give
			// true.
			return IsDoNenmatsuKanpu(month) || IsDoNenmatsuTyoushuu(month);
		}
	}
}
