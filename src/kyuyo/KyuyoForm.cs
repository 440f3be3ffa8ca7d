// placeholder until: Company settings, departments and pay dates
namespace kyuyo
{
	class KyuyoForm : System.Windows.Forms.Form
	{
		public int SelectedMonth;
	}
}
