// placeholder until: Bonuses: choose the bonus, enter its slips, print
namespace kyuyo
{
	class ShouyoKaisuuForm : System.Windows.Forms.Form
	{
		public int InitialKaisuu;
		public int GetSelectedIndex() { return 0; }
		public void DisableTaishougetu() { }
	}
}
