/*
 * Filters keystrokes typed into the grid's text editing control, so that columns marked
 * IntegerOnly accept only a fixed set of characters.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
    partial class KyuyoDataGridView
    {
        private void TextEditCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewTextBoxEditingControl tbec = (DataGridViewTextBoxEditingControl)sender;

            // 整数列？
            if (ColumnTypes[tbec.EditingControlDataGridView.CurrentCellAddress.X] == KyuyoDataGridViewColumnType.IntegerOnly)
            {
                const string addableChars = "-OoMmSsHh\x08/*";

                // Digits, backspace (8), the characters listed above and the Ctrl+C (3) and Ctrl+V
                // (22) control codes pass through; any other key is marked handled, so the text
                // box never receives it.
                if (('0' <= e.KeyChar && e.KeyChar <= '9')
                    || e.KeyChar == 8 || addableChars.IndexOf(e.KeyChar) >= 0
                    || e.KeyChar == 3 // Copy
                    || e.KeyChar == 22 // Paste
                    )

                {
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
    }
}
