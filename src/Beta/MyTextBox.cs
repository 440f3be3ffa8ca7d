/*
 * Extends the standard text box so an editable field is tinted while focused and its Description
 * is passed to kyuyo.App.SetStatusLabel. The text is saved on entry and compared after validation,
 * and UserChanged fires only if it differs. Focus moves on Enter when NextOnEnter is set, or when
 * the text fills MaxLength with AutoNext.
 */
using System;
using System.Windows.Forms;

namespace Beta
{
    public class MyTextBox : TextBox
    {
        /// <summary>
        /// Static, so setting it changes Enter handling for every instance at once.
        /// </summary>
        public static bool NextOnEnter = false;
        public static System.Drawing.Color ActiveColor = System.Drawing.Color.FromArgb(246, 246, 204);
        public string Description { get; set; }
        private EventHandler UserChangedEvent;
        public event EventHandler UserChanged
        {
            add
            {
                UserChangedEvent += value;
            }
            remove
            {
                UserChangedEvent -= value;
            }
        }
        /// <summary>
        /// Null means nothing saved yet: OnEnter saves only when null and OnValidated clears it, so
        /// leaving without validation keeps the first saved value.
        /// </summary>
        protected string OriginalText;
        protected System.Drawing.Color OriginalColor;
        protected bool SelectAllOnEnter;
        [System.ComponentModel.DefaultValue(false)]
        public bool AutoNext { get; set; }
        public MyTextBox()
        {
            OriginalText = null;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            System.Diagnostics.Debug.WriteLine("OnKeyDown KeyCode = " + e.KeyCode.ToString());
            if (NextOnEnter && e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Shift+Enter passes forward=false and moves to the previous control; suppressing
                // the key press keeps the Return out of the box.
                this.FindForm().SelectNextControl(this, !e.Shift, true, true, true);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // For example, with MaxLength 4, typing the fourth character moves focus.
            if (Text.Length >= this.MaxLength && AutoNext)
            {
                this.FindForm().SelectNextControl(this, true, true, true, true);
            }
        }
        protected virtual void PreEnterFormat()
        {

        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (OriginalText == null) OriginalText = Text;

            if (!this.ReadOnly)
            {
                // Only editable boxes save their colour, and OnLeave restores it under the same
                // check.
                OriginalColor = this.BackColor;
                this.BackColor = ActiveColor;
            }
            this.PreEnterFormat();
            kyuyo.App.SetStatusLabel(Description);
        }
        protected override void OnLeave(EventArgs e)
        {
            if (!this.ReadOnly)
            {
                this.BackColor = OriginalColor;
            }
            base.OnLeave(e);
        }
        protected override void OnValidated(EventArgs e)
        {
            // Any change made while focused counts, including text set from code.
            if (OriginalText != Text)
            {
                if (UserChangedEvent != null)
                {
                    this.UserChangedEvent(this, new EventArgs());
                }
            }
            OriginalText = null;
            base.OnValidated(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (SelectAllOnEnter)
            {
                this.SelectAll();
            }
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (SelectAllOnEnter)
            {
                this.SelectAll();
            }
        }
    }
}
