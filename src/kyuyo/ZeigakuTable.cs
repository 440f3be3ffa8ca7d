/*
 * Load reads the rows of one version of the monthly withholding table from a database file.
 * GetZeigaku scans those rows for the band holding an amount and derives its tax, and Rows hands
 * the same rows to the table window. Load must run first, since the rows start out null.
 */
using System;
using System.Data;

namespace kyuyo
{
    /// <summary>
    /// 給与所得の源泉徴収税額表（月額表）。zeigaku.db の tb_zeigaku から処理年月の版を読む。
    /// 1行は「zgk_from 以上 zgk_below 未満」（zgk_below が NULL なら上限なし）の金額に対する
    /// 甲欄（扶養親族等の数 0～7人）と乙欄の税額で、率（%）があれば zgk_from を超える金額にその率を掛けた額を加える
    /// （88,000円未満の乙欄、740,000円以上の行）。
    /// </summary>
    public class ZeigakuTable
    {
        // 扶養親族等の数が7人を超えるとき、1人ごとに7人の税額から控除する額
        const long HUYOU_KOUJYO_OVER7 = 1610;

        DataRowCollection rows;

        // 税額表表示用（読み込んだ版の行）
        public DataRowCollection Rows
        {
            get { return rows; }
        }

        public void Load(string dbPath, int year, int month)
        {
            DB db = null;
            try
            {
                db = new DB(dbPath);
                // The year and month are padded to four and two digits with a slash, so a text
                // comparison with zvr_start and zvr_end follows calendar order when those columns
                // use the same form. Failing a match, the newest version is used.
                string key = string.Format("{0:0000}/{1:00}", year, month);
                DataRow version = db.GetRow("select * from tb_zeigakuversion where zvr_start <= ? and zvr_end >= ? order by zvr_version desc limit 1", key, key);
                if (version == null)
                {
                    version = db.GetRow("select * from tb_zeigakuversion order by zvr_version desc limit 1");
                }
                if (version == null)
                {
                    throw new Exception("源泉徴収税額表が見つかりません。");
                }
                rows = db.GetAll("select * from tb_zeigaku where zgk_version=? order by zgk_from", version["zvr_version"]);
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
        /// A negative amount counts as 0, and counts above 7 use the 7 column. For example, 745,000
        /// in a row from 740,000 with tax 100,000 and rate 20 gives 100,000 + 1,000 = 101,000, and
        /// a count of 9 subtracts 2 × 1,610 to give 97,780. If the matching band has a null cell,
        /// or no band matches, it throws.
        /// </summary>
        public long GetZeigaku(long koujyogoKyuyo, bool kouran, int huyouCount)
        {
            koujyogoKyuyo = Math.Max(0, koujyogoKyuyo);
            string column = kouran ? "zgk_kou" + Math.Min(huyouCount, 7) : "zgk_otsu";
            foreach (DataRow row in rows)
            {
                long from = (long)row["zgk_from"];
                if (koujyogoKyuyo < from || (row["zgk_below"] != DBNull.Value && (long)row["zgk_below"] <= koujyogoKyuyo))
                    continue;
                if (row[column] == DBNull.Value)
                    break;

                decimal ritsu = (decimal)(double)row[kouran ? "zgk_kouritsu" : "zgk_otsuritsu"];
                long zeigaku = (long)row[column] + (long)Math.Floor((koujyogoKyuyo - from) * ritsu / 100);
                if (kouran && huyouCount > 7)
                {
                    zeigaku -= HUYOU_KOUJYO_OVER7 * (huyouCount - 7);
                }
                return Math.Max(0, zeigaku);
            }
            throw new Exception(string.Format("源泉徴収税額表に {0:#,0}円（{1}）の税額がありません。", koujyogoKyuyo, kouran ? "甲欄" : "乙欄"));
        }
    }
}
