/*
 * The payment items of the monthly slip in tb_kyuyoshiharaikoumoku: ksk_sno 1 to 14 are taxable,
 * 15 to 18 non-taxable.
 */
using System.Data;

namespace kyuyo {
    class KyuyoShiharaiKoumoku {

        public long sno;
        public string name;

        /// <summary>
        /// Loads either the taxable or the non-taxable items, split at Consts.KYUYO_KAZEI_COUNT:
        /// true takes ksk_sno up to and including it, false takes those above it. Rows are ordered
        /// by ksk_sno, so array index follows item number, and an empty result gives an empty
        /// array.
        /// </summary>
        public static KyuyoShiharaiKoumoku[] LoadAll(bool kazei) {
            string where = kazei ? "ksk_sno<=" + Consts.KYUYO_KAZEI_COUNT : "ksk_sno>" + Consts.KYUYO_KAZEI_COUNT;
            DataRowCollection rows = App.DB.GetAll("select * from tb_kyuyoshiharaikoumoku where " + where + " order by ksk_sno");
            KyuyoShiharaiKoumoku[] list = new KyuyoShiharaiKoumoku[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                KyuyoShiharaiKoumoku data = new KyuyoShiharaiKoumoku();
                data.sno = DB.ToLong(rows[i]["ksk_sno"]);
                data.name = DB.ToString(rows[i]["ksk_name"]);
                list[i] = data;
            }
            return list;
        }

        /// <summary>
        /// Only ksk_name is written; sno picks the row and is itself never changed.
        /// </summary>
        public void Save() {
            UpdateSQLBuilder builder = new UpdateSQLBuilder("tb_kyuyoshiharaikoumoku");
            builder.Add("ksk_name", name);
            builder.SetWhere("ksk_sno=?", sno);
            App.DB.Execute(builder);
        }
    }
}
