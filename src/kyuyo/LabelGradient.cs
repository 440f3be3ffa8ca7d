/*
 * A label whose background runs from GradientColorOne to GradientColorTwo in GradientMode's
 * direction, framed by a 3D border of BorderStyle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LabelGradient
{
	public class LabelGradient : Label
	{
		Color gradientColorOne = Color.White;
		Color gradientColorTwo = Color.White;
		LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
		Border3DStyle borderStyle = Border3DStyle.Flat;

		/// <summary>
		/// Each setter calls Invalidate so the label repaints with the new value straight away.
		/// </summary>
		public Color GradientColorOne
		{
			get { return gradientColorOne; }
			set { gradientColorOne = value; Invalidate(); }
		}

		public Color GradientColorTwo
		{
			get { return gradientColorTwo; }
			set { gradientColorTwo = value; Invalidate(); }
		}

		public LinearGradientMode GradientMode
		{
			get { return gradientMode; }
			set { gradientMode = value; Invalidate(); }
		}

		/// <summary>
		/// Declared with new, so this hides Label.BorderStyle with a Border3DStyle and leaves the
		/// base border untouched; the border is drawn by hand in OnPaintBackground.
		/// </summary>
		public new Border3DStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		/// <summary>
		/// Fills the whole client area with the gradient and then draws the 3D border over it; the
		/// label's text is painted on top afterwards in the normal paint pass.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle rect = ClientRectangle;
			// A brush cannot be built from a zero-width or zero-height rectangle, so a collapsed
			// label paints nothing.
			if (rect.Width <= 0 || rect.Height <= 0) return;

			// The brush is created per paint and disposed at the end of the using block.
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, gradientColorOne, gradientColorTwo, gradientMode))
			{
				e.Graphics.FillRectangle(brush, rect);
			}
			ControlPaint.DrawBorder3D(e.Graphics, rect, borderStyle);
		}
	}
}
