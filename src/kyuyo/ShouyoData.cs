// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	class ShouyoData
	{
		public long sml_sno;
		public bool sml_registered;
		public System.DateTime sml_sikyuubi;
		public System.DateTime Sikyuubi { get { return sml_sikyuubi; } }
		public string[] sml_sikyuuname = new string[18];
		public string[] sml_koujyoname = new string[9];
		public static ShouyoData[] LoadAllKaisuu() { return new ShouyoData[0]; }
	}
}
