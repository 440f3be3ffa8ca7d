/*
 * Holds per-employee yearly correction data as 16 ModifyDataRow slots: indexes 0 to 11 are months
 * 1 to 12, and 12 to 15 are bonus slots reached as 11 + count. LoadModifyData or Overload fills
 * the slots from the one tb_modify row, whose columns carry a 1-based suffix. Save writes all 16
 * back by mod_sno, after InitialInsert has created the zeroed row. Month accessors take 1-based
 * months, while Get and Set take 0-based indexes.
 */
using System;
using System.Data;
using Beta;

namespace kyuyo {
	public class ModifyDataRow {
		public long mod_kazeisum;
		public long mod_hikazeisum;
		public long mod_shaho;
		public long mod_gensen;
		public long mod_shainkubun;
		public bool mod_koyouhoken;				// 雇用保険被保険者として扱う場合はtrue
		public long mod_huyoushinzoku;
		public int mod_shukkin;
		/// <summary>
		/// Kept only in memory in shouyoKaisuu, which starts at 0; the tb_modify columns read and written
		/// below do not include it.
		/// </summary>
		public int ShouyoKaisuu {
			get => shouyoKaisuu; set => shouyoKaisuu = value; 
		}


		/// <summary>
		/// ⑤本年中に雇用関係が成立し、かつその雇用関係が1年以上継続すると見込まれるもの
		///　（当該雇用関係が1年未満であることが明らかであるものを除く。)
		/// </summary>
		/// <returns></returns>
		public bool IsKoyouHihokensha() {
			return mod_koyouhoken;
		}
		
		// ①労災　常用　社員区分0のとき
		public bool IsRousaiJyouyouRoudousha() {
			// The three accident classes test mod_shainkubun for 0, 2 and 3, so any other value
			// matches none of them.
			return mod_shainkubun == 0;
		}
		// ②労災　役員兼任　社員区分2
		public bool IsRousaiYakuinRoudoushaAtsukai() {
			return mod_shainkubun == 2;
		}
		// ③労災　臨時　社員区分3の場合
		public bool IsRousaiRinjiRoudousha() {
			return mod_shainkubun == 3;
		}
		// ⑤雇用　対象は常用と臨時雇用保険加入者
		public bool IsKoyou5() {
			// True only for class 0 or 3 when the employment insurance flag is also set; class 2
			// with the flag set falls under IsKoyou6 instead.
			return (mod_shainkubun == 0 || mod_shainkubun == 3) && IsKoyouHihokensha();
		}
		// ⑥雇用　役員兼任者
		public bool IsKoyou6() {
			return mod_shainkubun == 2 && IsKoyouHihokensha();
		}
		// ⑧雇用　基準年の4月1日において64歳以上の者
		public bool IsKoyou8( DateTime birthDate, int baselineYear ) {
			// Example: someone turning 64 on April 2 is still 63 on April 1 under getAge, so this
			// is false; a birthday on April 1 itself makes it true.
			return NhUtil.getAge( birthDate, new DateTime( baselineYear, 4, 1 ) ) >= 64;
		}

		public long KazeiHikazeiSum() {
			return mod_kazeisum + mod_hikazeisum;
		}

		/// <summary>
		/// 保険区分を判定してデバッグログに出力する
		/// </summary>
		/// <param name="birthDate">社員の生年月日</param>
		/// <param name="baselineYear">年度締めの年</param>
		public void Dump( long empsno, string name, DateTime birthDate, int baselineYear ) {
			// Right-aligns the name to 10, the number to 6 and the sum to 9 characters. A circled
			// marker is printed for each class that applies and an empty string for each that does
			// not.
			App.LogDebug( string.Format( "{0,10} ({1,6}) {2,9}円 {3} {4} {5} {6} {7} {8}",  
				name, empsno, KazeiHikazeiSum(), IsRousaiJyouyouRoudousha()?"①":"", IsRousaiYakuinRoudoushaAtsukai()?"②":"", IsRousaiRinjiRoudousha()?"③":"",
				IsKoyou5()?"⑤":"", IsKoyou6()?"⑥":"", IsKoyou8(birthDate, baselineYear)?"⑧":"" ) );
		}
		private int shouyoKaisuu = 0;
	}

	/// <summary>
	/// 変更データの処理を行う
	/// KyuyoDataクラスと全く同じ形式なので、コピーは容易
	/// </summary>
	public class ModifyData {
		public const int ROW_COUNT = 16;
		public long mod_sno;
		public long mod_empsno;

		/// <summary>
		/// The constructor fills every slot, so no row is ever null; indexes outside 0 to 15 throw
		/// IndexOutOfRangeException.
		/// </summary>
		private ModifyDataRow[] rows = new ModifyDataRow[ROW_COUNT];

		public ModifyData() {
			for ( int i = 0; i < rows.Length; ++i ) {
				rows[i] = new ModifyDataRow();
			}
		}
		public ModifyDataRow GetModifyDataRow( int i ) {
			return rows[i];
		}
		#region ゲッター
		public long GetKazeiSum( int i ) {
			return rows[i].mod_kazeisum;
		}
		public long GetHikazeiSum( int i ) {
			return rows[i].mod_hikazeisum;
		}
		public long GetShaho( int i ) {
			return rows[i].mod_shaho;
		}
		public long GetGensen( int i ) {
			return rows[i].mod_gensen;
		}
		public long GetShainKubun( int i ) {
			return rows[i].mod_shainkubun;
		}
		public bool GetKoyouHoken( int i ) {
			return rows[i].mod_koyouhoken;
		}
		public long GetHuyouShinzoku( int i ) {
			return rows[i].mod_huyoushinzoku;
		}
		public int GetShukkin( int i ) {
			return rows[i].mod_shukkin;
		}
		public long GetShahotouKoujyogo( int i ) {
			// Example: 300000 taxable minus 45000 insurance gives 255000.
			return GetKazeiSum( i ) - GetShaho( i );
		}
		#endregion
		#region セッター
		public void SetKazeiSum( int i, long val ) {
			rows[i].mod_kazeisum = val;
		}
		public void SetHikazeiSum( int i, long val ) {
			rows[i].mod_hikazeisum = val;
		}
		public void SetShaho( int i, long val ) {
			rows[i].mod_shaho = val;
		}
		public void SetGensen( int i, long val ) {
			rows[i].mod_gensen = val;
		}
		public void SetShainKubun( int i, long val ) {
			rows[i].mod_shainkubun = val;
		}
		public void SetKoyouHoken( int i, bool val ) {
			rows[i].mod_koyouhoken = val;
		}
		public void SetHuyouShinzoku( int i, long val ) {
			rows[i].mod_huyoushinzoku = val;
		}
		public void SetShukkin( int i, int shukkin ) {
			rows[i].mod_shukkin = shukkin;
		}
		#endregion

		public long KazeiHikazeiSum( int month ) {
			// month is 1-based, so 13 to 16 reach the bonus slots.
			return rows[month - 1].KazeiHikazeiSum();
		}
		/// <summary>
		/// 年間課税計(賞与を含む全行の合計)
		/// </summary>
		public long NenkanTotalKazei() {
			long sum = 0;
			// All 16 slots are added, bonuses included.
			for ( int i = 0; i < rows.Length; ++i ) {
				sum += rows[i].mod_kazeisum;
			}
			return sum;
		}
		public bool LoadModifyData( long emp_sno ) {
			DataRow row = App.DB.GetRow( "select * from tb_modify where mod_empsno=?", emp_sno );
			// With no row for the employee, the object is left untouched and false is returned.
			if ( row == null ) return false;
			CopyData( this, row );
			return true;
		}
		public void Overload( DB DB, int startMonth, int endMonth) {
			// Uses the mod_empsno already set and the given DB, and the employee's row must exist
			// for the copy to work. endMonth is exclusive, so 4 and 7 copy months 4, 5 and 6.
			DataRow row = DB.GetRow( "select * from tb_modify where mod_empsno=?", mod_empsno );
			CopyData( this, row, startMonth, endMonth );
		}

		private static void CopyData( ModifyData dat, DataRow row, int startMonth, int endMonth ) {
			// mod_sno is always taken from the row, and Save later matches on it.
			dat.mod_sno = DB.ToLong( row["mod_sno"] );
			dat.mod_empsno = DB.ToLong( row["mod_empsno"] );
			for ( int i = startMonth; i < endMonth; ++i ) {
				// Column suffix i is 1-based, and the slot index is i - 1.
				dat.SetKazeiSum( i - 1, DB.ToLong( row[String.Format( "mod_kazeisum{0}", i )] ) );
				dat.SetHikazeiSum( i - 1, DB.ToLong( row[String.Format( "mod_hikazeisum{0}", i )] ) );
				dat.SetShaho( i - 1, DB.ToLong( row[String.Format( "mod_shaho{0}", i )] ) );
				dat.SetGensen( i - 1, DB.ToLong( row[String.Format( "mod_gensen{0}", i )] ) );
				dat.SetShainKubun( i - 1, DB.ToLong( row[String.Format( "mod_shainkubun{0}", i )] ) );
				dat.SetKoyouHoken( i - 1, DB.ToBool( row[String.Format( "mod_koyouhoken{0}", i )] ) );
				dat.SetHuyouShinzoku( i - 1, DB.ToLong( row[String.Format( "mod_huyoushinzoku{0}", i )] ) );
				dat.SetShukkin( i - 1, DB.ToInt( row[String.Format( "mod_shukkin{0}", i )] ) );
			}
		}
		private static void CopyData( ModifyData dat, DataRow row ) {
			// 17 is exclusive, so all 16 slots load.
			CopyData( dat, row, 1, 17 );
		}
		public void Save() {
			UpdateSQLBuilder usb = new UpdateSQLBuilder( "tb_modify" );
			for ( int i = 0; i < ROW_COUNT; ++i ) {
				usb.Add( String.Format( "mod_kazeisum{0}", i + 1 ), GetKazeiSum( i ) );
				usb.Add( String.Format( "mod_hikazeisum{0}", i + 1 ), GetHikazeiSum( i ) );
				usb.Add( String.Format( "mod_shaho{0}", i + 1 ), GetShaho( i ) );
				usb.Add( String.Format( "mod_gensen{0}", i + 1 ), GetGensen( i ) );
				usb.Add( String.Format( "mod_shainkubun{0}", i + 1 ), GetShainKubun( i ) );
				usb.Add( String.Format( "mod_koyouhoken{0}", i + 1 ), DB.FromBool( GetKoyouHoken( i ) ) );
				usb.Add( String.Format( "mod_huyoushinzoku{0}", i + 1 ), GetHuyouShinzoku( i ) );
				usb.Add( String.Format( "mod_shukkin{0}", i + 1 ), GetShukkin( i ) );
			}
			// Only the row with a matching mod_sno is updated, so mod_sno must come from an
			// earlier load.
			usb.SetWhere( "mod_sno=?", mod_sno );
			App.DB.Execute( usb );
		}
		/// <summary>
		/// Every slot and mod_inited start at 0, giving LoadModifyData and Save a row to work on.
		/// </summary>
		public static void InitialInsert( long empsno ) {
			InsertSQLBuilder isb = new InsertSQLBuilder( "tb_modify" );
			isb.Add( "mod_empsno", empsno );
			isb.Add( "mod_inited", 0 );
			for ( int i = 1; i <= ROW_COUNT; ++i ) {
				isb.Add( "mod_kazeisum" + i, 0 );
				isb.Add( "mod_hikazeisum" + i, 0 );
				isb.Add( "mod_shaho" + i, 0 );
				isb.Add( "mod_gensen" + i, 0 );
				isb.Add( "mod_shainkubun" + i, 0 );
				isb.Add( "mod_koyouhoken" + i, 0 );
				isb.Add( "mod_huyoushinzoku" + i, 0 );
				isb.Add( "mod_shukkin" + i, 0 );
			}
			App.DB.Execute( isb );
		}
		/// <summary>
		/// 賞与データを得る
		/// </summary>
		/// <param name="count">賞与回数 1から始まる</param>
		public long ShouyoKazeiSum( int count ) {
			// count 1 maps to slot 12, and count 4 to slot 15.
			return GetKazeiSum( 11 + count );
		}
		/// <summary>
		/// 賞与データを得る
		/// </summary>
		/// <param name="count">賞与回数 1から始まる</param>
		public long ShouyoHikazeiSum( int count ) {
			return GetHikazeiSum( 11 + count );
		}
		/// <summary>
		/// 賞与データを得る
		/// </summary>
		/// <param name="count">賞与回数 1から始まる</param>
		public long ShouyoShaho( int count ) {
			return GetShaho( 11 + count );
		}
		/// <summary>
		/// 賞与データを得る
		/// </summary>
		/// <param name="count">賞与回数 1から始まる</param>
		public long ShouyoGensen( int count ) {
			return GetGensen( 11 + count );
		}


		/// <summary>
		/// ⑤本年中に雇用関係が成立し、かつその雇用関係が1年以上継続すると見込まれるもの
		///　（当該雇用関係が1年未満であることが明らかであるものを除く。)
		/// </summary>
		public bool IsKoyouHihokensha( int month ) {
			return rows[month - 1].IsKoyouHihokensha();
		}
		// ①労災　常用　社員区分0のとき
		public bool IsRousaiJyouyouRoudousha( int month ) {
			return rows[month - 1].IsRousaiJyouyouRoudousha();
		}
		// ②労災　役員兼任　社員区分2
		public bool IsRousaiYakuinRoudoushaAtsukai( int month ) {
			return rows[month - 1].IsRousaiYakuinRoudoushaAtsukai();
		}
		// ③労災　臨時　社員区分3の場合
		public bool IsRousaiRinjiRoudousha( int month ) {
			return rows[month - 1].IsRousaiRinjiRoudousha();
		}
		// ⑤雇用　対象は常用と臨時雇用保険加入者
		public bool IsKoyou5( int month ) {
			return rows[month - 1].IsKoyou5();
		}
		// ⑥雇用　役員兼任者
		public bool IsKoyou6( int month ) {
			return rows[month - 1].IsKoyou6();
		}
		// ⑧雇用　基準年の4月1日において64歳以上の者
		public bool IsKoyou8( int month, DateTime birthDate, int baselineYear ) {
			return rows[month - 1].IsKoyou8( birthDate, baselineYear );
		}
		public bool IsShukkin17Miman( int month ) {
			// True when mod_shukkin is below 17, including when it was left at 0.
			return rows[month - 1].mod_shukkin < 17;
		}

		public long 年間給与課税計 {
			get {
				long income = 0;
				// 12か月分合計
				for ( int i = 1; i <= 12; ++i ) {
					income += GetKazeiSum( i - 1 );
				}
				return income;
			}
		}
		public long 年間賞与課税計 {
			get {
				long income = 0;
				// Counts 1 to 4 cover slots 12 to 15.
				for ( int i = 1; i <= 4; ++i ) {
					income += ShouyoKazeiSum( i );
				}
				return income;
			}
		}
		public long 年間給与非課税計 {
			get {
				long income = 0;
				for ( int i = 1; i <= 12; ++i ) {
					income += GetHikazeiSum( i - 1 );
				}
				return income;
			}
		}
		public long 年間賞与非課税計 {
			get {
				long income = 0;
				for ( int i = 1; i <= 4; ++i ) {
					income += ShouyoHikazeiSum( i );
				}
				return income;
			}
		}
		public long 年間給与社保計 {
			get {
				long income = 0;
				for ( int i = 1; i <= 12; ++i ) {
					income += GetShaho( i - 1 );
				}
				return income;
			}
		}
		public long 年間賞与社保計 {
			get {
				long income = 0;
				for ( int i = 1; i <= 4; ++i ) {
					income += ShouyoShaho( i );
				}
				return income;
			}
		}
		/// <summary>
		/// 源泉徴収税額 給与
		/// </summary>
		/// <returns></returns>
		public long 年間給与源泉計 {
			get {
				long income = 0;
				for ( int i = 1; i <= 12; ++i ) {
					income += GetGensen( i - 1 );
				}
				return income;
			}
		}
		/// <summary>
		/// 源泉徴収税額 賞与
		/// </summary>
		/// <returns></returns>
		public long 年間賞与源泉計 {
			get {
				long income = 0;
				for ( int i = 1; i <= 4; ++i ) {
					income += GetGensen( 11 + i );
				}
				return income;
			}
		}
		/// <summary>
		/// 源泉徴収税額(この金額を源泉徴収票に転記する)
		/// </summary>
		public long 年間源泉徴収税額計 {
			get {
				long income = 0;
				// Covers all 16 slots, so the result is the salary and bonus withholding totals.
				for ( int i = 0; i < rows.Length; ++i ) {
					income += GetGensen( i );
				}
				return income;
			}
		}
	}
}
