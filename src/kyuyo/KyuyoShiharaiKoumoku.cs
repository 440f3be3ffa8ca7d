// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	class KyuyoShiharaiKoumoku
	{
		public string name;
		public static KyuyoShiharaiKoumoku[] LoadAll(bool kazei) { return new KyuyoShiharaiKoumoku[0]; }
	}
}
