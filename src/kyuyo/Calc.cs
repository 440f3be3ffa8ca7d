/*
 * Payroll calculation helpers that load rate and tax tables once into static state, then answer
 * per-employee questions from that state. Init reads the prefecture list, the monthly tax table,
 * the TSV grade table, the per-prefecture rate rows, the rate rows keyed by period and the
 * bonus-rate table. SetProcessDate then picks the active period for the versioned rate rows and
 * the per-mille rate. The calculators read those tables together with App.systemData and
 * App.Company settings. All state is static, so every caller sees whatever the last Init or
 * SetProcessDate call selected.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Data.SQLite;

using Beta;

namespace kyuyo
{
    /// <summary>
    /// One row of the grade table read from hokenryou.tsv; the range [houshuMin, houshuMax) decides
    /// which grade a monthly amount falls into.
    /// </summary>
    public struct KenkouHokenryouTableRow
    {
        public string toukyuu;
        public long getsugaku;
        public long nichigaku;
        public long houshuMin;
        public long houshuMax;
        public long notKaigoZen;
        public long notKaigoHan;
        public long kaigoZen;
        public long kaigoHan;
        public long ippanZen;
        public long ippanHan;

        /// <summary>
        /// Renders the range with the upper value shown inclusively as houshuMax-1, since the
        /// stored bound is exclusive; an open end (long.MinValue below, negative or long.MaxValue
        /// above) becomes an empty field, e.g. min 100 and max 200 print as "    100 ～    199".
        /// </summary>
        public override string ToString()
        {
            string s1 = houshuMin.ToString();
            if (houshuMin == long.MinValue) s1 = "";

            string s2;
            if (houshuMax < 0 || houshuMax == long.MaxValue) s2 = "";
            else s2 = (houshuMax-1).ToString();

            if (s2 == "") return string.Format("{0,7} ～{1,7}", s1, s2);
            else    return string.Format("{0,7} ～{1,7}", s1, s2);
        }

        /// <summary>
        /// Returns the row's getsugaku column unchanged.
        /// </summary>
        public long GetAverage()
        {
            return getsugaku;
        }
    }

    /// <summary>
    /// Rate row valid in the date range (start, end]; ritsu holds the eight columns ritsu1..ritsu8,
    /// chosen by App.systemData.koyou_jigyou.
    /// </summary>
    public class KoyouhokenryouTableRow
    {
        public DateTime start;
        public DateTime end;
        public int[] ritsu = new int[8];
    }

    /// <summary>
    /// Rate pair for one prefecture code under one version; GetKenkouhokenryouTableRow matches on
    /// both.
    /// </summary>
    public class TodouhukenbetsuKenkouhokenryouTableRow
    {
        public int version;
        public string todouhuken;
        public float kenpo_ritsu;
        public float kaigo_ritsu;
    }

    public class TodouhukenTableRow
    {
        public string code;
        public string name;
    }

    /// <summary>
    /// Static calculator; Init must run before any lookup, because the tables start out null or
    /// empty.
    /// </summary>
    public class Calc
    {
        /// <summary>
        /// Stays -1 until SetKenpoVersion finds a matching period; while it is -1,
        /// GetKenkouhokenryouTableRow matches no row unless the data holds a version of -1.
        /// </summary>
        static int currentKenpoVersion = -1;
        static string currentKenpoVersionString = "";
        /// <summary>
        /// Per-person amount in CalcShotokuzeiKouran, applied once for the employee and once for
        /// each dependant.
        /// </summary>
        public const int HUYOU_KOUJYO = 31667;

        static ZeigakuTable zeigakuTable;
        static public TableLoader shouyoZeigakuTable;
        public static ArrayList kenkouHokenryouTable;
        static ArrayList koyouhokenryouTable = new ArrayList();
        static ArrayList todouhukenbetsuKenkouhokenryouTable;
        public static ArrayList TodouhukenList;
        /// <summary>
        /// Set by SetKoyouHokenDate from the row whose period contains the process date.
        /// </summary>
        public static int 雇用保険料率;
        static DateTime ProcessDate;

        public const double HOUTEI_KT_H_H = 1.25;
        public const double HOUTEI_KT_H_S = 1.5;
        public const double HOUTEI_KT_K_H = 1.35;
        public const double HOUTEI_KT_K_S = 1.6;

        /// <summary>
        /// Kept after loading so SetProcessDate can reselect the version without reopening the
        /// database.
        /// </summary>
        static DataRowCollection kenpoVersionRows;


        public static ZeigakuTable ZeigakuTable
        {
            get
            {
                return zeigakuTable;
            }
        }

        public static TableLoader ShouyoZeigakuTable {
            get {
                return shouyoZeigakuTable;
            }
        }

        /// <summary>
        /// Order matters: LoadTables needs zeigaku.db loaded rows, and the tax tables are first
        /// loaded for month 1 of App.ProcessYear.
        /// </summary>
        public static void Init()
        {
            zeigakuTable = new ZeigakuTable();
            TodouhukenList = new ArrayList();
            LoadTodouhukenList(App.RuntimePath + "/zeigaku.db");
            zeigakuTable.Load(App.RuntimePath + "/zeigaku.db", (int)App.ProcessYear, 1);
            LoadTables();
            LoadShouyoZeigakuTable((int)App.ProcessYear, 1);
        }

        public static void LoadTodouhukenList(string fileName)
        {
            DB db = null;

            try
            {
                db = new DB(fileName);
                DataRowCollection rows = db.GetAll("select * from tb_todouhuken order by code");

                TodouhukenList = new ArrayList();
                foreach (DataRow row in rows)
                {
                    TodouhukenTableRow r = new TodouhukenTableRow();
                    r.code = (string)row["code"];
                    r.name = (string)row["name"];
                    TodouhukenList.Add(r);
                }
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                }
            }
        }

        static void LoadTables()
        {
            LoadKenkouHokenryouTable();
            LoadKoyouHokenryouTable();
        }

        /// <summary>
        /// Reads tab-separated lines, skipping empty lines and lines starting with '#'; each data
        /// line needs at least 11 columns or indexing throws. After the file, it loads the version
        /// rows, selects the version for the current clock time, and loads every rate row for all
        /// versions.
        /// </summary>
        static void LoadKenkouHokenryouTable()
        {
            string fileName = App.RuntimePath + "/hokenryou.tsv";
            kenkouHokenryouTable = new ArrayList();

            if (!File.Exists(fileName))
            {
                throw new Exception("健康保険・厚生年金保険料額表ファイルが見つかりません。");
            }

            string line;

            StreamReader sread = new StreamReader(fileName);
            using (sread)
            while (true)
            {
                line = sread.ReadLine();
                if (line == null)
                {
                    break;
                }
                else if (line.Length == 0 || line[0] == '#')
                {
                    continue;
                }
                string[] columns = line.Split('\t');
                KenkouHokenryouTableRow row = new KenkouHokenryouTableRow();
                row.toukyuu = columns[0];
                row.getsugaku = long.Parse(columns[1]);
                row.nichigaku = long.Parse(columns[2]);
                row.houshuMin = long.Parse(columns[3]);
                row.houshuMax = long.Parse(columns[4]);
                row.notKaigoZen = long.Parse(columns[5]);
                row.notKaigoHan = long.Parse(columns[6]);
                // These four columns go through double.Parse and are then truncated, so a value
                // such as 123.9 is stored as 123.
                row.kaigoZen = (long)double.Parse(columns[7]);
                row.kaigoHan = (long)double.Parse(columns[8]);
                row.ippanZen = (long)double.Parse(columns[9]);
                row.ippanHan = (long)double.Parse(columns[10]);
                // A negative upper bound in the file marks an open-ended top range; long.MaxValue
                // lets the < houshuMax test in FindToukyuuFromHyoujyunHoushuuGetsugaku always
                // pass.
                if (row.houshuMax < 0) row.houshuMax = long.MaxValue;
                kenkouHokenryouTable.Add(row);
            }
            
            todouhukenbetsuKenkouhokenryouTable = new ArrayList();
            DB db = null;
            try
            {
                // Reset before reselection so a period that no longer matches does not leave the
                // previous version active.
                currentKenpoVersion = -1;
                currentKenpoVersionString = "";

                db = new DB(App.RuntimePath + "/zeigaku.db");
                kenpoVersionRows = db.GetAll("select * from tb_kenkouhokenryou_version");
                // kenpoVersionRows must be assigned before this call, since SetKenpoVersion
                // iterates it.
                SetKenpoVersion(DateTime.Now);

                DataRowCollection rows = db.GetAll("select * from tb_kenkouhokenryou");
                foreach (DataRow drow in rows)
                {
                    TodouhukenbetsuKenkouhokenryouTableRow row = new TodouhukenbetsuKenkouhokenryouTableRow();
                    row.version = (int)(long)drow["version"];
                    row.todouhuken = (string)drow["todouhuken"];
                    row.kenpo_ritsu = (float)drow["kenpo_ritsu"];
                    row.kaigo_ritsu = (float)drow["kaigo_ritsu"];
                    todouhukenbetsuKenkouhokenryouTable.Add(row);
                }

            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                }
            }
        }

        /// <summary>
        /// Normalises to midnight and reselects both the versioned rates and the per-mille rate;
        /// throws from SetKoyouHokenDate when no period covers the date.
        /// </summary>
        public static void SetProcessDate(DateTime processDate)
        {
            ProcessDate = processDate.Date;
            SetKenpoVersion(ProcessDate);
            SetKoyouHokenDate(ProcessDate);
        }

        /// <summary>
        /// Takes the first row, in query order, whose start is before the date (strict) and whose
        /// end is null or after the date (strict); if none match, the previous selection is kept.
        /// </summary>
        static void SetKenpoVersion(DateTime processDate)
        {
            DateTime start, end;
            foreach (DataRow drow in kenpoVersionRows)
            {
                if (drow["start"] == DBNull.Value) continue;

                // If the text does not parse, start becomes DateTime.MinValue, so the row counts
                // as already started.
                DateTime.TryParse((string)drow["start"], out start);
                if (start < processDate)
                {
                    if (drow["end"] != DBNull.Value)
                    {
                        // An unparsable end becomes DateTime.MinValue, so the date is never before
                        // it and the row is skipped.
                        DateTime.TryParse((string)drow["end"], out end);
                        if (processDate < end)
                        {
                            currentKenpoVersion = (int)(long)drow["version"];
                            currentKenpoVersionString = (string)drow["note"];
                            break;
                        }
                    }
                    else
                    {
                        currentKenpoVersion = (int)(long)drow["version"];
                        currentKenpoVersionString = (string)drow["note"];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the table and then selects a rate for the current clock time, so it throws when
        /// no row covers today.
        /// </summary>
        static void LoadKoyouHokenryouTable()
        {
            DB db = null;

            try
            {
                db = new DB(App.RuntimePath + "/zeigaku.db");
                DataRowCollection rows = db.GetAll("select * from tb_koyouhokenryou");

                koyouhokenryouTable = new ArrayList();
                foreach (DataRow drow in rows)
                {
                    KoyouhokenryouTableRow row = new KoyouhokenryouTableRow();
                    DateTime.TryParse((string)drow["start"], out row.start);
                    DateTime.TryParse((string)drow["end"], out row.end);
                    row.ritsu[0] = (int)(long)drow["ritsu1"];
                    row.ritsu[1] = (int)(long)drow["ritsu2"];
                    row.ritsu[2] = (int)(long)drow["ritsu3"];
                    row.ritsu[3] = (int)(long)drow["ritsu4"];
                    row.ritsu[4] = (int)(long)drow["ritsu5"];
                    row.ritsu[5] = (int)(long)drow["ritsu6"];
                    row.ritsu[6] = (int)(long)drow["ritsu7"];
                    row.ritsu[7] = (int)(long)drow["ritsu8"];
                    koyouhokenryouTable.Add(row);
                }

                SetKoyouHokenDate(DateTime.Now);
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                }
            }
        }
        static void SetKoyouHokenDate(DateTime processDate)
        {
            foreach (KoyouhokenryouTableRow row in koyouhokenryouTable)
            {
                // Start is exclusive and end inclusive, compared by date only: a row ending on day
                // D still applies on D, and the next row starting on D applies from the day after.
                if (row.start.Date < processDate.Date && processDate.Date <= row.end.Date)
                {
                    // koyou_jigyou is used as a 1-based index into the eight rates; values outside
                    // 1..8 throw IndexOutOfRangeException.
                    雇用保険料率 = row.ritsu[App.systemData.koyou_jigyou - 1];
                    return;
                }
            }
            throw new Exception("SetKoyouHokenDate");
        }

        /// <summary>
        /// Linear scan over all versions; returns null when the code has no row in the current
        /// version.
        /// </summary>
        public static TodouhukenbetsuKenkouhokenryouTableRow GetKenkouhokenryouTableRow(string todouhukenCode)
        {
            foreach (TodouhukenbetsuKenkouhokenryouTableRow row in todouhukenbetsuKenkouhokenryouTable)
            {
                if (row.version == currentKenpoVersion && row.todouhuken == todouhukenCode)
                {
                    return row;
                }
            }
            return null;
        }

        public static string Get健康保険料率開始日()
        {
            return currentKenpoVersionString;
        }

        /// <summary>
        /// Returns the 1-based position of the first row whose range contains the amount; with no
        /// match the loop runs out and returns Count+1. Example: rows [0,100) and [100,200) give 2
        /// for 150 and 3 for 250.
        /// </summary>
        public static int FindToukyuuFromHyoujyunHoushuuGetsugaku(long hyoujyunHoushuuGetsugaku)
        {
            int i;
            for (i = 0; i < kenkouHokenryouTable.Count; i++)
            {
                KenkouHokenryouTableRow row = (KenkouHokenryouTableRow)kenkouHokenryouTable[i];
                if (row.houshuMin <= hyoujyunHoushuuGetsugaku && hyoujyunHoushuuGetsugaku < row.houshuMax)
                {
                    return i + 1;
                }
            }
            return i + 1;
        }

        /// <summary>
        /// Treats the configured value as a percent and halves it, e.g. 10 gives 0.05.
        /// </summary>
        public static double CalcKenkouHokenryouRitsu(bool dai2gou)
        {
            if (dai2gou)
                return App.systemData.Get健保率2() * 0.01 * 0.5;
            else
                return App.systemData.Get健保率1() * 0.01 * 0.5;
        }

        /// <summary>
        /// Multiplies the half rate by the amount and rounds by cmp_kenkouhokenround; any other
        /// setting value leaves the result 0.
        /// </summary>
        public static long CalcKenkouHoken(long hyoujyunHoushuuGetsugaku, bool dai2gou)
        {
            long ret = 0;
            double v = CalcKenkouHokenryouRitsu(dai2gou) * hyoujyunHoushuuGetsugaku;

            switch (App.Company.cmp_kenkouhokenround)
            {
                case 0: // 切上げ
                    ret = (long)Math.Ceiling(v);
                    break;
                case 1: // 切捨て
                    ret = (long)Math.Floor(v);
                    break;
                case 2: // 四捨五入
                    ret = (long)Util.Sishagonyuu(v, 0);
                    break;
                case 3: // 五捨六入
                    // Subtracts 0.1 before the rounding call, so an exact .5 fraction becomes .4
                    // and is no longer raised.
                    ret = (long)Util.Sishagonyuu(v - 0.1, 0);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Clamps the amount to 98000..620000 before applying half of kousei_ritsu percent, e.g.
        /// 50000 with a rate of 18 becomes 98000 × 0.18 × 0.5 = 8820; a rounding setting outside
        /// 0..3 returns 0.
        /// </summary>
        public static long CalcKouseiNenkin(long hyoujyunHoushuuGetsugaku)
        {
            hyoujyunHoushuuGetsugaku = Math.Max(98000, hyoujyunHoushuuGetsugaku);
            hyoujyunHoushuuGetsugaku = Math.Min(620000, hyoujyunHoushuuGetsugaku);
            double d = hyoujyunHoushuuGetsugaku * App.systemData.kousei_ritsu * 0.01 * 0.5;
            long ret = 0;
            switch (App.Company.cmp_kouseinenkinround)
            {
                case 0: // 切上げ
                    ret = (long)Math.Ceiling(d);
                    break;
                case 1: // 切捨て
                    ret = (long)Math.Floor(d);
                    break;
                case 2: // 四捨五入
                    ret = (long)Util.Sishagonyuu(d, 0);
                    break;
                case 3: // 五捨六入
                    ret = (long)Util.Sishagonyuu(d - 0.1, 0);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Unlike CalcKouseiNenkin, applies no clamp and always uses Util.Sishagonyuu regardless of
        /// the company rounding setting.
        /// </summary>
        public static long CalcShouyoKouseiNenkin(long hyoujyunHoushuuGetsugaku)
        {
            return (long)Util.Sishagonyuu(hyoujyunHoushuuGetsugaku * App.systemData.kousei_ritsu * 0.01 * 0.5, 0);
        }

        /// <summary>
        /// Picks the file named in tb_shouyoversion whose svr_start..svr_end covers the zero-padded
        /// "year/month" key, compared as text, preferring the highest svr_version, and falls back
        /// to the highest version overall. Column 1 of the loaded table is read as a rate, columns
        /// 0, 2 and 3 as longs.
        /// </summary>
        public static void LoadShouyoZeigakuTable(int processYear, int processMonth)
        {
            string filename = App.RuntimePath + "/zeigaku.db";

            DB db = new DB(filename);

            string key = string.Format("{0:0000}/{1:00}", processYear, processMonth);
            DataRow row = db.GetRow("SELECT * FROM tb_shouyoversion WHERE svr_start <= ? AND svr_end >= ? ORDER BY svr_version DESC LIMIT 1", key, key);
            if (row == null)
            {
                row = db.GetRow("SELECT * FROM tb_shouyoversion ORDER BY svr_version DESC LIMIT 1");
            }
            string fileName = (string)row["svr_filename"];
            db.Close();
            shouyoZeigakuTable = new TableLoader(TableLoaderFieldType.Long,
                TableLoaderFieldType.Invalid,
                TableLoaderFieldType.Long,
                TableLoaderFieldType.Long);

            shouyoZeigakuTable.Load(App.RuntimePath + "/"+ fileName);
        }

        /// <summary>
        /// Age is taken on the last day of the given month, so a birthday anywhere in that month
        /// already counts; the range runs from the constant up to but not including 65.
        /// </summary>
        public static bool IsKaigohokenDai2Gou(DateTime birthDate, int year, int month)
        {
            DateTime day = new DateTime(year, month, DateTime.DaysInMonth(year, month));
            int age = NhUtil.getAge2(birthDate, day);
            return Consts.KAIGOHOKEN_DAI2GOU_HIHOKENSHA_AGE <= age && age < 65;
        }


        /// <summary>
        /// Returns the configured value read as per mille; the kubun argument does not enter the
        /// result.
        /// </summary>
        public static double CalcKoyouHokenryouRitsu(KoyouHokenJigyouKubun kubun)
        {
            return App.systemData.Get雇用保険料率() * 0.001;
        }

        /// <summary>
        /// Non-positive totals give 0; otherwise the per-mille rate is applied and floored, e.g.
        /// 123456 at rate 5 gives 617.28, floored to 617.
        /// </summary>
        public static long CalcKoyouHoken(long totalSikyuu)
        {
            if (totalSikyuu <= 0) return 0;

            double ritsu = App.systemData.Get雇用保険料率()/1000.0;

            return (long)Math.Floor(totalSikyuu * ritsu);
        }
        
        /// <summary>
        /// Rounds tanka × bairitsu up, but first drops fractions below 0.00003 that come from float
        /// error: 1000 × 1.1f is 1100.0000238, which is truncated to 1100 instead of rising to
        /// 1101.
        /// </summary>
        public static long CalcTanka(long tanka, float bairitsu)
        {
            double ret = (double)tanka * bairitsu;
            if ((ret - Math.Truncate(ret)) < 0.00003)
            {
                ret = Math.Truncate(ret);
            }
            return (long)Math.Ceiling(ret);
        }


        public static long CalcShotokuzei(long koujyogo, bool kouran, int huyoShinzokuCount)
        {
            return zeigakuTable.GetZeigaku(koujyogo, kouran, huyoShinzokuCount);
        }

        /// <summary>
        /// Computes the tax by formula instead of the table: subtract a bracketed deduction k and
        /// HUYOU_KOUJYO per person, then apply a bracket rate minus a base. Example: 200000 with no
        /// dependants gives k = 60000 + 15000 = 75000, H = 200000 − 75000 − 31667 = 93333, first
        /// bracket, 93333 × 0.05 = 4666.65 passed to Util.Sishagonyuu.
        /// </summary>
        public static long CalcShotokuzeiKouran(long koujyogo, int huyoShinzokuCount)
        {
            #region 給与所得控除後
            long k;
            if (koujyogo <= 135416)
            {
                k = 54167;
            }
            else if (koujyogo <= 149999)
            {
                k = (long)Math.Ceiling(koujyogo * 0.4);
            }
            else if (koujyogo <= 299999)
            {
                k = (long)Math.Ceiling(koujyogo * 0.3) + 15000;
            }
            else if (koujyogo <= 549999)
            {
                k = (long)Math.Ceiling(koujyogo * 0.2) + 45000;
            }
            else if (koujyogo <= 833333)
            {
                k = (long)Math.Ceiling(koujyogo * 0.1) + 100000;
            }
            else
            {
                k = (long)Math.Ceiling(koujyogo * 0.05) + 141667;
            }
            #endregion

            long g = HUYOU_KOUJYO * (1 + huyoShinzokuCount);
            // H can be negative for low pay; it then lands in the first bracket and the result is
            // clamped to 0 below.
            long H = koujyogo - k - g;

            ShotokuZeiritsuTableRow[] list = {
                new ShotokuZeiritsuTableRow(long.MinValue,  162500, 0.05, 0),
                new ShotokuZeiritsuTableRow(162501, 275000, 0.1,  8125),
                new ShotokuZeiritsuTableRow(275001, 579166, 0.2,  35625),
                new ShotokuZeiritsuTableRow(579167, 750000, 0.23, 53000),
                new ShotokuZeiritsuTableRow(750001, 1500000, 0.33, 128000),
                new ShotokuZeiritsuTableRow(1500001, long.MaxValue,  0.4,  233000)
              };
            long zeigaku = 0;
            double coeff = 0;
            long base_ = 0;
            // Only max is tested, so brackets must stay in ascending order; the first bracket
            // whose max is at or above H wins.
            for (int i = 0; i < list.Length; i++)
            {
                if (H <= list[i].max) // 初めて見つかった区間がmax より小さい？
                {
                    coeff = list[i].coeff;
                    base_ = list[i].base_;
                    break;
                }
            }
            zeigaku = (long)Util.Sishagonyuu(H * coeff - base_, 1);
            if (zeigaku < 0) zeigaku = 0;
            return zeigaku;
        }

        /// <summary>
        /// Table lookup with the kouran flag off and zero dependants.
        /// </summary>
        public static long CalcShotokuzeiOtsuran(long koujyogo)
        {
            return zeigakuTable.GetZeigaku(koujyogo, false, 0);
        }

        /// <summary>
        /// Amounts from 1,619,000 to 6,599,999 are first rounded down to a band of 1000, 2000 or
        /// 4000 counted from the band start, then a bracket coefficient and subtraction apply.
        /// Example: 1,700,123 is 76,123 past 1,624,000, minus 123 gives 1,700,000, then 0.6 ×
        /// 1,700,000 − 0 = 1,020,000.
        /// </summary>
        public static long KyuyoShotokuKoujyogoKyuyo(long kyuyogaku)
        {
            double coef = 0;
            long m = 0;
            long kyuyogaku2 = 0;
            if (kyuyogaku <= 1618999 || kyuyogaku >= 6600000)
            {
                kyuyogaku2 = kyuyogaku;
            }
            else
            {
                long haba = 1000;
                long bandStart = 0;
                if (kyuyogaku <= 1619999)
                {
                    haba = 1000;
                    bandStart = 1619000;
                }
                else if (kyuyogaku <= 1623999)
                {
                    haba = 2000;
                    bandStart = 1620000;
                }
                else if (kyuyogaku <= 6599999)
                {
                    haba = 4000;
                    bandStart = 1624000;
                }
                kyuyogaku2 = kyuyogaku - (kyuyogaku - bandStart) % haba;
            }

            // Brackets must stay ascending since the first true test wins; amounts above the last
            // bracket keep coef 0 and m 0.
            if (kyuyogaku2 <= 650999)
            {
                coef = 0;
                m = 0;
            }
            else if (kyuyogaku2 <= 1618999)
            {
                coef = 1;
                m = 650000;
            }
            else if (kyuyogaku2 <= 1619999)
            {
                coef = 0.6;
                m = 2400;
            }
            else if (kyuyogaku2 <= 1621999)
            {
                coef = 0.6;
                m = 2000;
            }
            else if (kyuyogaku2 <= 1623999)
            {
                coef = 0.6;
                m = 1200;
            }
            else if (kyuyogaku2 <= 1627999)
            {
                coef = 0.6;
                m = 400;
            }
            else if (kyuyogaku2 <= 1799999)
            {
                coef = 0.6;
                m = 0;
            }
            else if (kyuyogaku2 <= 3599999)
            {
                coef = 0.7;
                m = 180000;
            }
            else if (kyuyogaku2 <= 6599999)
            {
                coef = 0.8;
                m = 540000;
            }
            else if (kyuyogaku2 <= 9999999)
            {
                coef = 0.9;
                m = 1200000;
            }
            else if (kyuyogaku2 <= 20000000)
            {
                coef = 0.95;
                m = 1700000;
            }
            long ret = (long)Util.Sishagonyuu(kyuyogaku2 * coef - m, 0);
            return ret;
        }

        /// <summary>
        /// Rounds the input with Util.Kirisute(v, 3), then applies the bracket rate minus its base,
        /// e.g. 3,000,000 gives 300,000 − 97,500 = 202,500; the cast truncates toward zero.
        /// </summary>
        public static long SanshutuNenzeigaku(long v)
        {
            v = Util.Kirisute(v, 3);
            double coef = 0;
            long base_ = 0;
            if (v <= 1950000)
            {
                coef = 0.05;
                base_ = 0;
            }
            else if (v <= 3300000)
            {
                coef = 0.1;
                base_ = 97500;
            }
            else if (v <= 6950000)
            {
                coef = 0.2;
                base_ = 427500;
            }
            else if (v <= 9000000)
            {
                coef = 0.23;
                base_ = 636000;
            }
            else if (v <= 16920000)
            {
                coef = 0.33;
                base_ = 1536000;
            }
            return (long)(v * coef - base_);
        }

        #region 保険料控除
        /// <summary>
        /// Piecewise deduction capped at 50000, e.g. 60000 gives 15000 + 25000 = 40000; the pieces
        /// meet at each boundary (25000 and 50000 map to themselves and 37500).
        /// </summary>
        public static double SeimeiHokenryouKoujyoKyuu(long hokenryou)
        {
            double ret;
            if (hokenryou <= 25000)
                ret = hokenryou;
            else if (hokenryou <= 50000)
                ret = hokenryou * 0.5 + 12500;
            else if (hokenryou <= 100000)
                ret = hokenryou * 0.25 + 25000;
            else
                ret = 50000;
            return ret;
        }

        /// <summary>
        /// Same shape with lower breakpoints and a cap of 40000, e.g. 30000 gives 15000 + 10000 =
        /// 25000.
        /// </summary>
        public static double SeimeiHokenryouKoujyoShin(long hokenryou)
        {
            double ret;
            if (hokenryou <= 20000)
                ret = hokenryou;
            else if (hokenryou <= 40000)
                ret = hokenryou * 0.5 + 10000;
            else if (hokenryou <= 80000)
                ret = hokenryou * 0.25 + 20000;
            else
                ret = 40000;
            return ret;
        }

        #endregion

        #region 賞与
        /// <summary>
        /// Divides by 1000 with integer division (254,999 becomes 254) and caps dependants at 7,
        /// then scans every row; the last row matching the dependant count (or -1 when isKouran is
        /// false) and range [col2, col3) wins. No match returns 0.
        /// </summary>
        public static double CalcShouyoJyouzubekiritsu(long zengetsuKoujyogoKyuyo, int huyouCount, bool isKouran)
        {
            double ret = 0;
            zengetsuKoujyogoKyuyo = zengetsuKoujyogoKyuyo / 1000;
            if (huyouCount >= 7) huyouCount = 7;
            if (isKouran)
            {
                for (int i = 0; i < shouyoZeigakuTable.rows.Count; i++)
                {
                    if (shouyoZeigakuTable.LongValue(i, 0) == huyouCount
                        && shouyoZeigakuTable.LongValue(i, 2) <= zengetsuKoujyogoKyuyo && zengetsuKoujyogoKyuyo < shouyoZeigakuTable.LongValue(i, 3))
                        ret = shouyoZeigakuTable.DoubleValue(i, 1);
                }
            }
            else
            {
                for (int i = 0; i < shouyoZeigakuTable.rows.Count; i++)
                {
                    if (shouyoZeigakuTable.LongValue(i, 0) == -1
                        && shouyoZeigakuTable.LongValue(i, 2) <= zengetsuKoujyogoKyuyo && zengetsuKoujyogoKyuyo < shouyoZeigakuTable.LongValue(i, 3))
                        ret = shouyoZeigakuTable.DoubleValue(i, 1);
                }
            }
            return ret;
        }

        /// <summary>
        /// With no previous-month pay, spreads the bonus over kisoKikan months, looks up monthly
        /// tax and multiplies back, e.g. 600000 over 6 months looks up 100000 and multiplies by 6.
        /// When the bonus exceeds ten times that pay, the extra tax on pay plus the spread bonus is
        /// scaled the same way; otherwise the table rate is a percent and floored. kisoKikan of 0
        /// is not guarded.
        /// </summary>
        public static long CalcShouyoShotokuzei(long shouyogaku, long koujyogoShouyo, long zengetsuKyuyo, long zengetsuKoujyogoKyuyo, int huyouCount, bool isKouran, int kisoKikan)
        {
            long ret = 0;
            if (zengetsuKyuyo == 0)
            {
                ret = CalcShotokuzei((long)(koujyogoShouyo * (1.0 / kisoKikan)), isKouran, huyouCount) * kisoKikan;
            }
            else if (shouyogaku > zengetsuKyuyo * 10)
            {
                long g = CalcShotokuzei((long)(koujyogoShouyo * (1.0 / kisoKikan)) + zengetsuKoujyogoKyuyo, isKouran, huyouCount);
                ret = (g - CalcShotokuzei(zengetsuKoujyogoKyuyo, isKouran, huyouCount)) * kisoKikan;
            }
            else
            {
                double g = CalcShouyoJyouzubekiritsu(zengetsuKoujyogoKyuyo, huyouCount, isKouran);
                ret = (long)Math.Floor(koujyogoShouyo * g * 0.01);
            }
            if (ret < 0) ret = 0;
            return ret;
        }

        /// <summary>
        /// Same three cases, but both tests use the post-deduction previous-month pay instead of
        /// the gross figures, and the ten-times test compares the post-deduction bonus.
        /// </summary>
        public static long CalcShouyoShotokuzei2(long koujyogoShouyo, long zengetsuKoujyogoKyuyo, int huyouCount, bool isKouran, int kisoKikan)
        {
            long ret = 0;
            if (zengetsuKoujyogoKyuyo == 0)
            {
                ret = CalcShotokuzei((long)(koujyogoShouyo * (1.0 / kisoKikan)), isKouran, huyouCount) * kisoKikan;
            }
            else if (koujyogoShouyo > zengetsuKoujyogoKyuyo * 10)
            {
                long g = CalcShotokuzei((long)(koujyogoShouyo * (1.0 / kisoKikan)) + zengetsuKoujyogoKyuyo, isKouran, huyouCount);
                ret = (g - CalcShotokuzei(zengetsuKoujyogoKyuyo, isKouran, huyouCount)) * kisoKikan;
            }
            else
            {
                double g = CalcShouyoJyouzubekiritsu(zengetsuKoujyogoKyuyo, huyouCount, isKouran);
                ret = (long)Math.Floor(koujyogoShouyo * g * 0.01);
            }
            if (ret < 0) ret = 0;
            return ret;
        }
        #endregion
    }

    /// <summary>
    /// Bracket row for CalcShotokuzeiKouran; its loop reads max, coeff and base_, while min is
    /// stored only.
    /// </summary>
    public struct ShotokuZeiritsuTableRow
    {
        public ShotokuZeiritsuTableRow(long min_, long max_, double coeff_, long base__)
        {
            min = min_; max = max_; coeff = coeff_; base_ = base__;
        }

        public long min;
        public long max;
        public double coeff;
        public long base_;
    }
}
