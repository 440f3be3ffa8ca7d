/*
 * Reads the structure of an open SQLite database.
 */
using System.Data;
using System.Data.SQLite;

namespace Beta {
    public class DBInfo {
        SQLiteConnection conn;

        public DBInfo(SQLiteConnection conn) {
            this.conn = conn;
        }

        /// <summary>
        /// テーブルに指定の列があるかどうか。
        /// </summary>
        public bool IsColumnExist(string table, string column) {
            // Only the table restriction is set, so the schema holds every column of that table
            // and the loop checks each name.
            DataTable columns = conn.GetSchema("Columns", new string[] { null, null, table, null });
            foreach (DataRow row in columns.Rows) {
                // Case is ignored, so "Name" matches a column named "NAME".
                if (string.Compare(row["COLUMN_NAME"].ToString(), column, true) == 0) {
                    return true;
                }
            }
            return false;
        }
    }
}
