// placeholder until: Calculator, tax tables, news, version and help
namespace kyuyo
{
	class ZeigakuhyouForm : System.Windows.Forms.Form
	{
	}
}
