// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	class CustomItem
	{
		public object obj;
		public CustomItem(string text, object obj) { }
	}
}
