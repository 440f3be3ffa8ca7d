// placeholder until: Input controls and resources that the screens use
namespace kyuyo
{
	public class KyuyoTextbox : Beta.MyTextBox
	{
		public static new System.Drawing.Color ActiveColor;
		public KyuyoTextboxType Type { get; set; }
		public long MinValue { get; set; }
		public long MaxValue { get; set; }
		public bool FormatMoney { get; set; }
		public bool ShowZero { get; set; }
		public long LongValue { get; set; }
		public new System.Drawing.Color OriginalColor { get { return base.OriginalColor; } }
		public System.Windows.Forms.KeyEventHandler OnKeyEnterDown;
	}
}
