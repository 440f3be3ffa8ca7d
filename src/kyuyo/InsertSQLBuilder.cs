// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	class InsertSQLBuilder : ISQLBuilder
	{
		public InsertSQLBuilder(string table) { }
		public string GetSQL() { return ""; }
		public object[] GetValues() { return new object[0]; }
		public void Add(string columnName, object value) { }
		public void SetWhere(string whereSQL, params object[] values) { }
	}
}
