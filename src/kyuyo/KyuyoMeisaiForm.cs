// placeholder until: Monthly salary: pay slips, their calculation and the month's prints
namespace kyuyo
{
	class KyuyoMeisaiForm : MyForm
	{
		public MainForm MainForm;
		public void Init() { }
		public void ShowDataBySno(long sno) { }
		public int ProcessMonth;
		public EmployeeData CurrentEmpData;
		public void PreviewIchiran() { }
		public void PreviewNouhusho(bool maitsuki) { }
		public void PreviewMeisai() { }
		public void BankTransfer() { }
		public void SetEditingStatus(bool a, bool b) { }
		public void ShowNouhushoButton() { }
		public void ReloadTree() { }
	}
}
