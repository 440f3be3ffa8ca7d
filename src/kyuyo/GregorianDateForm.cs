/*
 * A small dialog that picks a date from a Gregorian calendar. Clicking a day or OK chooses the
 * shown selection; Cancel or closing keeps the date given by SetSelectedDate, which is what
 * GetSelectedDate then returns. A date the calendar cannot show (the blank 0001/01/01) leaves
 * today on display.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// 西暦カレンダーによる日付選択画面
    /// </summary>
    public class GregorianDateForm : Form
    {
        /// <summary>
        /// Keeps the date from SetSelectedDate until OK replaces it, so Cancel returns the
        /// original.
        /// </summary>
        DateTime selectedDate;

        public GregorianDateForm()
        {
            InitializeComponent();
        }

        public void SetSelectedDate(DateTime dt)
        {
            selectedDate = dt;
            // MonthCalendar.SetDate throws for dates outside MinDate to MaxDate, so such dates are
            // stored but not shown.
            if (dt >= monthCalendar1.MinDate && dt <= monthCalendar1.MaxDate)
                monthCalendar1.SetDate(dt);
        }

        public DateTime GetSelectedDate()
        {
            return selectedDate;
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // A click on a day goes through the OK handler, so both ways of choosing store the
            // date and close the form the same way.
            btnOK.PerformClick();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // MaxSelectionCount is 1, so SelectionStart is the one chosen day; Date drops any time
            // part.
            selectedDate = monthCalendar1.SelectionStart.Date;
            this.DialogResult = DialogResult.OK;
        }

        #region Windowsフォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(9, 9);
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(38, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(119, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // GregorianDateForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(204, 212);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GregorianDateForm";
            this.ShowInTaskbar = false;
            this.Text = "日付の選択";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
