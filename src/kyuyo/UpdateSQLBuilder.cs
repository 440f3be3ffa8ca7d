/*
 * Builds "update T set a=?,b=?,... where W" from the columns added in order. GetValues gives the
 * set values first and then the where values, in the order of the placeholders.
 */
using System.Collections.Generic;

namespace kyuyo {
    public class UpdateSQLBuilder : ISQLBuilder {
        string table;
        List<string> columns = new List<string>();
        List<object> values = new List<object>();
        string where = "";
        object[] whereValues = new object[0];

        public UpdateSQLBuilder(string table) {
            this.table = table;
        }

        public void Add(string columnName, object value) {
            columns.Add(columnName + "=?");
            values.Add(value);
        }

        public void SetWhere(string whereSQL, params object[] values) {
            where = whereSQL;
            whereValues = values;
        }

        public string GetSQL() {
            return "update " + table + " set " + string.Join(",", columns) + " where " + where;
        }

        public object[] GetValues() {
            List<object> all = new List<object>(values);
            all.AddRange(whereValues);
            return all.ToArray();
        }
    }
}
