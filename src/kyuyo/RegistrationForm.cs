// placeholder until: Start: registration, file selection and the main window
namespace kyuyo
{
	class RegistrationForm : System.Windows.Forms.Form
	{
		public bool IsRegistered;
	}
}
