namespace kyuyo
{
    partial class DateControl
    {
        /// <summary>
        /// 必要なデザイン変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDay = new kyuyo.KyuyoTextbox();
            this.txtMonth = new kyuyo.KyuyoTextbox();
            this.txtYear = new kyuyo.KyuyoTextbox();
            this.cmbGengou = new kyuyo.KyuyoComboBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Image = global::kyuyo.Properties.Resources.smallcalendar;
            this.button1.Location = new System.Drawing.Point(167, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 23);
            this.button1.TabIndex = 4;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(63, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 17);
            this.label1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(80, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "年";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(113, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "月";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(148, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "日";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.label5.Location = new System.Drawing.Point(57, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 1);
            this.label5.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.label6.Location = new System.Drawing.Point(54, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 1);
            this.label6.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.label7.Location = new System.Drawing.Point(185, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1, 10);
            this.label7.TabIndex = 11;
            // 
            // txtDay
            // 
            this.txtDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDay.Description = null;
            this.txtDay.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDay.FormatMoney = false;
            this.txtDay.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDay.Location = new System.Drawing.Point(132, 4);
            this.txtDay.MaxLength = 2;
            this.txtDay.MaxValue = 9223372036854775807;
            this.txtDay.MinValue = -9223372036854775808;
            this.txtDay.Name = "txtDay";
            this.txtDay.ShortcutsEnabled = false;
            this.txtDay.Size = new System.Drawing.Size(16, 16);
            this.txtDay.TabIndex = 3;
            this.txtDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDay.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtDay.TextChanged += new System.EventHandler(this.txtDay_TextChanged);
            this.txtDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDay_KeyDown);
            // 
            // txtMonth
            // 
            this.txtMonth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMonth.Description = null;
            this.txtMonth.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMonth.FormatMoney = false;
            this.txtMonth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMonth.Location = new System.Drawing.Point(97, 4);
            this.txtMonth.MaxLength = 2;
            this.txtMonth.MaxValue = 9223372036854775807;
            this.txtMonth.MinValue = -9223372036854775808;
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.ShortcutsEnabled = false;
            this.txtMonth.Size = new System.Drawing.Size(16, 16);
            this.txtMonth.TabIndex = 2;
            this.txtMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMonth.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtMonth.TextChanged += new System.EventHandler(this.txtMonth_TextChanged);
            this.txtMonth.Validated += new System.EventHandler(this.txtMonth_Validated);
            // 
            // txtYear
            // 
            this.txtYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYear.Description = null;
            this.txtYear.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtYear.FormatMoney = false;
            this.txtYear.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtYear.Location = new System.Drawing.Point(63, 4);
            this.txtYear.MaxLength = 2;
            this.txtYear.MaxValue = 9223372036854775807;
            this.txtYear.MinValue = -9223372036854775808;
            this.txtYear.Name = "txtYear";
            this.txtYear.ShortcutsEnabled = false;
            this.txtYear.Size = new System.Drawing.Size(16, 16);
            this.txtYear.TabIndex = 1;
            this.txtYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYear.Type = kyuyo.KyuyoTextboxType.Integer;
            this.txtYear.TextChanged += new System.EventHandler(this.txtYear_TextChanged);
            // 
            // cmbGengou
            // 
            this.cmbGengou.Description = null;
            this.cmbGengou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGengou.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbGengou.FormattingEnabled = true;
            this.cmbGengou.Items.AddRange(new object[] {
            "明治",
            "大正",
            "昭和",
            "平成",
            "令和"});
            this.cmbGengou.Location = new System.Drawing.Point(0, 0);
            this.cmbGengou.Name = "cmbGengou";
            this.cmbGengou.Size = new System.Drawing.Size(57, 24);
            this.cmbGengou.TabIndex = 0;
            this.cmbGengou.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            this.cmbGengou.Leave += new System.EventHandler(this.cmbGengou_Leave);
            this.cmbGengou.Enter += new System.EventHandler(this.cmbGengou_Enter);
            this.cmbGengou.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
            // 
            // DateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDay);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMonth);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.cmbGengou);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Name = "DateControl";
            this.Size = new System.Drawing.Size(189, 24);
            this.VisibleChanged += new System.EventHandler(this.DateControl_VisibleChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.DateControl_Validating);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private KyuyoTextbox txtYear;
        private KyuyoTextbox txtMonth;
        private KyuyoTextbox txtDay;
        private System.Windows.Forms.Button button1;
        private KyuyoComboBox cmbGengou;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
