/*
 * Declares an interface that assembles SQL text and its parameter values from columns and a where
 * clause.
 */
using System.Data.SqlClient;

namespace kyuyo {
    public interface ISQLBuilder {
        string GetSQL();
        object[] GetValues();
        void Add(string columnName, object value);
        void SetWhere(string whereSQL, params object[] values);
    }
}
