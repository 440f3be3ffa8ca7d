// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	static class AppConfig
	{
		public static bool gDevelopMode;
	}
}
