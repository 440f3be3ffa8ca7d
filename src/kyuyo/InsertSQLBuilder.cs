/*
 * Builds "insert into T (a,b,...) values (?,?,...)" from the columns added in order, with the
 * values in the same order. SetWhere is accepted and ignored, since an insert has no where clause.
 */
using System.Collections.Generic;

namespace kyuyo {
    public class InsertSQLBuilder : ISQLBuilder {
        string table;
        List<string> columns = new List<string>();
        List<object> values = new List<object>();

        public InsertSQLBuilder(string table) {
            this.table = table;
        }

        public void Add(string columnName, object value) {
            columns.Add(columnName);
            values.Add(value);
        }

        public void SetWhere(string whereSQL, params object[] values) {
        }

        public string GetSQL() {
            string[] marks = new string[columns.Count];
            for (int i = 0; i < marks.Length; i++) {
                marks[i] = "?";
            }
            return "insert into " + table + " (" + string.Join(",", columns) + ") values (" + string.Join(",", marks) + ")";
        }

        public object[] GetValues() {
            return values.ToArray();
        }
    }
}
