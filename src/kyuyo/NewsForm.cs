// placeholder until: Calculator, tax tables, news, version and help
namespace kyuyo
{
	class NewsForm : System.Windows.Forms.Form
	{
		public bool NewsExist;
		public void CheckForUpdate() { }
	}
}
