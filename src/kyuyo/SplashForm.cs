// placeholder until: Start: registration, file selection and the main window
namespace kyuyo
{
	class SplashForm : System.Windows.Forms.Form
	{
	}
}
