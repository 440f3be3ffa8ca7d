// placeholder until: Employees: register, edit, delete, dependants, import and export
namespace kyuyo
{
	class ImportEmployeeForm : System.Windows.Forms.Form
	{
	}
}
