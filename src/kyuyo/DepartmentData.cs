/*
 * One department, a row of tb_department. dep_sno 0 is the company itself (parent -1); every other
 * department hangs below it or below another department.
 */
namespace kyuyo
{
	public class DepartmentData
	{
		public long dep_sno;
		public string dep_name;
		public long dep_parentsno;

		public DepartmentData(long sno, string name, long parentsno)
		{
			dep_sno = sno;
			dep_name = name;
			dep_parentsno = parentsno;
		}

		public void Insert()
		{
			InsertSQLBuilder builder = new InsertSQLBuilder("tb_department");
			builder.Add("dep_name", dep_name);
			builder.Add("dep_parentsno", dep_parentsno);
			App.DB.Execute(builder);
			dep_sno = App.DB.LastInsertID();
		}

		public void Save()
		{
			UpdateSQLBuilder builder = new UpdateSQLBuilder("tb_department");
			builder.Add("dep_name", dep_name);
			builder.Add("dep_parentsno", dep_parentsno);
			builder.SetWhere("dep_sno=?", dep_sno);
			App.DB.Execute(builder);
		}
	}
}
