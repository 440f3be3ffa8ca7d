/*
 * A dialog that creates a department, or renames and re-parents an existing one. After
 * constructing it and before showing it, the caller sets Mode, ParentDeptSno and, for Edit,
 * DeptSno. Load fills the parent list; in Edit mode it also finds the record in
 * App.Company.departments and shows its name. OK writes through departmentData: Insert plus adding
 * to the in-memory list, or Save. It then sets DialogResult, and the Enter key moves focus between
 * fields.
 */
using kyuyo;
using System;

namespace kyuyo {
    public enum AddDepartmentFormMode {
        Add,
        Edit,
    }

    /// <summary>
    /// 新規部門追加画面
    /// </summary>
    public class AddDepartmentForm : System.Windows.Forms.Form {
        #region Windows フォーム デザイナによって生成されたコード

        public AddDepartmentForm() {
            // この呼び出しは Windows フォーム デザイナで必要です。
            InitializeComponent();

            // デフォルトはAdd
            Mode = AddDepartmentFormMode.Add;
        }
        #endregion

        //フォームが読み込まれるとき
        private void AddDepartmentForm_Load(object sender, System.EventArgs e) {
            // 親部門を読み込み
            cmbParent.InitDepartmentComboBox(true, "");
            // The combo box is preselected from ParentDeptSno, not from the record, so in Edit
            // mode the caller should pass the current parent.
            cmbParent.SelectByTag(ParentDeptSno);


            if (Mode == AddDepartmentFormMode.Add) {
                // 新規モードなら
                this.Text = "新規部門追加";
            }
            else {
                // 編集モードなら
                this.Text = "部門編集";

                // 情報を取ってフォームにセット
                departmentData = null;
                // Searches linearly by serial number. If nothing matches, departmentData stays
                // null and the assertion below receives false.
                foreach (DepartmentData dep in App.Company.departments) {
                    if (dep.dep_sno == DeptSno) {
                        departmentData = dep;
                        break;
                    }
                }

                // 一応・・・
                App.Assert(departmentData != null);

                txtDepartmentName.Text = departmentData.dep_name;

                // 自分自身を上位部門のコンバボから除く
                foreach (object item in cmbParent.Items) {
                    CustomItem citem = (CustomItem)item;
                    // Assumes each item's obj is a boxed long; any other type throws
                    // InvalidCastException.
                    if ((long)citem.obj == DeptSno) {
                        // Removing the department itself keeps it from being chosen as its own
                        // parent. The break is required because changing Items inside the foreach
                        // would make the next iteration throw.
                        cmbParent.Items.Remove(item);
                        break;
                    }
                }

            }
        }

        //「OK」ボタンの処理
        private void btnOK_Click(object sender, System.EventArgs e) {
            // Only the empty string is refused; the name is stored as typed, untrimmed.
            if (txtDepartmentName.Text == "") {
                Util.MsgBox("部門名を入力してください。");
                return;
            }

            // Unboxes the selected parent's serial number. The list is DropDownList, so an item is
            // expected to be selected.
            long parent_sno = (long)cmbParent.SelectedItemObj;

            if (Mode == AddDepartmentFormMode.Add) {
                // 新規モードなら

                //部門データを作る
                departmentData = new DepartmentData(-1, txtDepartmentName.Text, parent_sno);
                // The record is built with -1 as its serial number. Insert runs before the list is
                // updated, so if Insert throws, App.Company.departments is left unchanged.
                departmentData.Insert();

                // 更新
                App.Company.departments.Add(departmentData);
            }
            else {
                // 編集モードなら

                if (this.departmentData == null) {
                    App.Assert(false);
                    return;
                }

                // 値をセット
                departmentData.dep_name = txtDepartmentName.Text;
                // These assignments change the object held in App.Company.departments, so the
                // in-memory list changes even if Save then fails.
                departmentData.dep_parentsno = parent_sno;

                // 保存
                departmentData.Save();
            }

            // Setting DialogResult on a modally shown dialog closes it. Cancel comes from
            // CancelButton and leaves the data untouched.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #region Windowsフォーム デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label label2;
        private KyuyoComboBox cmbParent;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label22;
        private KyuyoTextbox txtDepartmentName;
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbParent = new kyuyo.KyuyoComboBox();
            this.txtDepartmentName = new KyuyoTextbox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(14, 56);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label2.Size = new System.Drawing.Size(100, 27);
            this.label2.TabIndex = 239;
            this.label2.Text = "親部門";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(217, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(131, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(14, 21);
            this.label22.Margin = new System.Windows.Forms.Padding(0);
            this.label22.Name = "label22";
            this.label22.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label22.Size = new System.Drawing.Size(100, 27);
            this.label22.TabIndex = 238;
            this.label22.Text = "部門名";
            // 
            // cmbParent
            // 
            this.cmbParent.Description = null;
            this.cmbParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParent.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbParent.FormattingEnabled = true;
            this.cmbParent.Location = new System.Drawing.Point(113, 56);
            this.cmbParent.Name = "cmbParent";
            this.cmbParent.Size = new System.Drawing.Size(184, 24);
            this.cmbParent.TabIndex = 1;
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.BackColor = System.Drawing.Color.White;
            this.txtDepartmentName.Description = null;
            this.txtDepartmentName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDepartmentName.FormatMoney = false;
            this.txtDepartmentName.Location = new System.Drawing.Point(113, 21);
            this.txtDepartmentName.Margin = new System.Windows.Forms.Padding(0);
            this.txtDepartmentName.MaxValue = 9223372036854775807;
            this.txtDepartmentName.MinValue = -9223372036854775808;
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.ShowZero = false;
            this.txtDepartmentName.Size = new System.Drawing.Size(95, 23);
            this.txtDepartmentName.TabIndex = 0;
            this.txtDepartmentName.Type = KyuyoTextboxType.Any;
            // 
            // AddDepartmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 139);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbParent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtDepartmentName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "AddDepartmentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新規部門追加";
            this.Load += new System.EventHandler(this.AddDepartmentForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddDepartmentForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 親部門のSNO
        /// </summary>
        public long ParentDeptSno;

        /// <summary>
        /// 編集モードの場合は、編集するデータのSNOをここに入れる。
        /// </summary>
        public long DeptSno=-1;

        /// <summary>
        /// 編集モードか新規モードか
        /// </summary>
        public AddDepartmentFormMode Mode;

        /// <summary>
        /// 処理の対象となるDepartmentData
        /// </summary>
        public DepartmentData departmentData;

        /// <summary>
        /// KeyPreview is on, so the form receives key presses before the focused control does.
        /// </summary>
        private void AddDepartmentForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            MyForm.MoveFocusByEnterKey(this, e);
        }
    }
}
