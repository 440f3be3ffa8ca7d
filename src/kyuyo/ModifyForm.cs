// placeholder until: Yearly data and the management reports
namespace kyuyo
{
	class ModifyForm : MyForm
	{
		public MainForm MainForm;
		public void Init() { }
		public void ShowDataBySno(long sno) { }
		public void ReloadTree() { }
		public void PrintNenkanData() { }
	}
}
