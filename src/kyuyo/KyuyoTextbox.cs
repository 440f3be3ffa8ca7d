/*
 * The text box of the input screens. With Type Integer it takes only digits and '-' from the
 * keyboard. LongValue parses the text with IntegerTextBox.ParseLongEx and is kept within MinValue
 * and MaxValue; setting it shows the value, with thousands separators when FormatMoney is set and
 * blank for 0 when ShowZero is off. When OnKeyEnterDown is set, the Enter key goes to it instead
 * of the form's default button.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace kyuyo
{
	public class KyuyoTextbox : Beta.MyTextBox
	{
		public KyuyoTextbox()
		{
			MinValue = long.MinValue;
			MaxValue = long.MaxValue;
			ShowZero = true;
		}

		public KyuyoTextboxType Type { get; set; }
		public long MinValue { get; set; }
		public long MaxValue { get; set; }

		/// <summary>
		/// trueならLongValueを3桁区切りで表示します。
		/// </summary>
		public bool FormatMoney { get; set; }

		[DefaultValue(true), Description("falseならLongValueが0のときテキストボックスを空にします。")]
		public bool ShowZero { get; set; }

		/// <summary>
		/// Enterキーが押されたときに呼ばれます。
		/// </summary>
		public KeyEventHandler OnKeyEnterDown;

		public new System.Drawing.Color OriginalColor { get { return base.OriginalColor; } }

		/// <summary>
		/// Textを整数にした値。範囲外の値はMinValueかMaxValueになります。
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public long LongValue
		{
			get { return Clamp(Beta.IntegerTextBox.ParseLongEx(Text)); }
			set
			{
				value = Clamp(value);
				if (value == 0 && !ShowZero)
					Text = "";
				else
					Text = FormatMoney ? string.Format("{0:#,0}", value) : value.ToString();
			}
		}

		long Clamp(long value)
		{
			if (value > MaxValue) return MaxValue;
			if (value < MinValue) return MinValue;
			return value;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// 整数のみなら、数字・'-'・BackSpaceなどの制御文字のほかは捨てる
			if (Type == KyuyoTextboxType.Integer
				&& (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && !char.IsControl(e.KeyChar))
				e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Return && OnKeyEnterDown != null)
			{
				OnKeyEnterDown(this, new KeyEventArgs(keyData));
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
