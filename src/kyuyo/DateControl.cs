/*
 * Lets the user enter a date as an era name, a two-digit era year, a month and a day, and keeps it
 * as a Gregorian DateTime in dt, with the default value 0001/01/01 meaning blank. StrDate and
 * SetDateTime convert between the boxes and dates through a ja-JP culture that uses the Japanese
 * calendar. Validating parses the boxes again: it cancels the focus change with a message if they
 * are invalid, stores the date if they are valid, and raises UserChanged when the result differs
 * from the date recorded in OnEnter. Filling a box or pressing Enter moves focus onward.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace kyuyo
{
    public partial class DateControl : UserControl
    {
        /// <summary>
        /// Last accepted Gregorian date, the value GetDateTime returns; Clear and blank validation
        /// reset it to default.
        /// </summary>
        DateTime dt;
        /// <summary>
        /// The JapaneseCalendar set in the constructor is what makes "gg" and "yy" format and parse
        /// era names and era years rather than Gregorian years.
        /// </summary>
        CultureInfo culture;
        /// <summary>
        /// Backing delegate for UserChanged; only DateControl_Validating invokes it.
        /// </summary>
        EventHandler userChanged;
        /// <summary>
        /// Date held when focus entered; only its year, month and day are compared when deciding
        /// whether to raise UserChanged.
        /// </summary>
        DateTime OriginalDateTime;

        [Description("空欄を許すかどうか設定します。")]
        [DefaultValue(true)]
        public bool AllowBlank { get; set; }

        public event EventHandler UserChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { userChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { userChanged -= value; }
        }

        /// <summary>
        /// While false, the TextChanged handlers do not move focus, so SetDateTime can fill the
        /// boxes without jumping between them.
        /// </summary>
        bool bFireTextChanged = true;

        public DateControl()
        {
            AllowBlank = true;
            InitializeComponent();

            culture = new CultureInfo("ja-JP",true);
            culture.DateTimeFormat.Calendar = new JapaneseCalendar();

            txtDay.OnKeyEnterDown = txtDay_KeyDown;
        }

        public string StrDate
        {
            get
            {
                try
                {
                    // For example, era "平成", year "26", month "04" and day "01" give "平成26年4月1日"
                    // in the culture's format, which parses to 2014/04/01.
                    string str = cmbGengou.Text + txtYear.Text + "年" + txtMonth.Text + "月" + txtDay.Text + "日";
                    DateTime dt;
                    if (DateTime.TryParseExact(str, "ggyy年M月d日", culture, DateTimeStyles.None, out dt))
                    {
                        return dt.ToString("yyyy/MM/dd"); // "2014/04/01"
                    }
                    // Unparsable input yields the same text as a blank control's default date.
                    return "0001/01/01"; // "0001/01/01"
                }
                catch (Exception)
                {
                    return "0001/01/01"; // "0001/01/01"
                }
            }
            set
            {
                // Null leaves the control unchanged, while any other text that does not parse
                // clears it.
                if (value == null) return;
                DateTime dt;
                if (DateTime.TryParse(value, out dt) == false)
                {
                    Clear();
                }
                else
                {
                    // SetDateTime clears the control for a date the era calendar cannot show.
                    SetDateTime(dt);
                }
            }
        }

        /// <summary>
        /// 和暦の日付テキストボックスに西暦の日付を設定します。
        /// </summary>
        /// <param name="_dt"></param>
        public void SetDateTime(DateTime _dt)
        {
            // DateTime's default value is the blank marker, so it clears the boxes instead of
            // showing a year-1 date.
            if (_dt.Year == 1 && _dt.Month == 1 && _dt.Day == 1)
            {
                // 初期値の場合は全てクリア
                Clear();
            }
            else
            {
                // The earlier flag value is restored in finally, so a call made while the flag is
                // already false leaves it false.
                bool before = bFireTextChanged;
                bFireTextChanged = false;
                try
                {
                    // For 2014-04-01 this writes year "26", month "04", day "01" and era "平成".
                    txtYear.Text = _dt.ToString("yy", culture);
                    txtMonth.Text = _dt.Month.ToString("00");
                    txtDay.Text = _dt.Day.ToString("00");
                    cmbGengou.Text = _dt.ToString("gg",culture);
                    // dt is assigned only after every box is written; a date the era calendar cannot
                    // show (before 明治) clears the control.
                    dt = _dt;
                }
                catch
                {
                    Clear();
                }
                finally
                {
                    bFireTextChanged = before;
                }
            }
        }

        /// <summary>
        /// 西暦の日付を取得する。
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateTime()
        {
            // Not recomputed from the boxes, so typed text counts only after validation or
            // SetDateTime has stored it.
            return dt;
        }

        /// <summary>
        /// Opens the Gregorian picker at the day box's screen position. A blank control's StrDate
        /// "0001/01/01" still parses, so the picker receives that date. The picker's selection is
        /// applied whatever the dialog result.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            using (GregorianDateForm frm = new GregorianDateForm())
            {
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = txtDay.PointToScreen(new Point(0, 0));
                DateTime dt_cur;
                if (DateTime.TryParse(this.StrDate, out dt_cur))
                {
                    frm.SetSelectedDate(dt_cur);
                }
                frm.ShowDialog();

                SetDateTime(frm.GetSelectedDate());
            }
        }

        public void Clear()
        {
            dt = new DateTime();

            txtYear.Text = "";
            txtDay.Text = "";
            txtMonth.Text = "";
            // Index 4 is 令和, the last item in the combo's list.
            cmbGengou.SelectedIndex = 4;
        }

        private void DateControl_Validating(object sender, CancelEventArgs e)
        {
            // When all three boxes are blank, AllowBlank decides between storing the blank date
            // and cancelling with a message. A blank result raises UserChanged only if the date on
            // entry was not already blank.
            if (txtYear.Text.Trim() == "" && txtMonth.Text.Trim() == "" && txtDay.Text.Trim() == "")
            {
                if (AllowBlank == true)
                {
                    DateTime dt = new DateTime();
                    SetDateTime(dt);
                    if (OriginalDateTime.Year != dt.Year || OriginalDateTime.Month != dt.Month || OriginalDateTime.Day != dt.Day)
                        if (userChanged != null) userChanged(this, new EventArgs());
                }
                else
                {
                    e.Cancel = true;
                    Util.MsgBox("この日付を空にすることはできません。");
                }
            }
            else
            {
                string str = cmbGengou.Text + txtYear.Text + "年" + txtMonth.Text + "月" + txtDay.Text + "日";
                DateTime dt = new DateTime();
                // On a parse failure, dt keeps its earlier value, so the comparison below usually
                // finds no change.
                if (DateTime.TryParseExact(str, "ggyy年M月d日", culture, DateTimeStyles.None, out dt) == false)
                {
                    e.Cancel = true;
                    // The message explains that the first week of Heisei 1 is rejected and must be
                    // entered as Showa 64.
                    Util.MsgBox("無効な日付です。\n\n下記のことを確認してください。\n\n・入力した日がその月の最終日を超えていないか\n\n・平成元年1月1日から1月7日までは入力できません。\n　昭和64年1月1日から1月7日と入力してください。\n　1月8日からは平成元年になります。");
                }
                else
                {
                    SetDateTime(dt);
                }


                if (userChanged != null)
                {
                    DateTime dt2 = GetDateTime();
                    if (OriginalDateTime.Year != dt2.Year || OriginalDateTime.Month != dt2.Month || OriginalDateTime.Day != dt2.Day)
                        userChanged(this, new EventArgs());
                }
            }

        }

        protected override void OnEnter(EventArgs e)
        {
            // Recorded here so that validation can tell whether the user changed the date.
            OriginalDateTime = GetDateTime();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            ResetTextBoxBackColor();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            ResetTextBoxBackColor();
            
        }

        private void ResetTextBoxBackColor()
        {
            txtYear.BackColor = Color.White;
            txtMonth.BackColor = Color.White;
            txtDay.BackColor = Color.White;
        }

        /// <summary>
        /// Choosing another era by mouse clears the year, month and day, which belonged to the old
        /// era, and starts input at the year box.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            txtYear.Clear();
            txtMonth.Clear();
            txtDay.Clear();
            txtYear.Select();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter in the era, year or month box moves to the next part of this control. Enter in
            // the day box falls through to the base class and to txtDay_KeyDown.
            if (keyData == System.Windows.Forms.Keys.Return)
            {
                // 年月にいる場合はEnterでTABに飛んでやる
                if (this.ActiveControl == cmbGengou || this.ActiveControl == txtYear || this.ActiveControl == txtMonth)
                {
                    this.SelectNextControl(ActiveControl,true,true,true,true);
                    return true;
                }
            }

            return base.ProcessDialogKey(keyData);
        }

        private void comboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // M, T, S, H and R select items 0 to 4 (明治, 大正, 昭和, 平成, 令和), clear the other boxes
            // and move to the year box. The H and R branches select the box without calling Focus.
            if (e.KeyCode == Keys.M)
            {
                cmbGengou.SelectedIndex = 0;
                txtYear.Clear();
                txtMonth.Clear();
                txtDay.Clear();
                txtYear.Focus();
                txtYear.Select();
            }
            else if (e.KeyCode == Keys.T)
            {
                cmbGengou.SelectedIndex = 1;
                txtYear.Clear();
                txtMonth.Clear();
                txtDay.Clear();
                txtYear.Focus();
                txtYear.Select();
            }
            else if (e.KeyCode == Keys.S)
            {
                cmbGengou.SelectedIndex = 2;
                txtYear.Clear();
                txtMonth.Clear();
                txtDay.Clear();
                txtYear.Focus();
                txtYear.Select();
            }
            else if (e.KeyCode == Keys.H)
            {
                cmbGengou.SelectedIndex = 3;
                txtYear.Clear();
                txtMonth.Clear();
                txtDay.Clear();
                txtYear.Select();
            }
            else if (e.KeyCode == Keys.R)
            {
                cmbGengou.SelectedIndex = 4;
                txtYear.Clear();
                txtMonth.Clear();
                txtDay.Clear();
                txtYear.Select();
            }
        }

        private void txtYear_TextChanged(object sender, EventArgs e)
        {
            if (bFireTextChanged == true)
            {
                TextBox t = (TextBox)sender;
                // MaxLength is 2 for each box, so the second digit moves on to the month box.
                if (t.Text.Length >= t.MaxLength)
                    txtMonth.Select();
            }
        }

        private void txtMonth_TextChanged(object sender, EventArgs e)
        {
            if (bFireTextChanged == true)
            {
                TextBox t = (TextBox)sender;
                if (t.Text.Length >= t.MaxLength)
                    txtDay.Select();
            }
        }

        private void txtDay_TextChanged(object sender, EventArgs e)
        {
            if (bFireTextChanged == true)
            {
                TextBox t = (TextBox)sender;
                // A full day box moves focus to the form's next control after this one, which
                // leaves the date control and so runs its validation.
                if (t.Text.Length >= t.MaxLength)
                {
                    Form f = this.FindForm();
                    if (f != null)
                    {
                        txtDay.BackColor = txtDay.OriginalColor;
                        f.SelectNextControl(this,true,true,true,true);
                    }
                }
            }
        }

        private void txtDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // If the parent has no next control, Enter leaves focus in the day box.
                if (this.Parent != null && this.Parent.GetNextControl(this,true) != null)
                {
                    txtDay.BackColor = txtDay.OriginalColor;
                    this.Parent.SelectNextControl(this, true, true, true, true);
                }
            }
        }

        private void cmbGengou_Enter(object sender, EventArgs e)
        {
            // Shows the shortcut keys for the eras in the status label while the combo has focus;
            // cmbGengou_Leave clears it.
            App.SetStatusLabel("M:明治 T:大正 S:昭和 H:平成 R:令和");
        }

        private void cmbGengou_Leave(object sender, EventArgs e)
        {
            App.SetStatusLabel("");
        }

        private void txtMonth_Validated(object sender, EventArgs e)
        {
            // Pads a one-digit month, for example "4" to "04"; the day box is not padded.
            if (txtMonth.Text != "")
                txtMonth.Text = txtMonth.Text.PadLeft(2, '0');
        }

        private void DateControl_VisibleChanged(object sender, EventArgs e)
        {
            ResetTextBoxBackColor();
        }
    }
}
