// placeholder until: Bonuses: choose the bonus, enter its slips, print
namespace kyuyo
{
	class ShouyoMeisaiForm : MyForm
	{
		public MainForm MainForm;
		public void Init() { }
		public void ShowDataBySno(long sno) { }
		public int Kaisuu;
		public void PreviewMeisai() { }
		public void PreviewShouyoIchiran() { }
		public void ReloadTree() { }
	}
}
