/*
 * Evaluates arithmetic typed by the user and keeps a numbered history of results in listView1. On
 * Enter, Calc sends the text through ProcessString, which swaps each #n for the n-th stored result
 * and rewrites function names to System.Math calls. DoCalc then checks the characters, compiles
 * the text into a throwaway class and invokes it. Each success adds a row whose number column is
 * what #n refers to. Closing the form only hides it, so the history lasts as long as the form
 * instance.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Reflection;

namespace kyuyo
{
    public partial class CalcForm : Form
    {
        /// <summary>
        /// Window that Escape returns focus to; it is skipped when null or already disposed.
        /// </summary>
        public MainForm MainForm = null;

        /// <summary>
        /// Sub-item indexes of a history row: expression text, result text, and the 1-based number
        /// used by #n.
        /// </summary>
        const int COLUMN_EXPRESSION = 0;
        const int COLUMN_RESULT = 1;
        const int COLUMN_NUMBER = 2;

        public CalcForm()
        {
            InitializeComponent();
        }

        public void SetFocusToTextBox()
        {
            txtExpression.Select();
        }
        private void CalcForm_Load(object sender, EventArgs e)
        {
            // OnKeyEnterDown is an event of KyuyoTextbox. It is attached on Load rather than in
            // the designer code, so Enter in the box reaches txtExpression_KeyDown.
            txtExpression.OnKeyEnterDown += txtExpression_KeyDown;
            toolTip1.SetToolTip(txtExpression, "ここに数式を入力してエンターキーを押します。\r\n\r\n使える演算子： + - * %\r\n#1, #2, #3 ...で以前の結果を参照できます。\r\n\r\n例１： (64000+2000)*8.2\r\n例２： #1 - 400");
        }

        void txtExpression_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marks Enter as handled before evaluating, so the text box does nothing more with
                // the key.
                e.Handled = true;
                Calc();
            }
        }

        private void CalcForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MainForm != null && !MainForm.IsDisposed)
                {
                    // Escape gives focus back to MainForm and leaves this form open.
                    MainForm.Select();
                }
                // プレビュー中にWARNING音を鳴らさない
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Up && txtExpression.Focused)
            {
                // Up recalls the expression of the newest row and puts the caret at its end. With
                // an empty history the text is left as it is.
                if (listView1.Items.Count > 0)
                {
                    txtExpression.Text = listView1.Items[listView1.Items.Count - 1].SubItems[0].Text;
                    txtExpression.Select(txtExpression.Text.Length, 0);
                }
                // プレビュー中にWARNING音を鳴らさない
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.F12)
            {
                // Close goes through CalcForm_FormClosing, which cancels it and hides the form
                // instead.
                Close();
            }
        }

        private string ProcessString(string str)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '#')
                {
                    int j;
                    // Counts the digits right after '#'. For "#12+3" at i=0 the loop stops with
                    // j=2, so n is 12.
                    for (j = 0; i + j + 1 < str.Length && "0123456789".IndexOf(str[i + j + 1]) >= 0; j++) ;
                    // A bare '#' gives Substring length 0, and int.Parse then throws; Calc catches
                    // this and shows the error box.
                    int n = int.Parse(str.Substring(i + 1, j));
                    // Results are wrapped in parentheses so a negative value keeps its sign, as in
                    // "2*(-5)". A number past the history becomes "0". #0 makes the index -1,
                    // which throws and is reported by Calc.
                    if( n <= listView1.Items.Count )
                        sb.Append("(" + listView1.Items[n - 1].SubItems[1].Text + ")");
                    else
                        sb.Append("0");
                    // Skips the digits just consumed; the for loop's own i++ then moves past the
                    // last one.
                    i += j;
                }
                else
                {
                    sb.Append(str[i]);
                }
            }

            string sExpression = sb.ToString();

            // ここにC#で用意されていない関数を登録する
            sExpression = sExpression.Replace("abs", "System.Math.Abs");
            // Each Replace is ordinal and case-sensitive, so uppercase inserted text such as "Cos"
            // or "Max" is not matched again by later lowercase patterns.
            sExpression = sExpression.Replace("cos", "System.Math.Cos");
            sExpression = sExpression.Replace("log", "System.Math.Log");
            sExpression = sExpression.Replace("min", "System.Math.Min");
            sExpression = sExpression.Replace("max", "System.Math.Max");
            sExpression = sExpression.Replace("pow", "System.Math.Pow");
            sExpression = sExpression.Replace("sin", "System.Math.Sin");
            sExpression = sExpression.Replace("sqrt", "System.Math.Sqrt");
            sExpression = sExpression.Replace("tan", "System.Math.Tan");

            return sExpression;
        }
        void Calc()
        {
            try
            {
                // Errors from any stage, whether parsing #n, the character check, compiling or
                // invoking, end in the single catch below.
                string sExpression = ProcessString(txtExpression.Text);
                double ret = DoCalc(sExpression);
                // Division by zero on doubles gives Infinity or NaN instead of an exception, so
                // those results are turned into an exception to reach the same error message.
                if (double.IsNaN(ret) || double.IsInfinity(ret))
                    throw new DivideByZeroException();

                ListViewItem lvi = new ListViewItem();
                lvi.Text = txtExpression.Text;
                // The result text in sub-item 1 is what ProcessString later substitutes for #n.
                lvi.SubItems.Add(ret.ToString());
                lvi.SubItems[0].Tag = ret;
                // The row number is the count before the add plus one, so it equals this row's
                // 1-based position.
                lvi.SubItems.Add((listView1.Items.Count + 1).ToString());

                listView1.Items.Add(lvi);
                txtExpression.Clear();

                // Asks the list to scroll down by 9999 pixels so the newest row comes into view.
                SendMessage(listView1.Handle, LVM_SCROLL, new System.IntPtr(0), new System.IntPtr(9999));
            }
            catch (Exception )
            {
                MessageBox.Show("無効な数式であるか、または0による除算が発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // 数値・演算子・括弧と登録済みの関数以外を含む数式はコンパイルしない
        static bool IsSafeExpression(string exp)
        {
            string s = exp;
            // Removes the allowed System.Math names first, so their letters are not checked by the
            // character loop.
            foreach (string f in new string[] { "System.Math.Abs", "System.Math.Cos", "System.Math.Log", "System.Math.Min", "System.Math.Max", "System.Math.Pow", "System.Math.Sin", "System.Math.Sqrt", "System.Math.Tan" })
            {
                s = s.Replace(f, "");
            }
            foreach (char ch in s)
            {
                if (char.IsWhiteSpace(ch)) continue;
                // Letters e and E are allowed for exponents such as 1e3, and the comma separates
                // arguments of Min, Max and Pow.
                if ("0123456789.+-*/%(),eE".IndexOf(ch) < 0) return false;
            }
            return true;
        }

        double DoCalc(string exp)
        {
            // The character check runs before any compile step.
            if (!IsSafeExpression(exp))
                throw new ArgumentException("exp");

            // 数値はすべてdoubleのリテラルにする（整数どうしの 10/4 も 2.5 になる）
            string str = @"
using System;
public class MainClass
{
    public static double EVal()
    {
        return (" + System.Text.RegularExpressions.Regex.Replace(exp, @"\d*\.?\d+([eE][+-]?\d+)?", "$0d") + @");
    }
}";

            // The source above adds 'd' to every numeric literal. "(64000+2000)*8.2" becomes
            // "(64000d+2000d)*8.2d", and "10/4" becomes "10d/4d", which gives 2.5 instead of
            // integer division.
            CodeDomProvider cdp = new CSharpCodeProvider();

            CompilerParameters cp = new CompilerParameters();

            CompilerResults crs = cdp.CompileAssemblyFromSource(cp, str);
            cdp.Dispose();

            // Reading CompiledAssembly when compilation failed throws, which sends a syntax error
            // to Calc's catch.
            Assembly asm = crs.CompiledAssembly;
            Type t = asm.GetType("MainClass");

            // EVal is static, so no target object is passed. The boxed double is unboxed directly.
            double ret = (double)t.InvokeMember("EVal", BindingFlags.InvokeMethod, null, null, null);
            return ret;
        }

        void InsertSelectedResult()
        {
            if (listView1.SelectedItems.Count == 0) return;

            // Appends a #n reference for the selected row. It uses the number column, not the
            // result text, so ProcessString resolves it at the next evaluation.
            txtExpression.Text += "#" + listView1.SelectedItems[0].SubItems[2].Text;
            txtExpression.Focus();
            txtExpression.Select(txtExpression.Text.Length, 0);
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            InsertSelectedResult();
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                InsertSelectedResult();
            }
        }

        private void txtExpression_Enter(object sender, EventArgs e)
        {
            // Puts the caret at the start with nothing selected each time the box gains focus.
            txtExpression.Select(0, 0);
        }

        private void CalcForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding the form keeps the same instance and its history for
            // the next time it is shown.
            e.Cancel = true;
            Hide();
        }

        private void 数式をコピーEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyColumn(COLUMN_EXPRESSION);
        }

        private void 結果をコピーRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyColumn(COLUMN_RESULT);
        }

        void CopyColumn(int i)
        {
            if (listView1.SelectedItems.Count == 0) return;
            // The second argument keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(listView1.SelectedItems[0].SubItems[i].Text, true);
        }
    }
}
