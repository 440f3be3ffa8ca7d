// placeholder until: Start: registration, file selection and the main window
namespace kyuyo
{
	class AboutBox : System.Windows.Forms.Form
	{
		public string AssemblyTitle { get { return ""; } }
	}
}
