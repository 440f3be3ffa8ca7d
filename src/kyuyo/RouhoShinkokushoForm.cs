// placeholder until: Yearly data and the management reports
namespace kyuyo
{
	class RouhoShinkokushoForm : MyForm
	{
		public void ShowWizard() { }
	}
}
