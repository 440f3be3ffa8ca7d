/*
 * Holds one tb_kyuyomeisai record joined with its employee and department columns, plus the
 * arithmetic over its string-valued item arrays. The static finders run SQL through App.DB and
 * hand each DataRow to CopyData, which fills a fresh instance and throws if App.GetKyuyoData
 * returns null for the row's month. Within the class, kms_sikyuu feeds the sums that
 * CalcKyuyoKoujyo uses to fill kms_koujyo and kms_syuukei, so pay items have to be set before it
 * runs. Save and Insert both take their column list from SetDataToSQLBuilder. QuickLookup is a
 * separate reflection-based range table lookup.
 */
using System;
using System.Data;

namespace kyuyo
{
	/// <summary>
	/// Finds the first row whose min/max properties bracket a value and returns another property of
	/// that row, all read through reflection so any row class with long bounds can be used.
	/// </summary>
	internal class QuickLookup
	{
		/// <summary>
		/// Scanned in array order; when ranges overlap, the earliest matching row wins.
		/// </summary>
		object[] rows;
		public IncludeSide IncludeSide;
		public string RowClassName;
		public string MinPropName;
		public string MaxPropName;
		/// <summary>
		/// Returned by Lookup when no row's range contains the value; it can be set after
		/// construction.
		/// </summary>
		public object DefaultValue = null;
		System.Type type;
		System.Reflection.PropertyInfo minPropInfo;
		System.Reflection.PropertyInfo maxPropInfo;


		/// <summary>
		/// Resolves the type and both bound properties once and throws if any is missing, so Lookup
		/// can assume they exist. Type.GetType with a plain name searches only the calling assembly
		/// and mscorlib, so a class elsewhere needs an assembly-qualified name.
		/// </summary>
		public QuickLookup (object[] _rows, string _RowClassName, string _MinPropName, string _MaxPropName, IncludeSide _IncludeSide)
		{
			this.rows = _rows;
			this.RowClassName = _RowClassName;
			this.MinPropName = _MinPropName;
			this.MaxPropName = _MaxPropName;

			this.type = System.Type.GetType (this.RowClassName);
			if (this.type == null) {
				throw new Exception ("クラス " + this.RowClassName + " が見つかりません。");
			}

			this.minPropInfo = this.type.GetProperty (this.MinPropName);
			if (this.minPropInfo == null) {
				throw new Exception ("プロパティ " + this.MinPropName + " が見つかりません。");
			}

			this.maxPropInfo = this.type.GetProperty (this.MaxPropName);
			if (this.maxPropInfo == null) {
				throw new Exception ("プロパティ " + this.MaxPropName + " が見つかりません。");
			}

			this.IncludeSide = _IncludeSide;
		}

		/// <summary>
		/// Resolves the value property by name on every call and throws if it is absent; the
		/// PropertyInfo overload avoids repeating that for many lookups.
		/// </summary>
		public object Lookup (long v, string valuePropName)
		{
			System.Reflection.PropertyInfo valuePropInfo = this.type.GetProperty (valuePropName);

			if (valuePropInfo == null) {
				throw new Exception ("プロパティ " + valuePropName + " が見つかりません。");
			}

			return this.Lookup (v, valuePropInfo);
		}

		public object Lookup (long v, System.Reflection.PropertyInfo valuePropInfo)
		{
			foreach (object row in this.rows) {
				// The unboxing casts require both bound properties to be exactly long; an
				// int-typed bound would throw InvalidCastException.
				long min = (long)this.minPropInfo.GetValue (row, null);
				long max = (long)this.maxPropInfo.GetValue (row, null);

				bool b = false;
				// IncludeSide picks which ends are closed. With rows [0,100] and [100,200], v=100
				// under MinOnly fails the first (100 < 100) and returns the second; under MaxOnly
				// or Both it returns the first; under Nothing it matches neither. Any other enum
				// value leaves b false for every row.
				switch (IncludeSide) {
				case IncludeSide.Nothing:
					if (min < v && v < max)
						b = true;
					break;

				case IncludeSide.MinOnly:
					if (min <= v && v < max)
						b = true;
					break;

				case IncludeSide.MaxOnly:
					if (min < v && v <= max)
						b = true;
					break;

				case IncludeSide.Both:
					if (min <= v && v <= max)
						b = true;
					break;
				}

				if (b) {
					return valuePropInfo.GetValue (row, null);
				}
			}

			return this.DefaultValue;
		}
	}

	// 差し戻しから戻ってきた時に使うパラメータ
	public class GoBackParameter
	{
		public MyForm Form;
		public long emp_sno;
		int _kaisuu;
		public int kaisuu {
			get { return _kaisuu; }
			set { _kaisuu = value; }
		}
	}

	/// <summary>
	/// The row fields are kept as the strings read from the table and parsed with Util.ParseLong
	/// each time a getter or sum reads them.
	/// </summary>
	public class KyuyoMeisaiData
	{
		// tb_kyuyomeisai
		public long month;
		public KyuyoData KyuyoData = null;

		// row全般
		DataRow row;

		public string EmployeeCode { get; set; }

		public string EmployeeFullName { get; set; }

		public string DepartmentName { get; set; }

		public long DepSno { get; set; }

		// すべてのkmsフィールド
		public long kms_sno;
		public long kms_month;
		public long kms_empsno;

		public string kms_yuukyuushutoku = "";
		public string kms_yuukyuunokori = "";
		/// <summary>
		/// Indexes 0 and 2 hold day counts and the others "h:m" times; the constructor defaults and
		/// GetKintaiString both follow that layout.
		/// </summary>
		public string[] kms_kintai = new string[Consts.KYUYO_KINTAI_COUNT];
		/// <summary>
		/// Lists three tables with no join condition; every caller appends a where clause with
		/// kms_empsno=emp_sno and emp_deptsno=dep_sno, so only details with a matching employee and
		/// department come back.
		/// </summary>
		const string selectSQL = "select a.*,emp_code,emp_lname,emp_fname,dep_sno,dep_name from tb_kyuyomeisai a,tb_employee b,tb_department c ";

        public string kms_over60 = "";
        public string[] kms_sikyuu = new string[Consts.KYUYO_SIKYUU_COUNT];

        public string[] kms_koujyo = new string[Consts.KYUYO_KOUJYO_COUNT];

        /// <summary>
        /// Nine fixed slots: CalcKyuyoKoujyo writes the sikyuu sum to index 0 and the koujyo sum to
        /// 1, index 2 is Nenmatsu, 8 is SashihikiSikyuugaku, and TatekaeSum reads a range starting
        /// at KYUYO_TATEKAE_BEGIN.
        /// </summary>
        public string[] kms_syuukei = new string[9];

        public long kms_huyoushinzokusuu;
		public long kms_shainkubun;			// 社員区分（0:正社員、1:役員、2:パート・給与）
		public bool kms_koyouhoken;			// 雇用保険対象者か

		/// <summary>
		/// Fills every slot with a zero in the format its readers expect, so a record that is never
		/// loaded still parses and saves as zeros rather than nulls.
		/// </summary>
		public KyuyoMeisaiData ()
		{
			for (int i = 0; i < this.kms_kintai.Length; i++) {
				if (i == 0 || i == 2) this.kms_kintai[i] = "0";
				else this.kms_kintai[i] = "0:0";
			}

			for (int i = 0; i < this.kms_sikyuu.Length; i++) {
				this.kms_sikyuu[i] = "0";
			}

			for (int i = 0; i < this.kms_koujyo.Length; i++) {
				this.kms_koujyo[i] = "0";
			}

			for (int i = 0; i < this.kms_syuukei.Length; i++) {
				this.kms_syuukei[i] = "0";
			}

			this.kms_yuukyuushutoku = "0";
			this.kms_yuukyuunokori = "0";
		}

		/// <summary>
		/// Returns null when there is no detail row for that employee and month, or no matching
		/// employee or department.
		/// </summary>
		public static KyuyoMeisaiData Find (long emp_sno_, long month)
		{
			DataRow row = App.DB.GetRow (selectSQL + "where kms_empsno=emp_sno and emp_deptsno=dep_sno and kms_month=? and kms_empsno=?", month, emp_sno_);
			if (row != null) {
				KyuyoMeisaiData ret = new KyuyoMeisaiData ();
				CopyData (row, ret);
				return ret;
			} else {
				return null;
			}
		}

		/// <summary>
		/// Uses LEFT JOINs, so unlike the other finders it also returns detail rows whose employee
		/// or department is missing; there is no order by, so row order is up to the database.
		/// </summary>
		public static KyuyoMeisaiData[] FindAll ()
		{
            const string queryStr = "SELECT a.*, emp_code,emp_lname, emp_fname, dep_sno, dep_name " +
                "FROM tb_kyuyomeisai a " +
                "LEFT JOIN tb_employee b ON a.kms_empsno = b.emp_sno " +
                "LEFT JOIN tb_department c ON c.dep_sno = b.emp_deptsno";
            DataRowCollection rows = App.DB.GetAll(queryStr);

			KyuyoMeisaiData[] kdata = new KyuyoMeisaiData[rows.Count];

			for (int i = 0; i < rows.Count; i++) {
				DataRow row = rows [i];
				kdata [i] = new KyuyoMeisaiData ();
				CopyData (row, kdata [i]);
			}

			return kdata;
		}

		// dep_sno=0 で全件
		public static KyuyoMeisaiData[] FindByMonth (long month, long dep_sno)
		{
			DataRowCollection rows;
			if (dep_sno == 0) {
				rows = App.DB.GetAll (selectSQL + "where kms_empsno=emp_sno and emp_deptsno=dep_sno and kms_month=? order by emp_code", month);
			} else {
				rows = App.DB.GetAll (selectSQL + "where kms_empsno=emp_sno and emp_deptsno=dep_sno and kms_month=? and emp_deptsno=? order by emp_code", month, dep_sno);
			}
			KyuyoMeisaiData[] kdata = new KyuyoMeisaiData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				DataRow row = rows [i];
				kdata [i] = new KyuyoMeisaiData ();
				KyuyoMeisaiData.CopyData (row, kdata [i]);
			}
			return kdata;
		}

		/// <summary>
		/// Starts from tb_employee so every employee appears even without a detail row for the
		/// month; the month test sits in the join rather than the where, so such employees keep
		/// their row with the kms_* columns null. dep_sno 0 selects all departments.
		/// </summary>
		public static KyuyoMeisaiData[] FindByMonthLeftJoin (long month, long dep_sno)
		{
            DataRowCollection rows;

			if (dep_sno == 0) {
				const string query = @"
                SELECT
                    emp_code,emp_lname,emp_fname,dep_sno,dep_name,a.*
                FROM
                    tb_employee b
                    LEFT JOIN tb_kyuyomeisai a ON emp_sno=kms_empsno AND kms_month=?
                    LEFT JOIN tb_department c ON emp_deptsno=dep_sno
                ORDER BY
                    emp_code
            ";

				rows = App.DB.GetAll (query, month);
			} else {
				// Filtering dep_sno in the where clause drops employees whose department did not
				// join.
				const string query = @"
                SELECT
                    a.*,emp_code,emp_lname,emp_fname,dep_sno,dep_name
                FROM
                    tb_employee b
                    LEFT JOIN tb_kyuyomeisai a ON emp_sno=kms_empsno AND kms_month=?
                    LEFT JOIN tb_department c ON emp_deptsno=dep_sno
                WHERE
                    dep_sno=?
                ORDER BY
                    emp_code
            ";
				rows = App.DB.GetAll (query, month, dep_sno);
			}

			KyuyoMeisaiData[] kdata = new KyuyoMeisaiData[rows.Count];
			for (int i = 0; i < rows.Count; i++) {
				DataRow row = rows [i];
				kdata [i] = new KyuyoMeisaiData ();
				KyuyoMeisaiData.CopyData (row, kdata [i]);
			}

			return kdata;
		}

		/// <summary>
		/// 支給1 through 支給18 expose kms_sikyuu by 1-based number, 支給n being index n-1.
		/// </summary>
		public string 支給1 {
			get { return this.kms_sikyuu [0]; }
			set { this.kms_sikyuu [0] = value; }
		}

		public string 支給2 {
			get { return this.kms_sikyuu [1]; }
			set { this.kms_sikyuu [1] = value; }
		}

		public string 支給3 {
			get { return this.kms_sikyuu [2]; }
			set { this.kms_sikyuu [2] = value; }
		}

		public string 支給4 {
			get { return this.kms_sikyuu [3]; }
			set { this.kms_sikyuu [3] = value; }
		}

		public string 支給5 {
			get { return this.kms_sikyuu [4]; }
			set { this.kms_sikyuu [4] = value; }
		}

		public string 支給6 {
			get { return this.kms_sikyuu [5]; }
			set { this.kms_sikyuu [5] = value; }
		}

		public string 支給7 {
			get { return this.kms_sikyuu [6]; }
			set { this.kms_sikyuu [6] = value; }
		}

		public string 支給8 {
			get { return this.kms_sikyuu [7]; }
			set { this.kms_sikyuu [7] = value; }
		}

		public string 支給9 {
			get { return this.kms_sikyuu [8]; }
			set { this.kms_sikyuu [8] = value; }
		}

		public string 支給10 {
			get { return this.kms_sikyuu [9]; }
			set { this.kms_sikyuu [9] = value; }
		}

		public string 支給11 {
			get { return this.kms_sikyuu [10]; }
			set { this.kms_sikyuu [10] = value; }
		}

		public string 支給12 {
			get { return this.kms_sikyuu [11]; }
			set { this.kms_sikyuu [11] = value; }
		}

		public string 支給13 {
			get { return this.kms_sikyuu [12]; }
			set { this.kms_sikyuu [12] = value; }
		}

		public string 支給14 {
			get { return this.kms_sikyuu [13]; }
			set { this.kms_sikyuu [13] = value; }
		}

		public string 支給15 {
			get { return this.kms_sikyuu [14]; }
			set { this.kms_sikyuu [14] = value; }
		}

		public string 支給16 {
			get { return this.kms_sikyuu [15]; }
			set { this.kms_sikyuu [15] = value; }
		}

		public string 支給17 {
			get { return this.kms_sikyuu [16]; }
			set { this.kms_sikyuu [16] = value; }
		}

		public string 支給18 {
			get { return this.kms_sikyuu [17]; }
			set { this.kms_sikyuu [17] = value; }
		}

		/// <summary>
		/// Reads every column by name, so the column order of the query does not matter, but each
		/// name must exist in the result or the DataRow indexer throws.
		/// </summary>
		public static void CopyData (DataRow row, KyuyoMeisaiData dat)
		{
			dat.row = row;

			dat.EmployeeCode = DB.ToString (row ["emp_code"]);
			// The two name parts are joined with a full-width space.
			dat.EmployeeFullName = DB.ToString (row ["emp_lname"]) + "　" + DB.ToString (row ["emp_fname"]);
			dat.DepartmentName = DB.ToString (row ["dep_name"]);
			dat.DepSno = DB.ToLong (row ["dep_sno"]);
			
			dat.kms_sno = DB.ToLong (row ["kms_sno"]);
			dat.kms_month = DB.ToLong (row ["kms_month"]);
			dat.kms_empsno = DB.ToLong (row ["kms_empsno"]);
			
			dat.kms_yuukyuunokori = DB.ToString (row ["kms_yuukyuunokori"]);
			dat.kms_yuukyuushutoku = DB.ToString (row ["kms_yuukyuushutoku"]);
			dat.kms_huyoushinzokusuu = DB.ToLong (row ["kms_huyoushinzokusuu"]);
			dat.kms_shainkubun = DB.ToLong (row ["kms_shainkubun"]);
			dat.kms_koyouhoken = DB.ToBool (row ["kms_koyouhoken"]);

			// Looked up before the arrays are filled; a null result throws and leaves dat only
			// partly filled.
			dat.KyuyoData = App.GetKyuyoData ((int)dat.kms_month);
			if (dat.KyuyoData == null) {
				throw new Exception ("給与データが壊れています。");
			}

			for (int i = 0; i < dat.kms_kintai.Length; i++) {
				// Column names are 1-based (kms_kintai1 upward) while the arrays are 0-based, so
				// each array length must equal the number of such columns in the table.
				dat.kms_kintai [i] = DB.ToString (row ["kms_kintai" + (i + 1)]);
			}

			for (int i = 0; i < dat.kms_sikyuu.Length; i++) {
				dat.kms_sikyuu [i] = DB.ToString (row ["kms_sikyuu" + (i + 1)]);
			}

			for (int i = 0; i < dat.kms_koujyo.Length; i++) {
				dat.kms_koujyo [i] = DB.ToString (row ["kms_koujyo" + (i + 1)]);
			}

			for (int i = 0; i < dat.kms_syuukei.Length; i++) {
				dat.kms_syuukei [i] = DB.ToString (row ["kms_syuukei" + (i + 1)]);
			}
			
			dat.kms_over60 = DB.ToString (row ["kms_over60"]);
		}

		/// <summary>
		/// Updates the row identified by kms_sno and asserts exactly one row changed, so kms_sno
		/// must already hold an existing id.
		/// </summary>
		public void Save ()
		{
			UpdateSQLBuilder us = new UpdateSQLBuilder ("tb_kyuyomeisai");
			this.SetDataToSQLBuilder (us);

			int c = App.DB.Execute (us);

			App.Assert (c == 1);
		}
		
		/// <summary>
		/// Writes the same columns as Save and returns the new id from LastInsertID without
		/// assigning it to kms_sno, so a later Save on this instance needs kms_sno set first.
		/// </summary>
		public long Insert ()
		{
			InsertSQLBuilder us = new InsertSQLBuilder ("tb_kyuyomeisai");
			this.SetDataToSQLBuilder (us);

			App.DB.Execute (us);

			return App.DB.LastInsertID ();
		}

		/// <summary>
		/// Single column list shared by Save and Insert; a new column must be added here and in
		/// CopyData to round-trip. kms_sno is never written, only used in the where clause.
		/// </summary>
		protected void SetDataToSQLBuilder (ISQLBuilder us)
		{
			us.Add ("kms_month", this.kms_month);
			us.Add ("kms_empsno", this.kms_empsno);
			// Null strings are written as "0"; empty strings are written unchanged.
			us.Add ("kms_yuukyuushutoku", this.NullToZero (kms_yuukyuushutoku));
			us.Add ("kms_yuukyuunokori", this.NullToZero (kms_yuukyuunokori));

			for (int i = 0; i < kms_kintai.Length; i++) {
				us.Add ("kms_kintai" + (i + 1), this.NullToZero (kms_kintai [i]));
			}

			for (int i = 0; i < kms_sikyuu.Length; i++) {
				us.Add ("kms_sikyuu" + (i + 1), this.NullToZero (kms_sikyuu [i]));
			}

			for (int i = 0; i < kms_koujyo.Length; i++) {
				us.Add ("kms_koujyo" + (i + 1), this.NullToZero (kms_koujyo [i]));
			}

			for (int i = 0; i < kms_syuukei.Length; i++) {
				us.Add ("kms_syuukei" + (i + 1), this.NullToZero (kms_syuukei [i]));
			}

			us.Add ("kms_huyoushinzokusuu", kms_huyoushinzokusuu);
			us.Add ("kms_shainkubun", kms_shainkubun);
			us.Add ("kms_koyouhoken", DB.FromBool (kms_koyouhoken));
			us.Add ("kms_over60", this.NullToZero (kms_over60)); 

			us.SetWhere ("kms_sno=?", this.kms_sno);
		}
		
		protected string NullToZero (string s)
		{
			if (s == null)
				return "0";
			else
				return s;
		}

		#region Util

		/// <summary>
		/// Splits "h:m" and formats it, filling an empty side with 0: "7:30" gives 7時間30分, ":15"
		/// gives 0時間15分, and a value without a colon such as "8" gives an empty string. Parts after
		/// the second are ignored.
		/// </summary>
		public static string ToTimeString (string str)
		{
			string[] arr = str.Split (new char[]{ ':' });
			if (arr.Length < 2)
				return "";

			if (arr [0] == "")
				arr [0] = "0";

			if (arr [1] == "")
				arr [1] = "0";

			return arr [0] + "時間" + arr [1] + "分";
		}

		#endregion

		/// <summary>
		/// Day slots 0 and 2 return the raw value plus 日, with empty shown as 0日; slots 1 and 3 to
		/// 9 go through ToTimeString; any other index returns an empty string without touching the
		/// array.
		/// </summary>
		public string GetKintaiString (int idx)
		{
			switch (idx) {
			case 0:
			case 2:
				if (this.kms_kintai [idx] == "")
					return "0日";

				return this.kms_kintai [idx] + "日";

			case 1:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
				return KyuyoMeisaiData.ToTimeString (this.kms_kintai [idx]);

			default:
				return "";
			}
		}

		public long GetSikyuu (int idx)
		{
			return Util.ParseLong (this.kms_sikyuu [idx]);
		}

		public long GetKoujyo (int idx)
		{
			return Util.ParseLong (this.kms_koujyo [idx]);
		}

		public long GetSyuukei (int idx)
		{
			return Util.ParseLong (this.kms_syuukei [idx]);
		}

		/// <summary>
		/// Sums the first KYUYO_KAZEI_COUNT pay items; HikazeiSum continues with the next
		/// KYUYO_HIKAZEI_COUNT, and KazeiHikazeiSum covers the whole array, so it equals the two
		/// together only when the counts add up to its length.
		/// </summary>
		public long KazeiSum {
			get {
				long l = 0;
				for (int i = 0; i < Consts.KYUYO_KAZEI_COUNT;	// 課税項目は最初の
				     i++) {						// 14項目
					l += Util.ParseLong (this.kms_sikyuu [i]);
				}
				return l;
			}
		}

		public long HikazeiSum {
			get {
				long l = 0;
				for (int i = 0; i < Consts.KYUYO_HIKAZEI_COUNT; i++) {
					l += Util.ParseLong (this.kms_sikyuu [Consts.KYUYO_KAZEI_COUNT + i]);
				}
				return l;
			}
		}

		public long KazeiHikazeiSum {
			get {
				long l = 0;
				for (int i = 0; i < this.kms_sikyuu.Length; i++) {
					l += Util.ParseLong (this.kms_sikyuu [i]);
				}
				return l;
			}
		}

		public long KoujyoSum {
			get {
				long l = 0;
				for (int i = 0; i < this.kms_koujyo.Length; i++) {
					l += Util.ParseLong (this.kms_koujyo [i]);
				}
				return l;
			}
		}

		/// <summary>
		/// Sum of the first three kms_koujyo entries; Shotokuzei at index 3 is not included.
		/// </summary>
		public long ShahoKei {
			get {
				return this.KenkouHoken + this.KouseiNenkin + this.KoyouHoken;
			}
		}

		/// <summary>
		/// KazeiSum minus ShahoKei, which CalcKyuyoKoujyo passes to Calc.CalcShotokuzei, so the
		/// first three koujyo entries must be current before it is read. Example: KazeiSum 300000
		/// with entries 15000, 27000 and 900 gives 257100.
		/// </summary>
		public long KoujyogoKyuyo {
			get {
				return this.KazeiSum - this.ShahoKei;
			}
		}

		/// <summary>
		/// Reads KYUYO_TATEKAE_COUNT consecutive kms_syuukei entries from KYUYO_TATEKAE_BEGIN,
		/// which must stay inside the nine slots.
		/// </summary>
		public long TatekaeSum {
			get {
				long l = 0;
				for (int i = 0; i < Consts.KYUYO_TATEKAE_COUNT; i++) {
					// 控除の項目3つ飛ばし
					l += Util.ParseLong (this.kms_syuukei [Consts.KYUYO_TATEKAE_BEGIN + i]);
				}
				return l;
			}
		}

		// 法定控除
		public long KenkouHoken {
			get {
				return Util.ParseLong (this.kms_koujyo [0]);
			}
		}
		
		public long KouseiNenkin {
			get {
				return Util.ParseLong (this.kms_koujyo [1]);
			}
		}

		public long KoyouHoken {
			get {
				return Util.ParseLong (this.kms_koujyo [2]);
			}
		}
		
		public long Shotokuzei {
			get {
				return Util.ParseLong (this.kms_koujyo [3]);
			}
		}
		
		/// <summary>
		/// The setter stores the decimal string of the value in kms_syuukei index 2.
		/// </summary>
		public long Nenmatsu {
			get {
				return Util.ParseLong (this.kms_syuukei [2]);
			}
			set {
				this.kms_syuukei [2] = value.ToString ();
			}
		}

		public long SashihikiSikyuugaku {
			get {
				return Util.ParseLong (this.kms_syuukei [8]);
			}
			set {
				this.kms_syuukei [8] = value.ToString ();
			}
		}

		/// <summary>
		/// idx is relative to KYUYO_TATEKAE_BEGIN, matching TatekaeSum.
		/// </summary>
		public long GetTatekae (int idx)
		{
			return Util.ParseLong (this.kms_syuukei [Consts.KYUYO_TATEKAE_BEGIN + idx]);
		}

		/// <summary>
		/// Copies the current item names from the App lists into the month's tb_kyuyo row, skipping
		/// months whose kml_registered is true. Hikazei names continue the kml_sikyuuname numbering
		/// after the kazei ones: with k kazei items, hikazei item 0 goes to kml_sikyuuname(k+1).
		/// Each App list needs at least as many entries as its count constant or the index throws.
		/// </summary>
		public static void InitKoumokuName (long month)
		{
			DataRow row = App.DB.GetRow ("select * from tb_kyuyo where kml_month=?", month);
			if (DB.ToBool (row ["kml_registered"]))
				return;				// 確定していたらやらない

			UpdateSQLBuilder us = new UpdateSQLBuilder ("tb_kyuyo");

			for (int i = 0; i < Consts.KYUYO_KINTAI_COUNT; i++) {
				us.Add (string.Format ("kml_kintainame{0}", i + 1), App.KyuyoKintaiKoumokuList [i].name);
			}
			for (int i = 0; i < Consts.KYUYO_KAZEI_COUNT; i++) {
				us.Add (string.Format ("kml_sikyuuname{0}", i + 1), App.KyuyoKazeiKoumokuList [i].name);
			}
			for (int i = 0; i < Consts.KYUYO_HIKAZEI_COUNT; i++) {
				us.Add (string.Format ("kml_sikyuuname{0}", Consts.KYUYO_KAZEI_COUNT + i + 1), App.KyuyoHikazeiKoumokuList [i].name);
			}
			for (int i = 0; i < Consts.KYUYO_KOUJYO_COUNT; i++) {
				us.Add (string.Format ("kml_koujyoname{0}", i + 1), App.KyuyoKoujyoKoumokuList [i].name);
			}

			us.SetWhere ("kml_month=?", month);

			App.DB.Execute (us);
		}

		/// <summary>
		/// Uses the stored slots 0 and 1 instead of re-summing the arrays, so those must already be
		/// current. Example: 300000 - 45000 + 2000 tatekae + 1000 Nenmatsu gives 258000.
		/// </summary>
		public void Syuukei ()
		{
			SashihikiSikyuugaku = Util.ParseLong (this.kms_syuukei [0]) - Util.ParseLong (this.kms_syuukei [1]) + this.TatekaeSum + Nenmatsu;
		}

		// 雇用保険対象者チェック
		public bool IsKoyouHihokensha ()
		{
			return this.kms_koyouhoken;
		}

		// 労災：常用労働者
		public bool IsRousaiJyouyouRoudousha ()
		{
			// Kubun 0 qualifies whatever kms_koyouhoken holds; kubun 2 qualifies only with it set,
			// and kubun 2 without it is what IsRousaiRinjiRoudousha covers, so for kubun 2 exactly
			// one of the two is true.
			return (
			this.kms_shainkubun == 0
			 ||
			(this.kms_shainkubun == 2 && this.IsKoyouHihokensha ()));
		}

		// 労災：役員で労働者扱いの者
		public bool IsRousaiYakuinRoudoushaAtsukai ()
		{
			return (this.kms_shainkubun == 1);
		}

		// 労災：臨時労働者
		public bool IsRousaiRinjiRoudousha ()
		{
			return (this.kms_shainkubun == 2 && !this.IsKoyouHihokensha ());
		}

		/// <summary>
		/// True for kubun 0 or 2 with kms_koyouhoken set; IsKoyou6 covers kubun 1 with it set. A
		/// kubun outside 0 to 2 makes the Rousai and Koyou5/6 checks all false.
		/// </summary>
		public bool IsKoyou5 ()
		{
			return ((this.kms_shainkubun == 0 || this.kms_shainkubun == 2)
			        && this.IsKoyouHihokensha ());
		}

		public bool IsKoyou6 ()
		{
			return (this.kms_shainkubun == 1 && this.IsKoyouHihokensha ());
		}
		/// <summary>
		/// Parses slot 0 as a double in the current culture, treating an unparsable value as 0,
		/// then rounds up: "16.5" gives 17, "abc" gives 0.
		/// </summary>
		private int GetShukkinNissuu ()
		{
			// 勤務時間（日数）が取得できれば
			double d = 0;
			double.TryParse (this.kms_kintai [0], out d);
			return (int)Math.Ceiling (d);
		}

		public bool IsShukkinNissuuUnder17 ()
		{
			// A blank slot gives false rather than counting as 0 days; "16" gives true, but "16.2"
			// rounds up to 17 and gives false.
			return this.kms_kintai [0].Trim () != "" && this.GetShukkinNissuu () < 17;
		}

		/// <summary>
		/// Blank stays blank so it is not shown as 0; otherwise the rounded-up count, so "20.2"
		/// gives "21".
		/// </summary>
		public string GetShukkinNissuuString ()
		{
			if (this.kms_kintai [0].Trim () == "")
				return this.kms_kintai [0].Trim ();

			return this.GetShukkinNissuu ().ToString ();
		}

		/// <summary>
		/// Recomputes the total columns in the database for every row matching strWhere, which is
		/// appended verbatim after where and so must be a complete condition. syuukei1 sums the 18
		/// sikyuu columns, syuukei2 the 9 koujyo columns, and syuukei9 is syuukei1 minus syuukei2
		/// plus syuukei3 through syuukei8. Returns the row count from App.DB.Execute.
		/// </summary>
		public static int UpdateSyuukei (string strWhere)
		{
            string query = @"
                    update
                        tb_kyuyomeisai
                    set
                        kms_syuukei1=kms_sikyuu1 + kms_sikyuu2 + kms_sikyuu3 + kms_sikyuu4 + kms_sikyuu5 + kms_sikyuu6 + kms_sikyuu7 + kms_sikyuu8 + kms_sikyuu9 + kms_sikyuu10 + kms_sikyuu11 + kms_sikyuu12 + kms_sikyuu13 + kms_sikyuu14 + kms_sikyuu15 + kms_sikyuu16 + kms_sikyuu17 + kms_sikyuu18,
                        kms_syuukei2=kms_koujyo1 + kms_koujyo2 + kms_koujyo3 + kms_koujyo4 + kms_koujyo5 + kms_koujyo6 + kms_koujyo7 + kms_koujyo8 + kms_koujyo9,
                        kms_syuukei9=kms_syuukei1 - kms_syuukei2 + kms_syuukei3 + kms_syuukei4 + kms_syuukei5 + kms_syuukei6 + kms_syuukei7 + kms_syuukei8
                    where
                    " + strWhere;
            return App.DB.Execute(query);
		}

		// 日割り計算
		public void CalcKyuyoFromWorkTime (EmployeeData CurrentEmpData, int workMinutes)
		{
			// 日割りの処理をする
			long kk = CurrentEmpData.kihonkyukubun;
			// Only kihonkyukubun 2 changes anything; 0, 1 and any other value return with
			// kms_sikyuu untouched.
			if (kk == 0) {
				// 日給制
				return;
			} else if (kk == 1) {
				// 月給制
				return;
			} else if (kk == 2) {
				// 時間給
			} else {
				return;
			}

			// Minutes to hours times Kihonkyuu, rounded down: 450 minutes at 1000 gives 7500.
			this.kms_sikyuu [0] = ((int)Math.Floor (workMinutes / 60.0 * CurrentEmpData.Kihonkyuu)).ToString ();

		}
		
		/// <summary>
		/// Order matters: the three insurance entries are written before Calc.CalcShotokuzei
		/// because KoujyogoKyuyo reads them, and kms_sikyuu must already be filled because the
		/// koyouhoken amount comes from KazeiHikazeiSum. Koujyo entries after index 3 keep their
		/// values and still count in KoujyoSum.
		/// </summary>
		public void CalcKyuyoKoujyo (EmployeeData CurrentEmpData, KyuyoData KyuyoData)
		{
			long kenkouhoken, kouseinenkin, koyouhoken, shotokuzei;
			
			if (CurrentEmpData.kenkouhoken) {
				// The year comes from App.ProcessYear and the month from the KyuyoData argument,
				// not from this record's kms_month.
				bool isKaigoDai2Gou = Calc.IsKaigohokenDai2Gou (CurrentEmpData.birthdate, (int)App.ProcessYear, KyuyoData.kml_month);
				kenkouhoken = Calc.CalcKenkouHoken (CurrentEmpData.hyoujyunhoushugetsugaku, isKaigoDai2Gou);
			} else {
				kenkouhoken = 0;
			}
			
			// kouseinenkin is gated by the same kenkouhoken flag as kenkouhoken.
			if (CurrentEmpData.kenkouhoken) {
				kouseinenkin = Calc.CalcKouseiNenkin (CurrentEmpData.hyoujyunhoushugetsugaku);
			} else {
				kouseinenkin = 0;
			}
			
			if (CurrentEmpData.koyouhihokensha) {
				koyouhoken = Calc.CalcKoyouHoken (this.KazeiHikazeiSum);
			} else {
				koyouhoken = 0;
			}

			this.kms_koujyo[0] = kenkouhoken.ToString ();
			this.kms_koujyo[1] = kouseinenkin.ToString ();
			this.kms_koujyo[2] = koyouhoken.ToString ();
			shotokuzei = Calc.CalcShotokuzei (this.KoujyogoKyuyo, CurrentEmpData.Kouran, CurrentEmpData.HuyouShinzokuCountForShotokuzei);
			this.kms_koujyo[3] = shotokuzei.ToString ();

			this.kms_syuukei[0] = this.KazeiHikazeiSum.ToString ();
			this.kms_syuukei[1] = this.KoujyoSum.ToString ();
			
			// Same formula as Syuukei, but with the sums recomputed just above.
			this.kms_syuukei[8] = (this.KazeiHikazeiSum - this.KoujyoSum + this.TatekaeSum + this.Nenmatsu).ToString ();
		}
	}
}
