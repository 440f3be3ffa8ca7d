// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	class KyuyoKoujyoKoumoku
	{
		public string name;
		public static KyuyoKoujyoKoumoku[] LoadAll() { return new KyuyoKoujyoKoumoku[0]; }
	}
}
