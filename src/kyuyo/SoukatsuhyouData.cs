// placeholder until: The payroll file: create, open and carry over a company's year
namespace kyuyo
{
	class SoukatsuhyouData
	{
		public string skt_todokedesaki, skt_kyuyoshiharaikana, skt_kyuyoshiharainame, skt_shozaichikana, skt_shozaichi, skt_postno, skt_daihyousyaname, skt_renrakusyaname, skt_tokubetsucyousyukinyukikanname, skt_tokubetsucyousyukinyukikanshozaichi, skt_kaikeijimusyoname, skt_jigyousyumoku, skt_syokatsuzeimusyoname, skt_kyuyoshiharaihouhouday, skt_tokubetsucyousyugimusyashiteino;
		public long skt_todokesakisuu, skt_jyukyusyanin, skt_zaisekitokubetsunin, skt_zaisekifutsunin, skt_zaisekiotsunin, skt_taisyokunin, skt_goukeinin;
		public static SoukatsuhyouData[] LoadAll() { return new SoukatsuhyouData[0]; }
	}
}
