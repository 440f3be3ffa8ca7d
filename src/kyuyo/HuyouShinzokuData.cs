/*
 * Holds one row of tb_huyoushinzoku for an employee and computes a deduction amount and category
 * label from it. Every employee has a fixed set of HUYOU_COUNT slots. InitialInsert creates them,
 * with the first marked hsz_haiguu, and Load returns them in hsz_sno order. Save writes a slot
 * back by hsz_sno, while Insert adds a new row. Age-based rules use App.ProcessYear, and
 * CalcKoujyo chooses between two amount tables depending on whether that year is after 2010.
 */
using System;
using System.Linq;
using System.Data;
using System.Diagnostics;

namespace kyuyo
{
    public class HuyouShinzokuData
    {
        /// <summary>
        /// Number of slots per employee: the array size in Load and the row count written by
        /// InitialInsert.
        /// </summary>
        public const int HUYOU_COUNT = 9;

        // DBのすべての列
        public DataRow row;
        public long hsz_sno;
        public long hsz_empsno;
        public bool hsz_haiguu;
        public string hsz_name;
        public string hsz_zokugara;
        public string hsz_birthdate;
        public bool hsz_doukyo;
        public long hsz_shougaisha;
        public string hsz_job;

        public static HuyouShinzokuData [] Load(long emp_sno)
        {
            // Rows are ordered by hsz_sno so the first slot, inserted first by InitialInsert with
            // hsz_haiguu set, comes back first.
            DataRowCollection rows = App.DB.GetAll("select * from tb_huyoushinzoku where hsz_empsno=? order by hsz_sno", emp_sno);
            HuyouShinzokuData[] ret = new HuyouShinzokuData[HUYOU_COUNT];
            // Every slot gets an object even without a row. Those keep default fields, so hsz_name
            // is null and IsUsed is false.
            for (int i = 0; i < HUYOU_COUNT; i++)
                ret[i] = new HuyouShinzokuData();

            int j = 0;
            foreach (DataRow row in rows)
            {
                // Expects at most HUYOU_COUNT rows per employee; a tenth row would index past the
                // array and throw.
                CopyData(row, ret[j]);
                j++;
            }

            return ret;
        }

        public void Save()
        {
            // Every column except hsz_sno is written, and the bool fields are stored as 1 or 0.
            UpdateSQLBuilder builder = new UpdateSQLBuilder("tb_huyoushinzoku");
            builder.Add("hsz_empsno", hsz_empsno);
            builder.Add("hsz_haiguu", DB.FromBool( hsz_haiguu ));
            builder.Add("hsz_name", hsz_name);
            builder.Add("hsz_zokugara", hsz_zokugara);
            builder.Add("hsz_birthdate", hsz_birthdate);
            builder.Add("hsz_doukyo", DB.FromBool(hsz_doukyo));
            builder.Add("hsz_shougaisha", hsz_shougaisha);
            builder.Add("hsz_job", hsz_job);
            builder.SetWhere("hsz_sno=?", hsz_sno);

            int n = App.DB.Execute(builder);
            // Exactly one row should match hsz_sno. Debug.Assert checks this only in debug builds.
            Debug.Assert(n == 1);
        }

        public void Insert()
        {
            InsertSQLBuilder builder = new InsertSQLBuilder("tb_huyoushinzoku");
            builder.Add("hsz_empsno", hsz_empsno);
            builder.Add("hsz_haiguu", DB.FromBool(hsz_haiguu));
            builder.Add("hsz_name", hsz_name);
            builder.Add("hsz_zokugara", hsz_zokugara);
            builder.Add("hsz_birthdate", hsz_birthdate);
            builder.Add("hsz_doukyo", DB.FromBool(hsz_doukyo));
            builder.Add("hsz_shougaisha", hsz_shougaisha);
            builder.Add("hsz_job", hsz_job);

            App.DB.Execute(builder);
        }

        public static void InitialInsert(long empsno)
        {
            // One row with hsz_haiguu 1 plus HUYOU_COUNT-1 rows with 0, nine rows in all. Other
            // columns keep their table defaults.
            App.DB.Execute("insert into tb_huyoushinzoku (hsz_empsno,hsz_haiguu) values (?, 1)", empsno);
            for (int i = 0; i < HUYOU_COUNT - 1; i++)
            {
                App.DB.Execute("insert into tb_huyoushinzoku (hsz_empsno,hsz_haiguu) values (?, 0)", empsno);
            }
        }

        private static void CopyData(DataRow row, HuyouShinzokuData dat)
        {
            dat.row = row;

            // DB.ToLong and DB.ToBool expect integer columns, and DB.ToString turns DBNull into
            // "".
            dat.hsz_sno = DB.ToLong(row["hsz_sno"]);
            dat.hsz_empsno = DB.ToLong(row["hsz_empsno"]);
            dat.hsz_haiguu = DB.ToBool(row["hsz_haiguu"]);
            dat.hsz_name = DB.ToString(row["hsz_name"]);
            dat.hsz_zokugara = DB.ToString(row["hsz_zokugara"]);
            dat.hsz_birthdate = DB.ToString(row["hsz_birthdate"]);
            dat.hsz_doukyo = DB.ToBool(row["hsz_doukyo"]);
            dat.hsz_shougaisha = DB.ToLong(row["hsz_shougaisha"]);
            dat.hsz_job = DB.ToString(row["hsz_job"]);
        }

        /// <summary>
        /// 扶養親族の名前が入力されているかを判定します。
        /// </summary>
        /// <returns></returns>
        public bool IsUsed()
        {
            // A slot counts as filled only when it has a non-empty name. CalcKoujyo returns 0 for
            // slots that fail this.
            return hsz_name != null && hsz_name != "";
        }

        public bool IsRoujin()
        {
            // Based on the age at the end of ProcessYear, so a slot with no parseable birthdate
            // throws here.
            return GetNenmatsuAge() >= 70;
        }

        public bool IsRoushin()
        {
            // Requires age 70 or more and an hsz_zokugara equal to one of the six listed strings.
            return IsRoujin() && (hsz_zokugara == "父" || hsz_zokugara == "母" || hsz_zokugara == "祖父" || hsz_zokugara == "祖母" || hsz_zokugara == "義父" || hsz_zokugara == "義母");
        }

        public bool IsDoukyoRoushin()
        {
            return hsz_doukyo && IsRoushin();
        }

        public bool IsTokuteiHuyouShinzoku()
        {
            int nAge = GetNenmatsuAge();

            // Age range 19 to 22 when ProcessYear is after 2010, otherwise 16 to 22.
            if (App.ProcessYear > 2010)
                return 19 <= nAge && nAge < 23;
            else
                return 16 <= nAge && nAge < 23;
        }

        public bool IsNenshou()
        {
            return GetNenmatsuAge() < 16;
        }

        public bool IsShougaisha()
        {
            // hsz_shougaisha is a code: 1 and 2 pick different additions in CalcKoujyo, and other
            // values add nothing.
            return hsz_shougaisha == 1;
        }

        public bool IsTokubetsuShougaisha()
        {
            return hsz_shougaisha == 2;
        }

        public bool IsDoukyoTokubetsuShougaisha()
        {
            return IsTokubetsuShougaisha() && hsz_doukyo;
        }

        /// <summary>
        /// 処理年の年末時点の年齢を返します。
        /// </summary>
        /// <returns></returns>
        public int GetNenmatsuAge()
        {
            // DateTime.Parse throws for empty or unparsable text; CalcKoujyo checks IsUsed before
            // reaching this.
            DateTime dt = DateTime.Parse(hsz_birthdate);
            // Age is ProcessYear minus birth year, with no month check. The checked cast throws if
            // ProcessYear does not fit in int.
            int nAge = checked((int)App.ProcessYear - dt.Year);
            // A January 1 birth gets one extra year. If the birth year is 70 less than
            // ProcessYear, that person counts as 71 instead of 70.
            if (dt.Month == 1 && dt.Day == 1)
                nAge++;

            return nAge;
        }

        public long CalcKoujyo()
        {
            long ret;
            if (App.ProcessYear > 2010)
            {
                // Rules for ProcessYear after 2010. A slot under 16 without hsz_haiguu gets no
                // base amount but can still get the disability addition below. For example, a
                // non-hsz_haiguu slot aged 20 with hsz_shougaisha 2 and hsz_doukyo gets 630000 +
                // 750000 = 1380000.
                ret = 0;

                if (!IsUsed()) return 0;

                if (hsz_haiguu)
                {
                    if (IsRoujin())
                        ret += 480000;
                    else
                        ret += 380000;
                }
                else
                {
                    if (IsRoujin())
                    {
                        if (IsDoukyoRoushin())
                            ret += 580000;
                        else
                            ret += 480000;
                    }
                    else if (IsTokuteiHuyouShinzoku())
                    {
                        ret += 630000;
                    }
                    else if (!IsNenshou())
                    {
                        ret += 380000;
                    }
                }

                if (hsz_shougaisha == 1)
                {
                    ret += 270000;
                }
                else if (hsz_shougaisha == 2)
                {
                    if (hsz_doukyo)
                        ret += 750000;
                    else
                        ret += 400000;
                }

                return ret;
            }

            // Rules for ProcessYear 2010 or earlier. Cohabiting hsz_shougaisha 2 slots take a
            // combined base, and the addition at the end is added on top. For example, a
            // non-hsz_haiguu slot aged 40 with hsz_shougaisha 2 and hsz_doukyo gets 730000 +
            // 400000 = 1130000.
            ret = 0;

            if (!IsUsed()) return 0;

            if (hsz_haiguu)
            {
                if (IsDoukyoTokubetsuShougaisha())
                {
                    if (IsRoujin())
                        ret += 830000;
                    else
                        ret += 730000;
                }
                else
                {
                    if (IsRoujin())
                        ret += 480000;
                    else
                        ret += 380000;
                }
            }
            else
            {
                // Checks run in order. A cohabiting slot that also passes IsDoukyoRoushin gets
                // 930000 before the plain age-70 case is tested.
                if (IsDoukyoTokubetsuShougaisha())
                {
                    if (IsDoukyoRoushin())
                        ret += 930000;
                    else if (IsRoujin())
                        ret += 830000;
                    else if (IsTokuteiHuyouShinzoku())
                        ret += 980000;
                    else
                        ret += 730000;
                }
                else if (IsRoujin())
                {
                    if (IsDoukyoRoushin())
                        ret += 580000;
                    else
                        ret += 480000;
                }
                else if (IsTokuteiHuyouShinzoku())
                    ret += 630000;
                else
                    ret += 380000;
            }

            if (hsz_shougaisha == 1)
                ret += 270000;
            else if (hsz_shougaisha == 2)
                ret += 400000;

            return ret;
        }

        public string GetHuyoukubunString()
        {
            // The first matching check wins, in this order: 特定, 老親等, 老人, 年少, otherwise 一般. A
            // 70-year-old parent in the listed relations gets 老親等, not 老人. This method does not
            // check IsUsed first, so an empty slot throws inside GetNenmatsuAge.
            string kubun = "一般";

            if (IsTokuteiHuyouShinzoku())
                kubun = "特定";
            else if (IsRoushin())
                kubun = "老親等";
            else if (IsRoujin())
                kubun = "老人";
            else if (IsNenshou())
                kubun = "年少";

            return kubun;
        }
    }
}
