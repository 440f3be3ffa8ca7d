/*
 * Three MyTextBox variants for numbers and kana readings. IntegerTextBox keeps a long clamped to
 * MinValue..MaxValue and shows it with thousands separators. Setting Text or validating re-parses
 * with ParseLongEx, which also accepts unit letters for oku, man, sen and hyaku. FloatTextBox
 * rounds its value through FormatString and ignores Text assignments. ImeTextBox appends the
 * reading of each committed IME composition to InputedKana and empties it when the box gains
 * focus.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Beta {
    /// <summary>
    /// 整数のみ取り扱う専用のテキストボックスで、Valueプロパティは整数型の値を返します。
    /// </summary>
    public class IntegerTextBox : MyTextBox {
        private bool _ShowZero;

        /// <summary>
        /// The range of 0 to 999999999 matches the nine-character MaxLength. Setting LongValue to
        /// MinValue makes the initial text "0".
        /// </summary>
        public IntegerTextBox() {
            MinValue = 0;
            MaxValue = 999999999;
            this.MaxLength = 9;
            this.TextAlign = HorizontalAlignment.Right;
            base.SelectAllOnEnter = true;
            this.ImeMode = ImeMode.Disable;
            LongValue = MinValue;
        }

        private long _LongValue;
        [DescriptionAttribute("Textをパースして整数に変換した値"), DefaultValue(0L)]
        public long LongValue {
            get { return _LongValue; }
            // Clamps before storing. For example, 1234567890 becomes 999999999 and shows as
            // "999,999,999", and -5 becomes 0.
            set {
                if (value > MaxValue)
                    value = MaxValue;
                else if (value < MinValue)
                    value = MinValue;

                _LongValue = value;
                    // The format #,0 prints 1234 as "1,234" and zero as "0".
                    base.Text = string.Format("{0:#,0}", value);
            }
        }

        public long MinValue;
        public long MaxValue;

        [DefaultValue(true), Description("falseならLongValueが0のときテキストボックスを空にします。")]
        public bool ShowZero {
            get { return _ShowZero; }
            set { _ShowZero = value; }
        }

        /// <summary>
        /// 現在の入力Textの金額を返します。
        /// ただし、Textプロパティで、LongValue以外のものをセットできます。
        /// １００ / などの入力も可能になります。
        /// </summary>
        public override string Text {
            get {
                return base.Text;
            }
            set {
                // Assignment goes through the parser, so setting "3m" stores 30000 and shows
                // "30,000". Null stores 0.
                if (value == null)
                    LongValue = 0;
                else
                    LongValue = ParseLongEx(value);
            }
        }

    
        /// <summary>
        /// Static, so one switch covers every IntegerTextBox in the process. When false, unit
        /// letters are blocked at typing.
        /// </summary>
        public static bool AllowUnitChars = false;

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            // Numpad divide inserts four zeros and multiply inserts three, replacing the
            // selection. OnKeyPress then blocks the '/' and '*' characters themselves, so only the
            // zeros remain.
            if (e.KeyCode == Keys.Divide)
                this.SelectedText = "0000";
            else if (e.KeyCode == Keys.Multiply)
                this.SelectedText = "000";

            // The inserted zeros can push the text past MaxLength, which is why it is cut back
            // here.
            if (Text.Length > this.MaxLength)
                base.Text = Text.Substring(0, this.MaxLength);

        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            string unitChar;
            if (AllowUnitChars) {
                unitChar = "OoMmSsHh";
            }
            else {
                unitChar = "";
            }

            // Lets through digits, '-', the unit letters when enabled, and control characters such
            // as Backspace; all other characters are swallowed.
            if (!((e.KeyChar >= '0') && (e.KeyChar <= '9')) &&
                (e.KeyChar != '-') &&
                (unitChar.IndexOf(e.KeyChar) < 0)) {
                if (!char.IsControl(e.KeyChar))
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidated(EventArgs e) {
            // Validation turns typed text such as "1m5h" into 10000 + 500 = 10500, clamped and
            // shown in comma form, before the Validated handlers run.
            LongValue = ParseLongEx(this.Text);
            if (LongValue == 0) {
                // base.Text, as Clear would go through the parsing setter and show "0" again.
                base.Text = "";
            }

            base.OnValidated(e);
        }

        protected override void PreEnterFormat() {
            // Strips the commas so editing starts from plain digits: "12,345" becomes "12345".
            // base.Text is used to bypass the parsing setter.
            base.Text = (this.Text.Replace(",", ""));
        }

        /// <summary>
        /// [お	]は　oで"億"に変換
        /// [まん]は　mか/で"万"に変換
        /// [しせ]は　sか*で"千"に変換
        /// [百は]は　hで"百"に変換
        /// ","は無視
        /// それ以外でInt64型にパースできないものを含んでいたら0
        /// "1お2まん3しせ4はからできなかたら0"は
        /// 100,000,000 + 20,000 + 3000 + 400 + 0
        /// であるから　100,023,400
        /// </summary>
        public static long ParseLongEx(string s) {
            long ret = 0;
            long segment = 0;
            StringBuilder sb = new StringBuilder();

            // Lower-casing makes "3M" parse the same as "3m".
            s = s.ToLower();

            foreach (char c in s) {
                // Each unit character multiplies the digits gathered since the previous unit and
                // adds the result. For "2m3s": 2 × 10000 + 3 × 1000 = 23000. A segment that fails
                // long.TryParse counts as 0, so "xm5" gives 5. A '-' stays inside its segment, so
                // "1m-5" gives 10000 − 5 = 9995.
                if (c == 'o') {
                    segment = 0;
                    long.TryParse(sb.ToString(), out segment);
                    segment *= 100000000;
                    ret += segment;
                    sb = new StringBuilder();
                }
                else if (c == 'm' || c == '/') {
                    segment = 0;
                    long.TryParse(sb.ToString(), out segment);
                    segment *= 10000;
                    ret += segment;
                    sb = new StringBuilder();
                }
                else if (c == 's' || c == '*') {
                    segment = 0;
                    long.TryParse(sb.ToString(), out segment);
                    segment *= 1000;
                    ret += segment;
                    sb = new StringBuilder();
                }
                else if (c == 'h') {
                    segment = 0;
                    long.TryParse(sb.ToString(), out segment);
                    segment *= 100;
                    ret += segment;
                    sb = new StringBuilder();
                }
                else if (c == ',') { }
                else {
                    sb.Append(c);
                }
            }

            // Digits after the last unit are added as they are, so "1m50" gives 10050.
            if (sb.ToString() != "") {
                if (long.TryParse(sb.ToString(), out segment))
                    ret += segment;
            }

            return ret;
        }

    }

    /// <summary>
    /// FloatValue として float型の数値（小数も扱える）を返す 数値専用のテキストボックスです。
    /// </summary>
    public class FloatTextBox : MyTextBox {
        private float _FloatValue;

        /// <summary>
        /// 数値専用のテキストボックスを提供します。
        /// 金額専用テキストボックスとの違いは、小数点以下２桁まで入力可能とした点です。
        /// </summary>
        public FloatTextBox() {
            base.SelectAllOnEnter = true;
            FloatValue = 0;
            this.ImeMode = ImeMode.Disable;
            this.TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// The value is formatted and then parsed back, so the stored float always equals what is
        /// shown: 1.236 becomes "1.24" and 1.24. FormatString must produce text that float.Parse
        /// accepts, or this setter throws.
        /// </summary>
        [DefaultValue(0)]
        public float FloatValue {
            get { return _FloatValue; }
            set {
                _FloatValue = value;
                base.Text = string.Format(this.FormatString, this.FloatValue);
                _FloatValue = float.Parse(base.Text);
            }
        }

        /// <summary>
        /// 現在の入力Textを返します。
        /// Textプロパティへの設定は無視されます。
        /// </summary>
        public override string Text {
            get {
                return base.Text;
            }
            // Assignments are ignored, so code must use FloatValue or ParseAndSet to change the
            // number.
            set {
            }
        }

        /// <summary>
        /// The default of two decimals shows 3 as "3.00".
        /// </summary>
        public string FormatString = "{0:0.00}";

        protected override void OnKeyPress(KeyPressEventArgs e) {
            // Allows digits, '-', '.' and control keys. Several dots can still be typed; Format
            // then fails to parse "1.2.3" and sets 0.
            if (!((e.KeyChar >= '0') && (e.KeyChar <= '9')) &&
                (e.KeyChar != '-') && (e.KeyChar != '.')) {
                if (!char.IsControl(e.KeyChar))
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidated(EventArgs e) {
            Format();
            base.OnValidated(e);
        }

        /// <summary>
        /// Blank or unparseable text becomes 0, and any number is re-rounded through FloatValue.
        /// </summary>
        protected void Format() {
            if (Text.Trim() == "") {
                FloatValue = 0;
            }
            else {
                float f;
                if (float.TryParse(Text, out f)) {
                    FloatValue = f;
                }
                else {
                    FloatValue = 0;
                }
            }
        }

        /// <summary>
        /// 文字列を取込んで、数字だった場合は格納、そうでない場合はfalseを返す。
        /// </summary>
        public bool ParseAndSet(string s) {
            // A non-numeric string returns false and leaves the value unchanged. A blank string
            // sets 0 and returns true. The string must not be null, since Trim is called on it.
            float f;
            if (s.Trim() == "") {
                f = 0;
            }
            else {
                if (!float.TryParse(s, out f)) {
                    return false;
                }
            }

            FloatValue = f;
            return true;
        }
    }

    /// <summary>
    /// IMEが有効な場合でも、ひらがな入力からそのひらがな列を取得可能なテキストボックスです。
    /// InputedKanaプロパティにひらがな変換されたが未確定の文字列が入ります。
    /// </summary>
    public class ImeTextBox : MyTextBox {
        /// <summary>
        /// Windows message sent when the IME composition changes. GCS_RESULTSTR in lParam marks a
        /// committed result, and GCS_RESULTREADSTR asks for that result's reading.
        /// </summary>
        private const int WM_IME_COMPOSITION = 0x010F;

        private const int GCS_RESULTSTR = 2048;
        private const int GCS_RESULTREADSTR = 512;
        private const int GCS_COMPSTR = 8;
        private const int GCS_COMPREADSTR = 1;


        [DllImport("Imm32.dll")]
        private static extern int ImmGetContext(IntPtr hWnd);

        [DllImport("Imm32.dll")]
        private static extern int ImmGetCompositionString(int hIMC, int dwIndex, System.Text.StringBuilder lpBuf, int dwBufLen);

        [DllImport("Imm32.dll")]
        private static extern bool ImmReleaseContext(IntPtr hWnd, int hIMC);

        /// <summary>
        /// Readings build up across several commits until the box is entered again.
        /// </summary>
        public string InputedKana;

        public ImeTextBox() {
            InputedKana = "";
        }

        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            InputedKana = "";
        }

        protected override void WndProc(ref Message m) {
            if (m.Msg == WM_IME_COMPOSITION) {
                // Acts only on messages that carry a committed result, so text still being
                // composed is never added.
                if (((int)m.LParam & GCS_RESULTSTR) > 0) {
                    //現在の入力コンテキストを取得する。
                    int hIMC = ImmGetContext(this.Handle);

                    // 入力された文字数を取得する。(文字列未取得)
                    int dwSize = ImmGetCompositionString(hIMC, GCS_RESULTREADSTR, null, 0);

                    // 指定した入力コンテキストから 入力された文字列を取得する。
                    System.Text.StringBuilder sb = new StringBuilder(dwSize);
                    // The first call, with a null buffer, returns the reading's size in bytes;
                    // this second call fills the buffer. The import has no CharSet, so the ANSI
                    // form is used and the size counts bytes, not characters.
                    ImmGetCompositionString(hIMC, GCS_RESULTREADSTR, sb, sb.Capacity);

                    //入力コンテキストを解放する。
                    ImmReleaseContext(this.Handle, hIMC);
                    //取得したバイト数分だけを取り出します。
                    byte[] ba = System.Text.Encoding.Default.GetBytes(sb.ToString());
                    // Re-encodes the buffer with the default ANSI code page and keeps exactly
                    // dwSize bytes, so only the reported reading is appended.
                    byte[] ba2 = new byte[dwSize];
                    System.Array.Copy(ba, 0, ba2, 0, dwSize);
                    string input = System.Text.Encoding.Default.GetString(ba2);
                    InputedKana += input;

                }
            }
            // 後処理を行う。
            base.WndProc(ref m);
        }
    }

}
