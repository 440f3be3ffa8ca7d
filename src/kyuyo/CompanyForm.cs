// placeholder until: Company settings, departments and pay dates
namespace kyuyo
{
	class CompanyForm : MyForm
	{
	}
}
