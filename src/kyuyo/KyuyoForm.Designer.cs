namespace kyuyo
{
    partial class KyuyoForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.rbMonth1 = new System.Windows.Forms.RadioButton();
            this.date1 = new kyuyo.DateControl();
            this.rbMonth2 = new System.Windows.Forms.RadioButton();
            this.date2 = new kyuyo.DateControl();
            this.rbMonth3 = new System.Windows.Forms.RadioButton();
            this.date3 = new kyuyo.DateControl();
            this.rbMonth4 = new System.Windows.Forms.RadioButton();
            this.date4 = new kyuyo.DateControl();
            this.rbMonth5 = new System.Windows.Forms.RadioButton();
            this.date5 = new kyuyo.DateControl();
            this.rbMonth6 = new System.Windows.Forms.RadioButton();
            this.date6 = new kyuyo.DateControl();
            this.rbMonth7 = new System.Windows.Forms.RadioButton();
            this.date7 = new kyuyo.DateControl();
            this.rbMonth8 = new System.Windows.Forms.RadioButton();
            this.date8 = new kyuyo.DateControl();
            this.rbMonth9 = new System.Windows.Forms.RadioButton();
            this.date9 = new kyuyo.DateControl();
            this.rbMonth10 = new System.Windows.Forms.RadioButton();
            this.date10 = new kyuyo.DateControl();
            this.rbMonth11 = new System.Windows.Forms.RadioButton();
            this.date11 = new kyuyo.DateControl();
            this.rbMonth12 = new System.Windows.Forms.RadioButton();
            this.date12 = new kyuyo.DateControl();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(16, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "処理する月を選び、支給日を入力します。";
            // 
            // rbMonth1
            // 
            this.rbMonth1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth1.Location = new System.Drawing.Point(24, 40);
            this.rbMonth1.Name = "rbMonth1";
            this.rbMonth1.Size = new System.Drawing.Size(64, 24);
            this.rbMonth1.TabIndex = 0;
            this.rbMonth1.Text = "1月";
            // 
            // date1
            // 
            this.date1.AllowBlank = false;
            this.date1.BackColor = System.Drawing.Color.White;
            this.date1.Location = new System.Drawing.Point(100, 40);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(189, 24);
            this.date1.TabIndex = 1;
            // 
            // rbMonth2
            // 
            this.rbMonth2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth2.Location = new System.Drawing.Point(24, 70);
            this.rbMonth2.Name = "rbMonth2";
            this.rbMonth2.Size = new System.Drawing.Size(64, 24);
            this.rbMonth2.TabIndex = 2;
            this.rbMonth2.Text = "2月";
            // 
            // date2
            // 
            this.date2.AllowBlank = false;
            this.date2.BackColor = System.Drawing.Color.White;
            this.date2.Location = new System.Drawing.Point(100, 70);
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(189, 24);
            this.date2.TabIndex = 3;
            // 
            // rbMonth3
            // 
            this.rbMonth3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth3.Location = new System.Drawing.Point(24, 100);
            this.rbMonth3.Name = "rbMonth3";
            this.rbMonth3.Size = new System.Drawing.Size(64, 24);
            this.rbMonth3.TabIndex = 4;
            this.rbMonth3.Text = "3月";
            // 
            // date3
            // 
            this.date3.AllowBlank = false;
            this.date3.BackColor = System.Drawing.Color.White;
            this.date3.Location = new System.Drawing.Point(100, 100);
            this.date3.Name = "date3";
            this.date3.Size = new System.Drawing.Size(189, 24);
            this.date3.TabIndex = 5;
            // 
            // rbMonth4
            // 
            this.rbMonth4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth4.Location = new System.Drawing.Point(24, 130);
            this.rbMonth4.Name = "rbMonth4";
            this.rbMonth4.Size = new System.Drawing.Size(64, 24);
            this.rbMonth4.TabIndex = 6;
            this.rbMonth4.Text = "4月";
            // 
            // date4
            // 
            this.date4.AllowBlank = false;
            this.date4.BackColor = System.Drawing.Color.White;
            this.date4.Location = new System.Drawing.Point(100, 130);
            this.date4.Name = "date4";
            this.date4.Size = new System.Drawing.Size(189, 24);
            this.date4.TabIndex = 7;
            // 
            // rbMonth5
            // 
            this.rbMonth5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth5.Location = new System.Drawing.Point(24, 160);
            this.rbMonth5.Name = "rbMonth5";
            this.rbMonth5.Size = new System.Drawing.Size(64, 24);
            this.rbMonth5.TabIndex = 8;
            this.rbMonth5.Text = "5月";
            // 
            // date5
            // 
            this.date5.AllowBlank = false;
            this.date5.BackColor = System.Drawing.Color.White;
            this.date5.Location = new System.Drawing.Point(100, 160);
            this.date5.Name = "date5";
            this.date5.Size = new System.Drawing.Size(189, 24);
            this.date5.TabIndex = 9;
            // 
            // rbMonth6
            // 
            this.rbMonth6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth6.Location = new System.Drawing.Point(24, 190);
            this.rbMonth6.Name = "rbMonth6";
            this.rbMonth6.Size = new System.Drawing.Size(64, 24);
            this.rbMonth6.TabIndex = 10;
            this.rbMonth6.Text = "6月";
            // 
            // date6
            // 
            this.date6.AllowBlank = false;
            this.date6.BackColor = System.Drawing.Color.White;
            this.date6.Location = new System.Drawing.Point(100, 190);
            this.date6.Name = "date6";
            this.date6.Size = new System.Drawing.Size(189, 24);
            this.date6.TabIndex = 11;
            // 
            // rbMonth7
            // 
            this.rbMonth7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth7.Location = new System.Drawing.Point(24, 220);
            this.rbMonth7.Name = "rbMonth7";
            this.rbMonth7.Size = new System.Drawing.Size(64, 24);
            this.rbMonth7.TabIndex = 12;
            this.rbMonth7.Text = "7月";
            // 
            // date7
            // 
            this.date7.AllowBlank = false;
            this.date7.BackColor = System.Drawing.Color.White;
            this.date7.Location = new System.Drawing.Point(100, 220);
            this.date7.Name = "date7";
            this.date7.Size = new System.Drawing.Size(189, 24);
            this.date7.TabIndex = 13;
            // 
            // rbMonth8
            // 
            this.rbMonth8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth8.Location = new System.Drawing.Point(24, 250);
            this.rbMonth8.Name = "rbMonth8";
            this.rbMonth8.Size = new System.Drawing.Size(64, 24);
            this.rbMonth8.TabIndex = 14;
            this.rbMonth8.Text = "8月";
            // 
            // date8
            // 
            this.date8.AllowBlank = false;
            this.date8.BackColor = System.Drawing.Color.White;
            this.date8.Location = new System.Drawing.Point(100, 250);
            this.date8.Name = "date8";
            this.date8.Size = new System.Drawing.Size(189, 24);
            this.date8.TabIndex = 15;
            // 
            // rbMonth9
            // 
            this.rbMonth9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth9.Location = new System.Drawing.Point(24, 280);
            this.rbMonth9.Name = "rbMonth9";
            this.rbMonth9.Size = new System.Drawing.Size(64, 24);
            this.rbMonth9.TabIndex = 16;
            this.rbMonth9.Text = "9月";
            // 
            // date9
            // 
            this.date9.AllowBlank = false;
            this.date9.BackColor = System.Drawing.Color.White;
            this.date9.Location = new System.Drawing.Point(100, 280);
            this.date9.Name = "date9";
            this.date9.Size = new System.Drawing.Size(189, 24);
            this.date9.TabIndex = 17;
            // 
            // rbMonth10
            // 
            this.rbMonth10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth10.Location = new System.Drawing.Point(24, 310);
            this.rbMonth10.Name = "rbMonth10";
            this.rbMonth10.Size = new System.Drawing.Size(64, 24);
            this.rbMonth10.TabIndex = 18;
            this.rbMonth10.Text = "10月";
            // 
            // date10
            // 
            this.date10.AllowBlank = false;
            this.date10.BackColor = System.Drawing.Color.White;
            this.date10.Location = new System.Drawing.Point(100, 310);
            this.date10.Name = "date10";
            this.date10.Size = new System.Drawing.Size(189, 24);
            this.date10.TabIndex = 19;
            // 
            // rbMonth11
            // 
            this.rbMonth11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth11.Location = new System.Drawing.Point(24, 340);
            this.rbMonth11.Name = "rbMonth11";
            this.rbMonth11.Size = new System.Drawing.Size(64, 24);
            this.rbMonth11.TabIndex = 20;
            this.rbMonth11.Text = "11月";
            // 
            // date11
            // 
            this.date11.AllowBlank = false;
            this.date11.BackColor = System.Drawing.Color.White;
            this.date11.Location = new System.Drawing.Point(100, 340);
            this.date11.Name = "date11";
            this.date11.Size = new System.Drawing.Size(189, 24);
            this.date11.TabIndex = 21;
            // 
            // rbMonth12
            // 
            this.rbMonth12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbMonth12.Location = new System.Drawing.Point(24, 370);
            this.rbMonth12.Name = "rbMonth12";
            this.rbMonth12.Size = new System.Drawing.Size(64, 24);
            this.rbMonth12.TabIndex = 22;
            this.rbMonth12.Text = "12月";
            // 
            // date12
            // 
            this.date12.AllowBlank = false;
            this.date12.BackColor = System.Drawing.Color.White;
            this.date12.Location = new System.Drawing.Point(100, 370);
            this.date12.Name = "date12";
            this.date12.Size = new System.Drawing.Size(189, 24);
            this.date12.TabIndex = 23;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(123, 410);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(209, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "キャンセル";
            // 
            // KyuyoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 450);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.rbMonth1);
            this.Controls.Add(this.date1);
            this.Controls.Add(this.rbMonth2);
            this.Controls.Add(this.date2);
            this.Controls.Add(this.rbMonth3);
            this.Controls.Add(this.date3);
            this.Controls.Add(this.rbMonth4);
            this.Controls.Add(this.date4);
            this.Controls.Add(this.rbMonth5);
            this.Controls.Add(this.date5);
            this.Controls.Add(this.rbMonth6);
            this.Controls.Add(this.date6);
            this.Controls.Add(this.rbMonth7);
            this.Controls.Add(this.date7);
            this.Controls.Add(this.rbMonth8);
            this.Controls.Add(this.date8);
            this.Controls.Add(this.rbMonth9);
            this.Controls.Add(this.date9);
            this.Controls.Add(this.rbMonth10);
            this.Controls.Add(this.date10);
            this.Controls.Add(this.rbMonth11);
            this.Controls.Add(this.date11);
            this.Controls.Add(this.rbMonth12);
            this.Controls.Add(this.date12);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KyuyoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "支給日設定";
            this.Load += new System.EventHandler(this.KyuyoForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KyuyoForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.RadioButton rbMonth1;
        private kyuyo.DateControl date1;
        private System.Windows.Forms.RadioButton rbMonth2;
        private kyuyo.DateControl date2;
        private System.Windows.Forms.RadioButton rbMonth3;
        private kyuyo.DateControl date3;
        private System.Windows.Forms.RadioButton rbMonth4;
        private kyuyo.DateControl date4;
        private System.Windows.Forms.RadioButton rbMonth5;
        private kyuyo.DateControl date5;
        private System.Windows.Forms.RadioButton rbMonth6;
        private kyuyo.DateControl date6;
        private System.Windows.Forms.RadioButton rbMonth7;
        private kyuyo.DateControl date7;
        private System.Windows.Forms.RadioButton rbMonth8;
        private kyuyo.DateControl date8;
        private System.Windows.Forms.RadioButton rbMonth9;
        private kyuyo.DateControl date9;
        private System.Windows.Forms.RadioButton rbMonth10;
        private kyuyo.DateControl date10;
        private System.Windows.Forms.RadioButton rbMonth11;
        private kyuyo.DateControl date11;
        private System.Windows.Forms.RadioButton rbMonth12;
        private kyuyo.DateControl date12;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
