// placeholder until: Start: registration, file selection and the main window
namespace kyuyo
{
	class FileManageForm : System.Windows.Forms.Form
	{
		public string SelectedFilePath;
	}
}
