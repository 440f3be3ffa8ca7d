/*
 * Extends DataGridView with per-column input rules and Enter-key navigation. ColumnTypes, indexed
 * by column, drives several hooks: integer columns switch the IME off, show values with thousands
 * separators, parse edited text through Beta.IntegerTextBox.ParseLongEx, and reject stored text
 * that is neither empty nor a whole number. The first editing control shown gets the key handlers,
 * and PrevColumnLastRow and NextColumnFirstRow steer where Enter moves the current cell.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
    public partial class KyuyoDataGridView : DataGridView
    {
        /// <summary>
        /// Set once the first editing control has had the KeyPress and PreviewKeyDown handlers
        /// added, so OnEditingControlShowing adds them only that one time.
        /// </summary>
        private bool bTbecInitialized;

        /// <summary>
        /// Looked up by column index in the key, cell and validation hooks; only ten entries exist,
        /// so a column index of 10 or more throws IndexOutOfRangeException there.
        /// </summary>
        public KyuyoDataGridViewColumnType[] ColumnTypes = new KyuyoDataGridViewColumnType[10];

        /// <summary>
        /// Row treated like the last row when Enter is pressed; -1 matches no row, so by default
        /// only the real last row counts.
        /// </summary>
        public int PrevColumnLastRow = -1;
        public int NextColumnFirstRow = 0;

        public bool MoveFocusOnLastCell = true;

        public KyuyoDataGridView()
        {
            this.bTbecInitialized = false;
            this.EditMode = DataGridViewEditMode.EditOnKeystroke;
            AllowUserToResizeRows = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            for (int i = 0; i < ColumnTypes.Length; i++)
            {
                ColumnTypes[i] = KyuyoDataGridViewColumnType.Any;
            }
        }
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            // The cast assumes the editing control is a text box editing control; any other column
            // type would throw InvalidCastException here.
            DataGridViewTextBoxEditingControl tbec = (DataGridViewTextBoxEditingControl)e.Control;
            if (!this.bTbecInitialized)
            {
                tbec.KeyPress += new KeyPressEventHandler(this.TextEditCtrl_KeyPress);
                tbec.PreviewKeyDown += new PreviewKeyDownEventHandler(this.tbec_PreviewKeyDown);
                this.bTbecInitialized = true;
            }
        }
        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellEnter(e);

            if (ColumnTypes[e.ColumnIndex] == KyuyoDataGridViewColumnType.IntegerOnly)
            {
                this.ImeMode = ImeMode.Disable;
            }
            else
            {
                this.ImeMode = ImeMode.NoControl;
            }

            // The entered cell takes the configured active colour, and OnCellLeave gives it the
            // grid's default back colour again.
            CurrentCell.Style.BackColor = Properties.Settings.Default.TextBoxActiveColor;
        }
        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellLeave(e);
            CurrentCell.Style.BackColor = this.DefaultCellStyle.BackColor;
        }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // For integer columns, a null or empty value shows as blank and anything else as a
            // grouped whole number: stored "1234567" shows as "1,234,567", while text that
            // TryParse rejects shows as "0" because the failed parse leaves i64Val at 0.
            if (ColumnTypes[e.ColumnIndex] == KyuyoDataGridViewColumnType.IntegerOnly)
            {
                if (e.Value == null || e.Value.ToString() == "")
                {
                    e.Value = "";
                }
                else
                {
                    Int64 i64Val = 0;
                    Int64.TryParse(e.Value.ToString(), out i64Val); // Err Ignore
                    e.Value = string.Format("{0:#,0}", i64Val);
                }
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            if (ColumnTypes[e.ColumnIndex] == KyuyoDataGridViewColumnType.IntegerOnly)
            {
                if (e.Value is string)
                {
                    // The edited text is stored back as the plain decimal string of the long that
                    // ParseLongEx returns, with no separators.
                    long i = Beta.IntegerTextBox.ParseLongEx((string)e.Value);
                    e.Value = i.ToString();
                    e.ParsingApplied = true;
                }
            }
            base.OnCellParsing(e);
        }
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (ColumnTypes[e.ColumnIndex] == KyuyoDataGridViewColumnType.IntegerOnly)
            {
                // Validation reads the value already stored in the cell, not the text being
                // committed, and only when that value is a string.
                if (this[e.ColumnIndex, e.RowIndex].Value is string)
                {
                    string str = (string)this[e.ColumnIndex, e.RowIndex].Value;
                    if (str != null)
                    {
                        // Full-width characters are narrowed first, so full-width digits still
                        // pass the long.TryParse check below.
                        str =Microsoft.VisualBasic.Strings.StrConv(str, Microsoft.VisualBasic.VbStrConv.Narrow);
                    }
                    long l;
                    // Empty text or text that long.TryParse accepts passes; anything else shows
                    // the message and cancels, which keeps the user in the cell.
                    if (!(str == "" || long.TryParse(str, out l)))
                    {
                        MessageBox.Show("数値を入力してください。");
                        e.Cancel = true;
                    }
                }
            }
            base.OnCellValidating(e);
        }
        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            base.OnCellValidated(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }
        protected override void  OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            // After validation the current cell returns to column 1 of row 0, provided the grid
            // has at least one row and two columns.
            if (0 < this.Rows.Count && 1 < this.Columns.Count)
            {
                this.CurrentCell = this[1, 0];
            }
        }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            System.Diagnostics.Debug.Print("ProcessDialogKey");
            if (keyData == Keys.Enter)
            {
                if (NextColumnFirstRow >= 0 && NextColumnFirstRow < this.Rows.Count)
                {
                    // With PrevColumnLastRow 4 and NextColumnFirstRow 0, Enter on row 4 of column
                    // 1 moves to row 0 of column 2 and returning true consumes the key; in the
                    // last column Enter falls through to the base handling.
                    if ((this.CurrentCell.RowIndex == this.PrevColumnLastRow || this.CurrentCell.RowIndex == this.Rows.Count - 1) && this.CurrentCell.ColumnIndex != this.Columns.Count - 1)
                    {
                        this.CurrentCell = this[this.CurrentCell.ColumnIndex + 1, NextColumnFirstRow];

                        System.Diagnostics.Debug.Print("Move2");
                        return true;
                    }
                }
            }

            return base.ProcessDialogKey(keyData);
        }
        private void tbec_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DataGridViewTextBoxEditingControl tbec = (DataGridViewTextBoxEditingControl)sender;
                DataGridView gview = tbec.EditingControlDataGridView;
                // Only Enter in the last column on PrevColumnLastRow or the last row counts; then,
                // if MoveFocusOnLastCell is set, focus goes forward to the next tab-stop control,
                // wrapping around the form.
                if ((gview.CurrentRow.Index == this.PrevColumnLastRow || gview.CurrentRow.Index == gview.Rows.Count - 1) && gview.CurrentCell.ColumnIndex == gview.Columns.Count - 1)
                {
                    if (MoveFocusOnLastCell)
                    {
                        this.FindForm().SelectNextControl(this, true, true, true, true);
                    }
                }
            }
        }
    }
}
