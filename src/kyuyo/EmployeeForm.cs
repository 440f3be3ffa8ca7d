// placeholder until: Employees: register, edit, delete, dependants, import and export
namespace kyuyo
{
	class EmployeeForm : MyForm
	{
		public MainForm MainForm;
		public void Init() { }
		public void ShowDataBySno(long sno) { }
	}
}
