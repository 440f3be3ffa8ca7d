// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	class CompanyData
	{
		public System.Collections.ArrayList departments = new System.Collections.ArrayList();
		public string cmp_name = "", cmp_kananame = "", cmp_postno = "", cmp_address = "", cmp_telno = "", cmp_delegatename = "";
		public long cmp_kenkouhokenround, cmp_kouseinenkinround;
		public void LoadBySno(long sno) { }
		public string GetRoudouHokenBangouPart(int i) { return ""; }
		public bool NenmatsuIsHonnenKanpu() { return false; }
		public bool NenmatsuIsHonnenTyoushuu() { return false; }
		public bool IsDoNenmatsuKanpu(int month) { return false; }
		public bool IsDoNenmatsuTyoushuu(int month) { return false; }
		public bool IsDoNenmatsu(int month) { return false; }
	}
}
