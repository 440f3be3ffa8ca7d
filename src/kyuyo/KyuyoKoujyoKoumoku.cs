/*
 * The nine deduction items of the monthly slip in tb_kyuyokoujyokoumoku.
 */
using System.Data;

namespace kyuyo {
    /// <summary>
    /// One deduction item: a row key and its display name.
    /// </summary>
    class KyuyoKoujyoKoumoku {

        public long sno;
        public string name;

        /// <summary>
        /// Returns the items in kkk_sno order, with one entry per row; an empty table gives an
        /// empty array.
        /// </summary>
        public static KyuyoKoujyoKoumoku[] LoadAll() {
            DataRowCollection rows = App.DB.GetAll("select * from tb_kyuyokoujyokoumoku order by kkk_sno");
            KyuyoKoujyoKoumoku[] list = new KyuyoKoujyoKoumoku[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                KyuyoKoujyoKoumoku data = new KyuyoKoujyoKoumoku();
                data.sno = DB.ToLong(rows[i]["kkk_sno"]);
                data.name = DB.ToString(rows[i]["kkk_name"]);
                list[i] = data;
            }
            return list;
        }

        /// <summary>
        /// Updates only the name of the row whose kkk_sno equals sno; it never inserts a row.
        /// </summary>
        public void Save() {
            UpdateSQLBuilder builder = new UpdateSQLBuilder("tb_kyuyokoujyokoumoku");
            builder.Add("kkk_name", name);
            builder.SetWhere("kkk_sno=?", sno);
            App.DB.Execute(builder);
        }
    }
}
