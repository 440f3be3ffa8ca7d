// placeholder until: Input controls and resources that the screens use
namespace kyuyo
{
	public class GregorianDateForm : System.Windows.Forms.Form
	{
		public void SetSelectedDate(System.DateTime dt) { }
		public System.DateTime GetSelectedDate() { return System.DateTime.MinValue; }
	}
}
