/*
 * Lists the attendance items in tb_kyuyokintaikoumoku through the shared App.DB connection and
 * renames one item by its key. Adding and removing items are not done here: KyuyoFile.Create fills
 * the table.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace kyuyo {
    class KyuyoKintaiKoumoku {

        public long sno;
        public string name;

        public static KyuyoKintaiKoumoku[] LoadAll() {

            long count = App.DB.Count("tb_kyuyokintaikoumoku");
            // The array is sized from a separate count query, so the count and the select must see
            // the same rows.
            KyuyoKintaiKoumoku[] list = new KyuyoKintaiKoumoku[count];

            DataRowCollection rows = App.DB.GetAll("select * from tb_kyuyokintaikoumoku");
            int i = 0;
            foreach (DataRow row in rows){
                KyuyoKintaiKoumoku data = new KyuyoKintaiKoumoku();
                data.sno = DB.ToLong(row["ktk_sno"]);
                data.name = DB.ToString(row["ktk_name"]);
                
                
                list[i] = data;
                i++;
            }
            return list;
        }

        public void Save() {
            UpdateSQLBuilder builder = new UpdateSQLBuilder("tb_kyuyokintaikoumoku");
            builder.Add("ktk_name", name);

            // Only ktk_name is written, so an sno that matches no row changes nothing.
            builder.SetWhere("ktk_sno=?", sno);
            App.DB.Execute(builder);
        }
    }
}
