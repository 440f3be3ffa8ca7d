// placeholder until: Input controls and resources that the screens use
namespace LabelGradient
{
	public class LabelGradient : System.Windows.Forms.Label
	{
		public System.Drawing.Color GradientColorOne { get; set; }
		public System.Drawing.Color GradientColorTwo { get; set; }
		public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
		public new System.Windows.Forms.Border3DStyle BorderStyle { get; set; }
	}
}
