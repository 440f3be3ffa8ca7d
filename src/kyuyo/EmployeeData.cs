/*
 * Holds one employee's record from tb_employee together with related data: salary defaults,
 * dependants, calculation-category settings, monthly pay slips and paid-leave figures. Static
 * finders run SQL through App.DB and fill instances with CopyData; the single-record Find also
 * loads salary defaults and dependants, while the list loaders load less. Save and Insert write
 * the same column set through SetDataToSQLBuilder, and Insert also creates the related rows in
 * other tables that Delete later removes. Dependant counts are cached in huyouSuu1 and huyouSuu2
 * and must be recomputed in order, the second building on the first. Pay-slip and leave arrays are
 * indexed by month minus one.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Beta;

namespace kyuyo
{
    /// <summary>
    /// 社員一人のデータを保持する
    /// </summary>
    public class EmployeeData
    {
        /// <summary>
        /// 検索するときに必ずつけるORDER BY句
        /// 社員コードで並び替える
        /// </summary>
        protected const string strOrder = " order by emp_code asc";

        /// <summary>
        /// 計算区分の設定
        /// </summary>
        public ModifyData modifyData = new ModifyData();

        /// <summary>
        /// Second calculation-category set, filled by LoadModifyDataPrevious;
        /// GetModifyDataRow(month) serves months 4 to 12 from it and months 1 to 3 from modifyData.
        /// </summary>
        public ModifyData prevModifyData = new ModifyData();

        //#レコード定義

        /// <summary>
        /// 通し番号
        /// </summary>
        public long sno;

        /// <summary>
        /// 社員コード
        /// </summary>
        public string code;

        /// <summary>
        /// 苗字
        /// </summary>
        public string lname;

        /// <summary>
        /// 名前
        /// </summary>
        public string fname;

        /// <summary>
        /// カタカナ苗字
        /// </summary>
        public string lkana;

        /// <summary>
        /// カタカナ名
        /// </summary>
        public string fkana;

        /// <summary>
        /// 会社シリアル
        /// </summary>
        public long cmpsno;

        /// <summary>
        /// 部署シリアル
        /// </summary>
        public long deptsno;

        /// <summary>
        /// 等級名
        /// </summary>
        public string classname;

        /// <summary>
        /// 郵便番号
        /// </summary>
        public string postno;

        /// <summary>
        /// 住所１
        /// </summary>
        public string address1;

        /// <summary>
        /// 住所２
        /// </summary>
        public string address2;

        /// <summary>
        /// 電話番号
        /// </summary>
        public string telno;

        /// <summary>
        /// email
        /// </summary>
        public string email;

        /// <summary>
        /// 生年月日
        /// </summary>
        public DateTime birthdate;

        /// <summary>
        /// 性別(0:男, 1:女)
        /// </summary>
        public long sex;

        /// <summary>
        /// 入社年月日
        /// </summary>
        public DateTime enterdate;

        /// <summary>
        /// 退社年月日
        /// </summary>
        public DateTime quitdate;

        /// <summary>
        /// 月額区分（0:甲欄, 1:乙欄）
        /// </summary>
        public long getsugakukubun;

        /// <summary>
        /// 給与基本給区分(月給,日給,時給)
        /// </summary>
        public long kihonkyukubun;

        /// <summary>
        /// 時間単価
        /// </summary>
        public long jikantanka;

        /// <summary>
        /// 雇用保険加入(true,false)
        /// </summary>
        public bool koyouhihokensha;

        /// <summary>
        /// 標準報酬月額
        /// </summary>
        public long hyoujyunhoushugetsugaku;

        /// <summary>
        /// 健康保険(true,false)
        /// </summary>
        public bool kenkouhoken;

        /// <summary>
        /// （普通）時間外割増
        /// </summary>
        public long kt_h_h;

        /// <summary>
        /// （普通）休日割増
        /// </summary>
        public long kt_h_s;

        /// <summary>
        /// （深夜）時間外割増
        /// </summary>
        public long kt_k_h;

        /// <summary>
        /// （深夜）休日割増
        /// </summary>
        public long kt_k_s;

        /// <summary>
        /// （普通）欠勤控除
        /// </summary>
        public long kt_kekkin;

        /// <summary>
        /// 不就労控除
        /// </summary>
        public long kt_hushuurou;

        /// <summary>
        /// 有給
        /// </summary>
        public long yuukyuu;

        /// <summary>
        /// 社員区分
        /// </summary>
        public ShainKubun kubun;

        /// <summary>
        /// 前年有給
        /// </summary>
        public double zennenyuukyuu;

        /// <summary>
        /// 障害者区分
        /// </summary>
        public long shougaishakubun;

        /// <summary>
        /// 寡婦区分
        /// </summary>
        public long kahukubun;

        /// <summary>
        /// 勤労学生区分
        /// </summary>
        public bool kinrougakuseikubun;

        /// <summary>
        /// 年末調整対象かどうか
        /// </summary>
        public bool nenmatsutaishou;

        /// <summary>
        /// 災害者区分
        /// </summary>
        public bool saigaishakubun;

        /// <summary>
        /// 外国人区分
        /// </summary>
        public bool gaikokujinkubun;

        /// <summary>
        /// 在職区分
        /// </summary>
        public long zaishokukubun;

        /// <summary>
        /// 扶養人数１
        /// </summary>
        public int huyouSuu1;

        /// <summary>
        /// 扶養人数２
        /// </summary>
        public int huyouSuu2;

        /// <summary>
        /// 住民税徴収数
        /// </summary>
        public int jyuumintyoushuu;

        /// <summary>
        /// 支給の額
        /// </summary>
        public long[] sdefault = new long[18];

        /// <summary>
        /// 控除の額
        /// </summary>
        public long[] kdefault = new long[9];

        /// <summary>
        /// 部署名
        /// </summary>
        protected string departmentName = "";

        /// <summary>
        /// 計算区分の設定（給与12か月分＋賞与分）
        /// </summary>
        protected ModifyDataRow[] modifyDataRows = new ModifyDataRow[20];

        /// <summary>
        /// 各月の年休取得日数
        /// </summary>
        public double[] yuukyuuShutokuNisuuList = new double[12];

        /// <summary>
        /// 各月の年休残日数（未入力は-1）
        /// </summary>
        public double[] yuukyuuNokoriNisuuList = new double[12];

        /// <summary>
        /// 金融機関コード
        /// </summary>
        public string bankcode;

        /// <summary>
        /// Bank branch code, kana bank and branch names and account number, filled from the
        /// matching emp_bank columns by CopyData.
        /// </summary>
        public string bankbranchcode;
        public string banknamekana;
        public string bankbranchnamekana;
        public string bankaccountcode;

        /// <summary>
        /// 預金種別(1:普通,2:当座)
        /// </summary>
        public int bankaccounttype;

        /// <summary>
        /// 扶養親族データの配列
        /// </summary>
        public HuyouShinzokuData[] huyouShinzokuData;

        //プロパティ

        /// <summary>
        /// 各月の給与明細データ
        /// この項目はデータベースに保存されない。
        /// </summary>
        public KyuyoMeisaiData[] KyuyoMeisaiData { get; set; }

        /// <summary>
        /// 氏名（苗字と名前を全角空白でつなぐ）
        /// </summary>
        public string FullName { get { return lname + "　" + fname; } }

        /// <summary>
        /// 社員箱に表示されている社員名
        /// </summary>
        public string CodeAndFullname { get { return "[" + code.Trim() + "] " + FullName; } }

        /// <summary>
        /// 等級名を返す
        /// </summary>
        /// <returns></returns>
        public string GetClassName()
        {
            return this.classname;
        }

        /// <summary>
        /// 部署名を返す
        /// </summary>
        /// <returns></returns>
        public string GetDepartmentName()
        {
            // departmentName is set only by CopyData from App.Company.departments and stays empty
            // on a new object when no department matches.
            return this.departmentName;
        }

        /// <summary>
        /// 住所(1+2)を返す。
        /// </summary>
        public string Address { get { return address1 + address2; } }

        /// <summary>
        /// 甲欄かどうかを返す。
        /// </summary>
        public bool Kouran { get { return getsugakukubun == 0; } }

        /// <summary>
        /// 乙欄かどうかを返す。
        /// </summary>
        public bool Otsuran { get { return getsugakukubun == 1; } }

        /// <summary>
        /// 扶養親族の人数を再計算する
        /// </summary>
        public void ReCalcHuyouShinzokuCount()
        {
            // Order matters: CalcHuyouShinzokuCountForShotokuzei starts from huyouSuu1 and
            // iterates the dependant array, so it must run after CalcHuyouShinzokuCount has
            // refreshed that count and loaded the array.
            CalcHuyouShinzokuCount();
            CalcHuyouShinzokuCountForShotokuzei();
        }

        /// <summary>
        /// 扶養親族の人数を再計算する
        /// </summary>
        protected void CalcHuyouShinzokuCount()
        {
            // The dependant array is loaded on demand when it is absent or its first slot is
            // empty; later slots are not checked, and every slot must be non-null for the loop
            // below.
            if (huyouShinzokuData == null || huyouShinzokuData[0] == null)
                LoadHuyouShinzokuData();

            int i = 0;
            for (int j = 0; j < huyouShinzokuData.Length; j++)
            {
                if (huyouShinzokuData[j].IsUsed())
                {
                    // Example: three used entries, a spouse, one for which IsNenshou is true and
                    // one for which it is false, give 2; a spouse is counted whatever IsNenshou
                    // returns.
                    if (huyouShinzokuData[j].hsz_haiguu)    // 配偶者の場合は加算する
                        i++;
                    else if (!huyouShinzokuData[j].IsNenshou())
                        i++;              // 年少扶養親族は加算しない
                }
            }
            // Cached in huyouSuu1, which HuyouShinzokuCount returns and SetDataToSQLBuilder writes
            // to emp_huyousuu1.
            huyouSuu1 = i;
        }

        /// <summary>
        /// 扶養親族の数を返す
        /// </summary>
        public int HuyouShinzokuCount { get { return huyouSuu1; } }

        /// <summary>
        /// 扶養親族の人数を再計算する
        /// </summary>
        public void CalcHuyouShinzokuCountForShotokuzei()
        {
            // Starts from the cached huyouSuu1 rather than recounting, then adds one for each
            // applicable category of the employee and of each dependant.
            int suu2 = HuyouShinzokuCount;

            // The employee's own disability, widow and working-student categories each add one;
            // any nonzero category code counts the same.
            if (shougaishakubun != 0) suu2++;
            if (kahukubun != 0) suu2++;
            if (kinrougakuseikubun) suu2++;

            // Unlike CalcHuyouShinzokuCount, this method does not load the dependant array, so it
            // relies on the array already being loaded.
            for (int j = 0; j < huyouShinzokuData.Length; j++)
            {
                if (huyouShinzokuData[j].IsUsed() && huyouShinzokuData[j].hsz_shougaisha != 0)
                { // 障害者扶養親族の場合
                    suu2++;
                    // Example: huyouSuu1 of 2, a nonzero kahukubun and one used dependant with
                    // hsz_shougaisha 2 living together give 2 + 1 + 1 + 1 = 5; the same dependant
                    // not living together gives 4.
                    if (huyouShinzokuData[j].hsz_shougaisha == 2 && huyouShinzokuData[j].hsz_doukyo) // 特別かつ同居の場合はさらに加算
                        suu2++;
                }
            }
            // Cached for HuyouShinzokuCountForShotokuzei and written to emp_huyousuu2 on save.
            huyouSuu2 = suu2;
        }

        /// <summary>
        /// 所得税計算では未満16歳の扶養親族の数が必要
        /// </summary>
        /// <returns></returns>
        public int GetMiman16HuyouCount()
        {
            if (huyouShinzokuData == null || huyouShinzokuData[0] == null)
                LoadHuyouShinzokuData();

            int sum = 0;

            for (int j = 0; j < huyouShinzokuData.Length; j++)
            {
                // Counts exactly the used non-spouse entries that CalcHuyouShinzokuCount leaves
                // out, so huyouSuu1 plus this value equals the number of used entries.
                if (huyouShinzokuData[j].IsUsed() && !huyouShinzokuData[j].hsz_haiguu &&
                    huyouShinzokuData[j].IsNenshou())
                    sum++;
            }

            return sum;
        }

        /// <summary>
        /// 所得税計算用の扶養人数を返す
        /// </summary>
        public int HuyouShinzokuCountForShotokuzei { get { return huyouSuu2; } }

        /// <summary>
        /// 配偶者の扶養親族データを返す
        /// </summary>
        public HuyouShinzokuData Haiguusha
        {
            get
            {
                // Returns null when dependants are not loaded; otherwise returns the first used
                // entry marked as spouse, or null if there is none.
                if (huyouShinzokuData == null) return null;

                for (int j = 0; j < huyouShinzokuData.Length; j++)
                {
                    if (huyouShinzokuData[j].IsUsed() && huyouShinzokuData[j].hsz_haiguu) return huyouShinzokuData[j];
                }
                return null;
            }
        }

        //#年末調整で必要
        /// <summary>
        /// 年末調整用変数格納クラス
        /// </summary>
        public NenmatsuData NenmatsuData { get; set; }

        /// <summary>
        /// 年末調整用データ読み込み
        /// </summary>
        public void LoadNenmatsuData()
        {
            // The loaded object is given a back reference to this employee through empData.
            NenmatsuData = kyuyo.NenmatsuData.Load(sno);
            NenmatsuData.empData = this;
        }

        /// <summary>
        /// SELECTした１レコードから構築
        /// </summary>
        /// <param name="row"></param>
        public void FromRow(DataRow row)
        {
            // Fills this instance from a tb_employee row; salary defaults and dependants are not
            // loaded here.
            CopyData(row, this);
        }

        /// <summary>
        /// SELECTした１レコードから構築
        /// </summary>
        /// <param name="row"></param>
        /// <param name="data"></param>
        public static void CopyData(DataRow row, EmployeeData data)
        {
            // Each column goes through the DB conversion helpers; the row must contain every
            // column named here, because indexing a missing column throws.
            data.sno = DB.ToLong(row["emp_sno"]);
            data.code = DB.ToString(row["emp_code"]);
            data.lname = DB.ToString(row["emp_lname"]);
            data.fname = DB.ToString(row["emp_fname"]);
            data.lkana = DB.ToString(row["emp_lkana"]);
            data.fkana = DB.ToString(row["emp_fkana"]);
            data.cmpsno = DB.ToLong(row["emp_cmpsno"]);
            data.deptsno = DB.ToLong(row["emp_deptsno"]);
            data.classname = DB.ToString(row["emp_classname"]);
            data.postno = DB.ToString(row["emp_postno"]);
            data.address1 = DB.ToString(row["emp_address1"]);
            data.address2 = DB.ToString(row["emp_address2"]);
            data.telno = DB.ToString(row["emp_telno"]);
            data.email = DB.ToString(row["emp_email"]);
            // Dates are set only for non-null columns, so a null column leaves the field's
            // previous value; a string that TryParse rejects sets the field to DateTime.MinValue.
            if (row["emp_birthdate"] != DBNull.Value) DateTime.TryParse(DB.ToString(row["emp_birthdate"]), out data.birthdate);
            data.sex = DB.ToLong(row["emp_sex"]);
            if (row["emp_enterdate"] != DBNull.Value) DateTime.TryParse(DB.ToString(row["emp_enterdate"]), out data.enterdate);
            if (row["emp_quitdate"] != DBNull.Value) DateTime.TryParse(DB.ToString(row["emp_quitdate"]), out data.quitdate);
            data.getsugakukubun = DB.ToLong(row["emp_getsugakukubun"]);
            data.kihonkyukubun = DB.ToLong(row["emp_kihonkyukubun"]);
            data.koyouhihokensha = DB.ToBool(row["emp_koyouhihokensha"]);
            data.hyoujyunhoushugetsugaku = DB.ToLong(row["emp_hyoujyunhoushugetsugaku"]);
            data.kenkouhoken = DB.ToBool(row["emp_kenkouhoken"]);
            data.jikantanka = DB.ToLong(row["emp_jikantanka"]);
            data.kt_h_h = DB.ToLong(row["emp_kt_h_h"]);
            data.kt_h_s = DB.ToLong(row["emp_kt_h_s"]);
            data.kt_k_h = DB.ToLong(row["emp_kt_k_h"]);
            data.kt_k_s = DB.ToLong(row["emp_kt_k_s"]);
            data.kt_kekkin = DB.ToLong(row["emp_kt_kekkin"]);
            data.kt_hushuurou = DB.ToLong(row["emp_kt_hushuurou"]);
            data.zennenyuukyuu = DB.ToFloat(row["emp_zennenyuukyuu"]);
            data.shougaishakubun = DB.ToLong(row["emp_shougaishakubun"]);
            data.kahukubun = DB.ToLong(row["emp_kahukubun"]);
            data.kinrougakuseikubun = DB.ToBool(row["emp_kinrougakuseikubun"]);
            data.nenmatsutaishou = DB.ToBool(row["emp_nenmatsutaishou"]);
            data.saigaishakubun = DB.ToBool(row["emp_saigaishakubun"]);
            data.gaikokujinkubun = DB.ToBool(row["emp_gaikokujinkubun"]);
            data.zaishokukubun = DB.ToLong(row["emp_zaishokukubun"]);
            // The dependant counts are taken as stored, not recomputed; ReCalcHuyouShinzokuCount
            // refreshes them from the dependant data.
            data.huyouSuu1 = (int)DB.ToLong(row["emp_huyousuu1"]);
            data.huyouSuu2 = (int)DB.ToLong(row["emp_huyousuu2"]);
            data.jyuumintyoushuu = (int)DB.ToLong(row["emp_jyuumintyoushuu"]);
            data.yuukyuu = DB.ToLong(row["emp_yuukyuu"]);
            // The stored integer is cast straight to ShainKubun without checking that it names a
            // defined member.
            data.kubun = (ShainKubun)(int)DB.ToLong(row["emp_kubun"]);

            data.bankcode = DB.ToString(row["emp_bankcode"]);
            data.bankbranchcode = DB.ToString(row["emp_bankbranchcode"]);
            data.banknamekana = DB.ToString(row["emp_banknamekana"]);
            data.bankbranchnamekana = DB.ToString(row["emp_bankbranchnamekana"]);
            data.bankaccountcode = DB.ToString(row["emp_bankaccountcode"]);
            // Any failure reading or converting emp_bankaccounttype, such as a missing column,
            // falls back to 1, the ordinary-deposit type per the field's comment.
            try
            {
                data.bankaccounttype = (int)DB.ToLong(row["emp_bankaccounttype"]);
            }
            catch { data.bankaccounttype = 1; }

            // Scans the company's department list for the row's department serial; when several
            // match, the last one wins, and when none match departmentName keeps its current
            // value.
            foreach (DepartmentData dep in App.Company.departments)
            {
                // The cast unboxes the raw column value, so the column must hold a long; a DBNull
                // here throws, unlike deptsno above, which goes through DB.ToLong.
                if (dep.dep_sno == (long)row["emp_deptsno"])
                    data.departmentName = dep.dep_name;
            }
        }

        /// <summary>
        /// この社員データをDBに保存する(UPDATE)
        /// </summary>
        public void Save()
        {
            // Updates the existing row selected by emp_sno; the assertion requires exactly one
            // affected row, so an sno with no stored row fails it.
            UpdateSQLBuilder sb = new UpdateSQLBuilder("tb_employee");
            SetDataToSQLBuilder(sb);

            int i = App.DB.Execute(sb);
            App.Assert(i == 1);
        }

        /// <summary>
        /// この社員のデータをDBに追加する(INSERT)
        /// </summary>
        public long Insert()
        {
            // Inserts the employee row first, then reads its generated serial and uses it as the
            // key for the salary-default row and for the initial dependant, year-end and
            // calculation-category rows.
            InsertSQLBuilder sb = new InsertSQLBuilder("tb_employee");
            SetDataToSQLBuilder(sb);

            App.DB.Execute(sb);

            // Read directly after the employee insert and before any other statement runs.
            long empsno = App.DB.LastInsertID();
            // Only kdf_s1 is given, from sdefault[0], which is the Kihonkyuu property; no other
            // default column is set here.
            App.DB.Execute("insert into tb_kyuyodefault (kdf_empsno, kdf_s1) values (?, ?)", empsno, sdefault[0]);
            //必ず固定給の設定は存在するため、insertの中でも特別扱い

            HuyouShinzokuData.InitialInsert(empsno);
            kyuyo.NenmatsuData.InitialInsert(empsno);
            ModifyData.InitialInsert(empsno);

            // The new serial is returned but not stored in this object's sno field.
            return empsno;
        }

        /// <summary>
        /// SQLBuilder にデータを登録する。
        /// </summary>
        /// <param name="sb"></param>
        protected void SetDataToSQLBuilder(ISQLBuilder sb)
        {
            // Shared by Save and Insert, so both write the same columns; the bank fields and
            // jyuumintyoushuu are not among them.
            sb.Add("emp_code", code);
            sb.Add("emp_lname", lname);
            sb.Add("emp_fname", fname);
            sb.Add("emp_lkana", lkana);
            sb.Add("emp_fkana", fkana);
            sb.Add("emp_cmpsno", cmpsno);
            sb.Add("emp_deptsno", deptsno);
            sb.Add("emp_classname", classname);
            sb.Add("emp_postno", postno);
            sb.Add("emp_address1", address1);
            sb.Add("emp_address2", address2);
            sb.Add("emp_telno", telno);
            sb.Add("emp_email", email);
            // Dates are formatted with the yyyy/MM/dd pattern for CopyData to parse back; an unset
            // date is written as year 0001, month 01, day 01.
            sb.Add("emp_birthdate", birthdate.ToString("yyyy/MM/dd"));
            sb.Add("emp_sex", sex);
            sb.Add("emp_enterdate", enterdate.ToString("yyyy/MM/dd"));
            sb.Add("emp_quitdate", quitdate.ToString("yyyy/MM/dd"));
            sb.Add("emp_getsugakukubun", getsugakukubun);
            sb.Add("emp_kihonkyukubun", kihonkyukubun);
            // Booleans go through DB.FromBool, the counterpart of the DB.ToBool reads in CopyData.
            sb.Add("emp_koyouhihokensha", DB.FromBool(koyouhihokensha));
            sb.Add("emp_hyoujyunhoushugetsugaku", hyoujyunhoushugetsugaku);
            sb.Add("emp_kenkouhoken", DB.FromBool(kenkouhoken));
            sb.Add("emp_jikantanka", jikantanka);
            sb.Add("emp_kt_h_h", kt_h_h);
            sb.Add("emp_kt_h_s", kt_h_s);
            sb.Add("emp_kt_k_h", kt_k_h);
            sb.Add("emp_kt_k_s", kt_k_s);
            sb.Add("emp_kt_kekkin", kt_kekkin);
            sb.Add("emp_kt_hushuurou", kt_hushuurou);
            sb.Add("emp_yuukyuu", yuukyuu);
            // The enum is written as its integer value, which CopyData casts back.
            sb.Add("emp_kubun", (int)kubun);
            sb.Add("emp_zennenyuukyuu", zennenyuukyuu);
            sb.Add("emp_shougaishakubun", shougaishakubun);
            sb.Add("emp_kahukubun", kahukubun);
            sb.Add("emp_kinrougakuseikubun", DB.FromBool(kinrougakuseikubun));
            sb.Add("emp_nenmatsutaishou", DB.FromBool(nenmatsutaishou));
            sb.Add("emp_saigaishakubun", DB.FromBool(saigaishakubun));
            sb.Add("emp_gaikokujinkubun", DB.FromBool(gaikokujinkubun)); ;
            sb.Add("emp_zaishokukubun", zaishokukubun);
            // The cached dependant counts are saved as they stand, so they need recomputing
            // beforehand if dependants changed.
            sb.Add("emp_huyousuu1", huyouSuu1);
            sb.Add("emp_huyousuu2", huyouSuu2);

            // Restricts the UPDATE to this employee's row.
            sb.SetWhere("emp_sno=?", sno);
        }

        /// <summary>
        /// WHERE句内を追加させて検索する
        /// </summary>
        /// <param name="whereSQL">SQL WHERE,AND句</param>
        /// <param name="args">WHERE句のパラメータ</param>
        /// <returns></returns>
        protected static EmployeeData Find(string whereSQL, params object[] args)
        {
            // The caller's condition is appended after WHERE as raw SQL text, with args supplying
            // its ? placeholders; there is no ORDER BY, so when several rows match, the database
            // decides which comes first.
            DataSet ds = App.DB.GetAllAsDataSet("select * from tb_employee where " + whereSQL, args);
            DataRowCollection rows = ds.Tables[0].Rows;
            if (rows.Count > 0)
            {
                EmployeeData data = new EmployeeData();
                // Only the first row is used; unlike the list loaders, this path also loads salary
                // defaults and dependants.
                CopyData(rows[0], data);

                // LoadKyuyoDefaultData reads by sno, so CopyData must run first.
                data.LoadKyuyoDefaultData();

                data.LoadHuyouShinzokuData();

                return data;
            }
            else
            {
                // Null signals that no employee matched.
                return null;
            }
        }

        /// <summary>
        /// シリアル番号で社員を検索する。
        /// </summary>
        /// <param name="sno"></param>
        /// <returns></returns>
        public static EmployeeData FindBySno(long sno)
        {
            // The serial is a long, so concatenating it yields a plain numeric condition.
            return Find("emp_sno=" + sno);
        }

        /// <summary>
        /// 社員コードで社員を検索する。
        /// </summary>
        /// <param name="emp_code"></param>
        /// <returns></returns>
        public static EmployeeData FindByCode(string emp_code)
        {
            // The code is passed as a bound parameter instead of being concatenated.
            return Find("emp_code=?", emp_code);
        }

        /// <summary>
        /// Copies salary defaults from a row holding kdf_ columns: kdf_s1 to kdf_s18 into
        /// sdefault[0..17], and kdf_k5 to kdf_k9 into kdefault[4..8]; kdefault[0..3] are left
        /// untouched.
        /// </summary>
        protected static void SetKyuyoDefaultData(DataRow kyuyoDefaultRow, EmployeeData data)
        {
            int i = 0;
            for (; i < data.sdefault.Length; i++)
            {
                // The direct long cast needs each column to hold a long; a DBNull value makes the
                // cast throw.
                data.sdefault[i] = (long)kyuyoDefaultRow[string.Format("kdf_s{0}", i + 1)];
            }
            for (i = 5; i <= 9; i++)
            {
                // Example: i = 5 reads kdf_k5 into kdefault[4], and i = 9 reads kdf_k9 into
                // kdefault[8].
                data.kdefault[i - 1] = (long)kyuyoDefaultRow[string.Format("kdf_k{0}", i)];
            }
        }

        /// <summary>
        /// 給与のデフォルト値を読み込む
        /// </summary>
        public void LoadKyuyoDefaultData()
        {
            // Needs sno to be set; the row is passed straight to SetKyuyoDefaultData.
            DataRow row = App.DB.GetRow("select * from tb_kyuyodefault where kdf_empsno=?", sno);
            SetKyuyoDefaultData(row, this);
        }

        /// <summary>
        /// 扶養親族データを読み込む
        /// </summary>
        public void LoadHuyouShinzokuData()
        {
            // Replaces any dependant array loaded earlier.
            huyouShinzokuData = HuyouShinzokuData.Load(sno);
        }

        /// <summary>
        /// 全社員のＥＭＰＬＯＹＥＥＤＡＴＡを返す。
        /// 退職者はすべて除く
        /// </summary>
        /// <returns></returns>
        public static EmployeeData[] FindEnrolled()
        {
            // Returns only rows with emp_zaishokukubun 0, ordered by code; these objects get no
            // salary defaults or dependants.
            DataRowCollection empdatarow = App.DB.GetAll("select * from tb_employee where emp_zaishokukubun=0" + strOrder);
            EmployeeData[] empdata = new EmployeeData[empdatarow.Count];
            for (int i = 0; i < empdata.Length; i++)
            {
                empdata[i] = new EmployeeData();
                CopyData(empdatarow[i], empdata[i]);
            }
            return empdata;
        }

        /// <summary>
        /// 社員を１名削除する。
        /// </summary>
        /// <param name="emp_sno"></param>
        /// <param name="DB"></param>
        public static void Delete(long emp_sno, DB DB)
        {
            // Removes the employee and every row keyed by that serial in the six related tables,
            // using the DB instance passed in.
            DB.Execute("delete from tb_employee where emp_sno=?", emp_sno);
            DB.Execute("delete from tb_kyuyodefault where kdf_empsno=?", emp_sno);
            DB.Execute("delete from tb_huyoushinzoku where hsz_empsno=?", emp_sno);
            DB.Execute("delete from tb_kyuyomeisai where kms_empsno=?", emp_sno);
            DB.Execute("delete from tb_shouyomeisai where sms_empsno=?", emp_sno);
            DB.Execute("delete from tb_modify where mod_empsno=?", emp_sno);
            DB.Execute("delete from tb_nenmatsu where nmt_empsno=?", emp_sno);
        }

        /// <summary>
        /// 次の社員のｅｍｐ＿ｓｎｏを返す。
        /// </summary>
        /// <param name="emp_code"></param>
        /// <returns></returns>
        public static long FindNext(string emp_code)
        {
            // In ascending order, the first row with a greater code is the next one; -1 means
            // there is none.
            DataRow row = App.DB.GetRow("select emp_sno,emp_code,emp_lname,emp_fname from tb_employee where emp_code > ? " + strOrder, emp_code);
            if (row != null)
            {
                return DB.ToLong(row["emp_sno"]);
            }
            else
            {
                return -1L;
            }
        }

        /// <summary>
        /// 一つ前の社員のｅｍｐ＿ｓｎｏを返す
        /// </summary>
        /// <param name="emp_code"></param>
        /// <returns></returns>
        public static long FindPrevious(string emp_code)
        {
            // Mirror of FindNext: descending order makes the first row the nearest smaller code.
            DataRow row = App.DB.GetRow("select emp_sno,emp_code,emp_lname,emp_fname from tb_employee where emp_code < ?  order by emp_code desc", emp_code);
            if (row != null)
            {
                return DB.ToLong(row["emp_sno"]);
            }
            else
            {
                return -1L;
            }
        }

        /// <summary>
        /// 指定した社員条件を満たす次と前の社員を探す
        /// pred はNullを許容しない
        /// </summary>
        public static void FindPrevNext(
            EmployeeData[] empList,
            long currentEmpSno, out EmployeeData prev, out EmployeeData next, Predicate<EmployeeData> pred)
        {
            // Both outputs stay null when currentEmpSno is not in the list.
            prev = null;
            next = null;

            // FindLast and Find give the nearest neighbours only when empList is in ascending code
            // order, as Load returns it.
            int cur_index = Array.FindIndex(empList, emp => currentEmpSno == emp.sno);
            if (cur_index >= 0)
            {
                EmployeeData current = empList[cur_index];
                // Example: codes A01, A02, A03, A04 with A03 current and A02 in a different
                // in-service status: prev skips A02 and yields A01 if A01 shares A03's status and
                // passes pred.
                prev = Array.FindLast(empList, emp => string.Compare(current.code, emp.code) > 0 &&  // 昇順で現在の社員より前方の社員
                                                      emp.IsZaishoku() == current.IsZaishoku() &&   // 同じ勤務状態の社員である
                                                      pred(emp));   // 指定された社員条件を満たす
                next = Array.Find(empList, emp => string.Compare(current.code, emp.code) < 0 &&  // 昇順で現在の社員より後方の社員
                                                  emp.IsZaishoku() == current.IsZaishoku() &&   // 同じ勤務状態の社員である
                                                  pred(emp));   // 指定された社員条件を満たす
            }
        }

        /// <summary>
        /// 社員条件なしで、指定した社員の次と前の社員を探す
        /// </summary>
        public static void FindPrevNext(
            EmployeeData[] empList,
            long currentEmpSno, out EmployeeData prev, out EmployeeData next)
        {
            // Passes a predicate that accepts everyone, so only code order and in-service status
            // decide.
            FindPrevNext(empList, currentEmpSno, out prev, out next, emp => true);
        }

        /// <summary>
        /// 条件と社員リストを指定して、リストから該当する社員データを返す
        /// </summary>
        public static EmployeeData FindFromList(EmployeeData[] empList, Predicate<EmployeeData> pred)
        {
            // Returns the first element matching pred, or null.
            return Array.Find(empList, pred);
        }

        /// <summary>
        /// WHERE 条件による社員データ読み込み
        /// </summary>
        /// <param name="DB"></param>
        /// <param name="whereSQL"></param>
        /// <returns></returns>
        public static EmployeeData[] Load(DB DB, string whereSQL)
        {
            // Left-joins tb_kyuyodefault so each row carries its salary-default columns, which
            // SetKyuyoDefaultData reads from the same row; whereSQL is inserted as raw SQL and
            // results are ordered by code.
            DataRowCollection datarow = DB.GetAll("select * from tb_employee left join tb_kyuyodefault on emp_sno=kdf_empsno where " + whereSQL + strOrder);
            EmployeeData[] empdata = new EmployeeData[datarow.Count];
            for (int i = 0; i < empdata.Length; i++)
            {
                empdata[i] = new EmployeeData();
                CopyData(datarow[i], empdata[i]);
                SetKyuyoDefaultData(datarow[i], empdata[i]);
            }

            // These objects have no dependant data loaded.
            return empdata;
        }

        /// <summary>
        /// 全ての社員のデータを返す
        /// </summary>
        /// <returns></returns>
        public static EmployeeData[] LoadAll()
        {
            // 1=1 is true for every row, so all employees are returned, including those not in
            // service.
            return Load(App.DB, "1=1");
        }

        /// <summary>
        /// 配偶者がいるかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasHaiguusha()
        {
            // Iterates the dependant array directly, so the array must already be loaded.
            foreach (HuyouShinzokuData hsz in huyouShinzokuData)
            {
                if (hsz.IsUsed() && hsz.hsz_haiguu) return true;
            }

            return false;
        }

        /// <summary>
        /// 給与支払報告書用の年齢
        /// 1月1日・2日生まれの場合は１歳加える
        /// </summary>
        /// <returns></returns>
        public int AgeForKyuyoShiharaiHoukokusho()
        {
            DateTime birth = this.birthdate;
            // Age is counted by calendar year only: processing year minus birth year.
            int age = (int)App.ProcessYear - birth.Year;

            if (birth.Month == 1 && (1 <= birth.Day && birth.Day <= 2))
            {
                // Example: someone born on 2 January, with a processing year 34 years after the
                // birth year, gets 34 + 1 = 35; someone born on 3 January stays at 34.
                age += 1;
            }

            return age;
        }

        /// <summary>
        /// 在職かどうかを返す。
        /// </summary>
        /// <returns></returns>
        public bool IsZaishoku()
        {
            // Only the Zaishoku value counts as in service; every other value, death retirement
            // included, counts as quit.
            return (zaishokukubun == (long)ZaishokuKubun.Zaishoku);
        }

        /// <summary>
        /// 退職かどうかを返す。
        /// </summary>
        /// <returns></returns>
        public bool IsQuit()
        {
            return !IsZaishoku();
        }

        /// <summary>
        /// 死亡退職したかどうかを返す
        /// </summary>
        /// <returns></returns>
        public bool IsSibouTaishoku()
        {
            return (zaishokukubun == (long)ZaishokuKubun.SibouTaishoku);
        }

        public bool IsTyutoNyusha()
        {
            // True when the hire year equals the processing year, whatever the month.
            return ((int)App.ProcessYear == enterdate.Year);
        }

        /// <summary>
        /// 処理年の4月1日時点で60歳以上かどうか
        /// </summary>
        /// <returns></returns>
        public bool IsKounennrei()
        {
            // The reference date is 1 April of the processing year; the age itself comes from
            // NhUtil.getAge.
            return Beta.NhUtil.getAge(birthdate, new DateTime((int)App.ProcessYear, 4, 1)) >= 60;
        }

        /// <summary>
        /// ＤＢに保存されている計算区分の設定を読み込む
        /// </summary>
        public void LoadModifyData()
        {
            // Fills modifyData for this employee's sno.
            modifyData.LoadModifyData(sno);
        }

        /// <summary>
        /// 直近の計算区分の設定を取得する
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public ModifyDataRow GetKyuyoModifyDataRow(int month)
        {
            // Maps months 1 to 12 onto slots 0 to 11 of modifyDataRows; any other month throws.
            if (1 <= month && month <= 12)
                return modifyDataRows[month - 1];
            else
                throw new KyuyoInvalidValueException("GetKyuyoModifyDataRow: month", month);
        }

        /// <summary>
        /// 賞与の直近計算区分を取得する
        /// </summary>
        /// <param name="kaisuu"></param>
        /// <returns></returns>
        public ModifyDataRow GetShouyoModifyDataRow(int kaisuu)
        {
            // Bonus rounds 1 to 8 occupy slots 12 to 19, after the twelve monthly slots; for
            // example, round 1 reads slot 12.
            if (1 <= kaisuu && kaisuu <= 8)
                return modifyDataRows[11 + kaisuu];
            else
                throw new KyuyoInvalidValueException("GetShouyoModifyDataRow: kaisuu", kaisuu);
        }

        /// <summary>
        /// 指定した給与月までの計算区分を返す
        /// </summary>
        /// <param name="month">給与月 1～12</param>
        /// <returns></returns>
        public ModifyDataRow GetModifyDataRow(int month)
        {
            // Months 1 to 3 read modifyData and months 4 to 12 read prevModifyData, each at index
            // month - 1; for example, month 2 reads modifyData index 1 and month 4 reads
            // prevModifyData index 3.
            if (1 <= month && month <= 3)
                return modifyData.GetModifyDataRow(month - 1);
            else if (4 <= month && month <= 12)
                return prevModifyData.GetModifyDataRow(month - 1);    // monthの指定が4のとき添え字は3を渡せば良い
            else
                throw new KyuyoInvalidValueException("GetModifyDataRow: month", month);
        }

        /// <summary>
        /// Uses the same index month - 1 as above, but the caller picks the set, and month is not
        /// range-checked here.
        /// </summary>
        public ModifyDataRow GetModifyDataRow(int month, bool isPrev)
        {
            if (isPrev)
                return prevModifyData.GetModifyDataRow(month - 1);
            else
                return modifyData.GetModifyDataRow(month - 1);
        }

        /// <summary>
        /// 指定した賞与回までの計算区分を返す
        /// </summary>
        /// <param name="kaisuu">賞与回数</param>
        /// <returns></returns>
        public ModifyDataRow GetShouyoModifyDataRow(int kaisuu, bool isPrev)
        {
            // Bonus round k maps to index 11 + k, the same layout as GetShouyoModifyDataRow(int);
            // kaisuu is not range-checked here.
            if (isPrev)
            {
                return prevModifyData.GetModifyDataRow(11 + kaisuu);
            }
            else
            {
                return modifyData.GetModifyDataRow(11 + kaisuu);
            }
        }

        /// <summary>
        /// prevModifyDataに計算区分の設定を読み込む。
        /// </summary>
        public void LoadModifyDataPrevious()
        {
            // Loads the same stored settings as LoadModifyData, but into prevModifyData.
            prevModifyData.LoadModifyData(sno);
        }

        /// <summary>
        /// 月給・日給・時給ごとに表示文字列を変更する
        /// </summary>
        /// <param name="emp_kihonkyukubun"></param>
        /// <returns>区分文字列</returns>
        public static string GetKihonkyuKubunString(long emp_kihonkyukubun)
        {
            // Returns the label for each KihonkyuuKubun value; any other value throws.
            switch (emp_kihonkyukubun)
            {
                case (long)KihonkyuuKubun.Getsugaku:
                    return "月給";

                case (long)KihonkyuuKubun.Nikkyuu:
                    return "日給";

                case (long)KihonkyuuKubun.Jikyuu:
                    return "時給";
            }
            throw new KyuyoInvalidValueException("GetKihonkyuKubunString: emp_kihonkyukubun", emp_kihonkyukubun);
        }

        /// <summary>
        /// 基本給
        /// </summary>
        public long Kihonkyuu { get { return sdefault[0]; } set { sdefault[0] = value; } }

        /// <summary>
        /// 在職区分を在職,退職のように文字列で返す。
        /// </summary>
        /// <param name="zaishokukubun"></param>
        /// <returns></returns>
        public static string GetZaishokukubunString(long zaishokukubun)
        {
            // Same pattern for in-service status labels; unknown values throw.
            switch (zaishokukubun)
            {
                case (long)ZaishokuKubun.Zaishoku:
                    return "在職";

                case (long)ZaishokuKubun.Taishoku:
                    return "退職";

                case (long)ZaishokuKubun.SibouTaishoku:
                    return "死亡退職";
            }
            throw new KyuyoInvalidValueException("GetZaishokukubunString:", zaishokukubun);
        }

        /// <summary>
        /// Linear search by serial that returns the first match or null.
        /// </summary>
        public static EmployeeData FindFromList(EmployeeData[] empList, long emp_sno)
        {
            foreach (EmployeeData ed in empList)
            {
                if (ed.sno == emp_sno) return ed;
            }
            return null;
        }

        /// <summary>
        /// Uses string equality, so codes must match exactly, including any padding.
        /// </summary>
        public static EmployeeData FindFromListByCode(EmployeeData[] empList, string emp_code)
        {
            foreach (EmployeeData ed in empList)
            {
                if (ed.code == emp_code) return ed;
            }
            return null;
        }

        /// <summary>
        /// 給与明細書の初期化
        /// </summary>
        public void ClearKyuyoMeisaiData()
        {
            // Allocates twelve empty monthly slots; it must run before AttachKyuyoMeisaiData or
            // GetKyuyoMeisai, which index this array.
            KyuyoMeisaiData = new KyuyoMeisaiData[12];
        }

        /// <summary>
        /// 各月の給与明細書を追加する
        /// </summary>
        public void AttachKyuyoMeisaiData(KyuyoMeisaiData[] kyuyoMeisaiDataList)
        {
            foreach (KyuyoMeisaiData kms in kyuyoMeisaiDataList)
            {
                // Entries for other employees are skipped, and a later entry for the same month
                // overwrites an earlier one; kms_month must be 1 to 12.
                if (kms.kms_empsno == sno)
                {
                    KyuyoMeisaiData[kms.kms_month - 1] = kms;
                }
            }
        }

        /// <summary>
        /// 指定した月の給与明細データを返す
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public KyuyoMeisaiData GetKyuyoMeisai(int month)
        {
            // Returns null for a month with no attached slip; month must be 1 to 12.
            return KyuyoMeisaiData[month - 1];
        }

        /// <summary>
        /// 各月の年休取得日数と年休残日数を読み込む。
        /// </summary>
        /// <param name="db"></param>
        public void LoadYuukyuuShutokuNisuu(DB db)
        {
            // Reads the leave columns from every pay-slip row of this employee.
            DataRowCollection drs = db.GetAll(
                "select kms_month, kms_yuukyuushutoku, kms_yuukyuunokori from tb_kyuyomeisai where kms_empsno=?",
                sno);

            // Remaining leave is reset to -1 before loading, so months without a row stay marked
            // as unset for GetLastKyuyoMeisaiYuukyuuNokori.
            for (int i = 0; i < yuukyuuNokoriNisuuList.Length; i++)
            {
                yuukyuuNokoriNisuuList[i] = -1;
            }

            foreach (DataRow dr in drs)
            {
                // The month column is unboxed as a long and shifted to a zero-based index.
                long m = (long)dr["kms_month"] - 1;
                // 年休取得日数
                yuukyuuShutokuNisuuList[m] = Util.ParseDouble(dr["kms_yuukyuushutoku"]);
                // 年休残日数
                yuukyuuNokoriNisuuList[m] = Util.ParseDouble(dr["kms_yuukyuunokori"]);
            }
        }

        /// <summary>
        /// 年休残り日数
        /// </summary>
        /// <param name="month"></param>
        /// <param name="kisangetsu"></param>
        /// <returns></returns>
        public double GetYuukyuuKurikoshi(int month, int kisangetsu)
        {
            // Computes remaining leave after a given month. Before the grant month kisangetsu,
            // only last year's carry-over counts; from that month on, this year's grant yuukyuu is
            // added. In both cases, days taken in months 1 to month are subtracted.
            double nen = 0;
            int i;

            if (month < kisangetsu)
            {
                nen = zennenyuukyuu;
                for (i = 0; i < month; i++)
                {
                    nen -= yuukyuuShutokuNisuuList[i];
                }
            }
            else
            {
                // Example: zennenyuukyuu 10, yuukyuu 20, kisangetsu 4, month 5, days taken 1, 0,
                // 2, 0, 1 gives 10 + 20 - 4 = 26; month 3 with the first three figures gives 10 -
                // 3 = 7.
                nen = zennenyuukyuu + yuukyuu;
                for (i = 0; i < month; i++)
                {
                    nen -= yuukyuuShutokuNisuuList[i];
                }
            }
            return nen;
        }

        /// <summary>
        /// 指定した給与月より前で、年休残日数が入力されている直近の月の
        /// 年休残数を返す。
        /// なかったら、前年有給を返す。
        /// </summary>
        /// <param name="month">指定した給与月</param>
        /// <returns>年休残数</returns>
        public double GetLastKyuyoMeisaiYuukyuuNokori(int month)
        {
            // Scans months month - 1 down to 1, skipping -1 entries; for example, month 4 checks
            // months 3, 2 and 1, and month 1 checks none and returns zennenyuukyuu.
            for (int i = month - 1; i >= 1; i--) {
                if (yuukyuuNokoriNisuuList[i - 1] >= 0) {
                    return yuukyuuNokoriNisuuList[i - 1];
                }
            }
            return zennenyuukyuu;
        }

        /// <summary>
        /// 社員コードを８桁にして返す。８桁未満の場合は空白を左に追加する。
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string FormatCode(string code)
        {
            // Right-aligns the code to eight characters with leading spaces; for example, "123"
            // becomes five spaces then "123". Codes of eight or more characters are unchanged, and
            // a null code throws.
            return code.PadLeft(8);
        }
    }
}
