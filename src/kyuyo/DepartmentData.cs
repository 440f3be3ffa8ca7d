// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	public class DepartmentData
	{
		public long dep_sno;
		public string dep_name;
		public long dep_parentsno;
		public DepartmentData(long sno, string name, long parentsno) { }
		public void Insert() { }
		public void Save() { }
	}
}
