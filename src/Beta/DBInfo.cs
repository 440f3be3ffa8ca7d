// placeholder until: The payroll file: create, open and carry over a company's year
namespace Beta
{
	public class DBInfo
	{
		public DBInfo(System.Data.SQLite.SQLiteConnection conn) { }
		public bool IsColumnExist(string table, string column) { return false; }
	}
}
