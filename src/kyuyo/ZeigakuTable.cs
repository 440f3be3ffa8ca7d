// placeholder until: Tax and insurance calculation: the tables and the monthly, bonus and year-end computations
namespace kyuyo
{
	public class ZeigakuTable
	{
		public void Load(string dbPath, int year, int month) { }
		public long GetZeigaku(long koujyogoKyuyo, bool kouran, int huyouCount) { return 0; }
	}
}
