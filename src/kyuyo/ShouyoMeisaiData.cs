/*
 * Holds one employee's bonus statement: 18 payment items, 9 deductions and 9 totals, stored as
 * strings, plus the tax rate and number of dependants. Rows come from a join of employee,
 * bonus-statement and department tables, which also supplies the employee name, code and
 * department. CopyData maps each row into an object whose arrays were sized by the constructor.
 * SetDataToSQLBuilder writes the same columns back for Insert or Save. The computed properties
 * parse the string amounts into sums, and GetTotal adds up a set of statements column by column
 * into one totals object.
 */
using System.Data;

namespace kyuyo
{
	/// <summary>賞与明細1人分のデータを扱う。</summary>
	public class ShouyoMeisaiData
	{
		//従業員データと賞与明細データを結合したデータを取得
		private const string selectSQL =
		"select emp_sno,emp_code,emp_lname,emp_fname,b.*,dep_sno,dep_name " +
		"from tb_employee a,tb_shouyomeisai b,tb_department " +
		"where emp_sno=sms_empsno and emp_deptsno=dep_sno ";

		//1行を表現するDataRow
		public DataRow row;

		//tb_shouyomeisaiの列
		public long sms_sno;			//連番
		public long sms_smlsno;			//tb_shouyokyuuyomeisaimstから取得した連番
		public long sms_kaisuu;			//支給回数 1,2,3の枝番
		public long sms_empsno;			//tb_employeeのsno
		/// <summary>
		/// The array sizes 18, 9 and 9 are repeated as literals in CopyData, SetDataToSQLBuilder,
		/// the sum properties and GetTotal, so all of them must change together.
		/// </summary>
		public string[] sms_sikyuu;	//支給データ 支給項目数はどの賞与明細も18項目
		public string[] sms_koujyo;	//控除データ 控除項目名はどの賞与明細も9項目
		public string[] sms_syuukei;	//支給合計
		public float sms_zeiritsu;		//税率
		public long sms_huyoushinzokusuu;	// 扶養親族数

		//joinしているため、全く違うテーブルの列を持ってくることができる
		//従業員名
		public string EmployeeFullName;
		//従業員コード
		public string EmployeeCode;
		//部署名
		public string DepartmentName;
		//部署sno
		public long DepSno;

		public EmployeeData empData;

		//空で初期化するデフォルトコンストラクタ
		public ShouyoMeisaiData()
		{
			sms_sikyuu = new string[18];	// 支給項目数は18
			for (int i = 0; i < sms_sikyuu.Length; i++)
			{
				sms_sikyuu[i] = "";
			}
			sms_koujyo = new string[9];		// 控除項目数は9
			for (int i = 0; i < sms_koujyo.Length; i++)
			{
				sms_koujyo[i] = "";
			}
			sms_syuukei = new string[9];		// 合計項目数は9
			for (int i = 0; i < sms_syuukei.Length; i++)
			{
				sms_syuukei[i] = "";
			}
		}

		/// <summary>DataRowの内容をロードする。</summary>
		/// <param name="emp_sno">取得する賞与明細の従業員番号</param>
		/// <param name="sml_sno">取得する賞与明細の番号</param>
		public static ShouyoMeisaiData Load(long emp_sno, long sml_sno)
		{
			// Returns null when no row matches the employee and bonus pair.
			DataRow row = App.DB.GetRow(selectSQL + "and sms_empsno=? and sms_smlsno=?", emp_sno, sml_sno);
			if (row == null)
			{
				return null;
			}

			ShouyoMeisaiData dat = new ShouyoMeisaiData();
			CopyData(row, dat);
			return dat;
		}

		/// <summary>DataRowの値をShouyoMeisaiDataにセットする。</summary>
		public static void CopyData(DataRow row, ShouyoMeisaiData dat)
		{
			dat.row = row;
			// The target arrays must already exist, sized 18, 9 and 9 by the constructor. The
			// loops read the columns sms_sikyuu1..18, sms_koujyo1..9 and sms_syuukei1..9.
			dat.sms_sno = DB.ToLong(row["sms_sno"]);
			dat.sms_kaisuu = DB.ToLong(row["sms_kaisuu"]);
			dat.sms_smlsno = DB.ToLong(row["sms_smlsno"]);
			dat.sms_empsno = DB.ToLong(row["sms_empsno"]);
			dat.EmployeeCode = DB.ToString(row["emp_code"]);
			dat.EmployeeFullName = DB.ToString(row["emp_lname"]) + DB.ToString(row["emp_fname"]);
			dat.DepartmentName = DB.ToString(row["dep_name"]);
			dat.DepSno = DB.ToLong(row["dep_sno"]);

			for (int i = 0; i < 18; i++)
			{
				dat.sms_sikyuu[i] = DB.ToString(row["sms_sikyuu" + (i + 1).ToString()]);
			}
			for (int i = 0; i < 9; i++)
			{
				dat.sms_koujyo[i] = DB.ToString(row["sms_koujyo" + (i + 1).ToString()]);
			}
			for (int i = 0; i < 9; i++)
			{
				dat.sms_syuukei[i] = DB.ToString(row["sms_syuukei" + (i + 1).ToString()]);
			}
			// The tax rate is read from and written to the column sms_zeiritsu2.
			dat.sms_zeiritsu = DB.ToFloat(row["sms_zeiritsu2"]);
			dat.sms_huyoushinzokusuu = DB.ToLong(row["sms_huyoushinzokusuu"]);
		}

		//-------------------------------------------------
		// 更新系メソッド

		/// <summary>この賞与明細のデータをInsertする。</summary>
		public void Insert()
		{
			InsertSQLBuilder b = new InsertSQLBuilder("tb_shouyomeisai");
			SetDataToSQLBuilder(b);
			App.DB.Execute(b);
		}

		/// <summary>この賞与明細のデータをUpdateする。</summary>
		public void Save()
		{
			UpdateSQLBuilder b = new UpdateSQLBuilder("tb_shouyomeisai");
			SetDataToSQLBuilder(b);
			// sms_sno is only the WHERE key here. SetDataToSQLBuilder never writes it, so Insert
			// leaves it to the database.
			b.SetWhere("sms_sno=?", sms_sno);
			App.DB.Execute(b);
		}

		/// <summary>この賞与明細のデータをSQLBuilderにセットする。</summary>
		public void SetDataToSQLBuilder(ISQLBuilder sb)
		{
			sb.Add("sms_smlsno", sms_smlsno);
			sb.Add("sms_kaisuu", sms_kaisuu);
			sb.Add("sms_empsno", sms_empsno);
			for (int i = 0; i < 18; i++)
				sb.Add("sms_sikyuu" + (i + 1).ToString(), sms_sikyuu[i]);
			for (int i = 0; i < 9; i++)
				sb.Add("sms_koujyo" + (i + 1).ToString(), sms_koujyo[i]);
			for (int i = 0; i < 9; i++)
				sb.Add("sms_syuukei" + (i + 1).ToString(), sms_syuukei[i]);
			sb.Add("sms_zeiritsu2", sms_zeiritsu);
			sb.Add("sms_huyoushinzokusuu", sms_huyoushinzokusuu);
		}

		/// <summary>指定した賞与のすべてのデータを取得する。</summary>
		public static ShouyoMeisaiData[] LoadAll(long sml_sno)
		{
			// Rows come back in employee-code order, which ShouyoMeisaiPrint keeps when it prints.
			DataRowCollection c = App.DB.GetAll(selectSQL + "and sms_smlsno=? order by emp_code", sml_sno);
			ShouyoMeisaiData[] mdat = new ShouyoMeisaiData[c.Count];
			int i = 0;
			foreach (DataRow row in c)
			{
				mdat[i] = new ShouyoMeisaiData();
				CopyData(row, mdat[i]);
				i++;
			}
			return mdat;
		}

		/// <summary>すべてのデータを取得する。</summary>
		public static ShouyoMeisaiData[] LoadAll()
		{
			DataRowCollection c = App.DB.GetAll(ShouyoMeisaiData.selectSQL);
			ShouyoMeisaiData[] mdat = new ShouyoMeisaiData[c.Count];
			int i = 0;
			foreach (DataRow row in c)
			{
				mdat[i] = new ShouyoMeisaiData();
				CopyData(row, mdat[i]);
				i++;
			}
			return mdat;
		}

		/// <summary>DBのsms_empsnoをもとにempDataをロードする。</summary>
		public void LoadEmpData()
		{
			// Print code reads empData, so this must run after loading.
			empData = EmployeeData.FindBySno(this.sms_empsno);
		}

		/// <summary>従業員データが分かっている場合、対応する賞与明細の一覧を取得する。</summary>
		public static ShouyoMeisaiData[] LoadAllByEmployee(long emp_sno)
		{
			DataRowCollection c = App.DB.GetAll(ShouyoMeisaiData.selectSQL + "and sms_empsno=? order by sms_kaisuu", emp_sno);
			ShouyoMeisaiData[] mdat = new ShouyoMeisaiData[c.Count];
			int i = 0;
			foreach (DataRow row in c)
			{
				mdat[i] = new ShouyoMeisaiData();
				CopyData(row, mdat[i]);
				i++;
			}
			return mdat;
		}


		/// <summary>総支給額を返す。html出力用</summary>
		public long Sousikyuugaku()
		{
			// The gross amount is taken from the first total entry, not recomputed from the
			// payment items.
			return Util.ParseLong(sms_syuukei[0]);
		}
		/// <summary>控除額を返す。html出力用</summary>
		public long Koujyogaku()
		{
			// Only the first three deductions are summed here, and ShahoKei returns the same
			// value. For example, deductions of 25000, 45000 and 3000 give 73000.
			return Util.ParseLong(sms_koujyo[0]) + Util.ParseLong(sms_koujyo[1]) + Util.ParseLong(sms_koujyo[2]);
		}

		public long KoujyogoShouyo()
		{
			return Util.ToNonNegative(Sousikyuugaku() - Koujyogaku());
		}

		public long GensenShotokuzei
		{
			// Income tax withheld is the fourth deduction entry.
			get { return Util.ParseLong(sms_koujyo[3]); }
		}

		public long ShahoKei
		{
			get { return Koujyogaku(); }
		}

		public long KoujyogoKyuyo
		{
			// For example, payments summing to 500000 and ShahoKei 73000 give 427000.
			get { return SikyuuSum - ShahoKei; }
		}

		public long SikyuuSum
		{
			get
			{
				long n = 0;
				for (int i = 0; i < 18; ++i) n += Util.ParseLong(sms_sikyuu[i]);
				return n;
			}
		}

		public long KazeiSum
		{
			get
			{
				long n = 0;
				for (int i = 0; i < 18; ++i) n += Util.ParseLong(sms_sikyuu[i]);
				return n;
			}
		}

		public long HikazeiSum
		{
			get
			{
				return 0;
			}
		}

		public long KoujyoSum
		{
			get
			{
				long n = 0;
				for (int i = 0; i < 9; ++i) n += Util.ParseLong(sms_koujyo[i]);
				return n;
			}
		}

		/// <summary>差引支給額を返す。</summary>
		public long Sashihiki
		{
			// Unlike KoujyogoKyuyo, this subtracts all nine deductions, not just the first three.
			get { return SikyuuSum - KoujyoSum; }
		}

		/// <summary>
		/// The result has EmployeeCode "（合計）", no row and no empData, and its amounts are stored as
		/// plain integer strings. An empty input array yields "0" in every entry.
		/// </summary>
		public static ShouyoMeisaiData GetTotal(ShouyoMeisaiData[] allMeisaiData)
		{
			ShouyoMeisaiData d = new ShouyoMeisaiData();

			d.EmployeeCode = "（合計）";
			d.EmployeeFullName = "";

			long[] sikyuu = new long[18];
			long[] koujyo = new long[9];
			long[] syuukei = new long[9];
			foreach (ShouyoMeisaiData dd in allMeisaiData)
			{
				for (int i = 0; i < 18; ++i)
				{
					sikyuu[i] += Util.ParseLong(dd.sms_sikyuu[i]);
				}
				for (int i = 0; i < 9; ++i)
				{
					koujyo[i] += Util.ParseLong(dd.sms_koujyo[i]);
					syuukei[i] += Util.ParseLong(dd.sms_syuukei[i]);
				}
			}
			for (int i = 0; i < 18; ++i)
			{
				d.sms_sikyuu[i] = sikyuu[i].ToString();
			}
			for (int i = 0; i < 9; ++i)
			{
				d.sms_koujyo[i] = koujyo[i].ToString();
				d.sms_syuukei[i] = syuukei[i].ToString();
			}
			return d;
		}


	}
}
