/*
 * Dialog for ticking which employees to process. SetEmployeeList lists the given employees all
 * ticked and copies them into selectedEmployeeList; picking a department rebuilds the list from
 * that full set. OK replaces selectedEmployeeList with the items still ticked, and IsChecked,
 * CheckedCount and SelectedEmployeeArray read that list rather than the live boxes. Shift-click
 * applies one state to a whole run of rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace kyuyo {
	/// <summary>
	/// 対象社員選択フォーム
	/// </summary>
	public class SelectEmployeeForm : Form {
		private System.Windows.Forms.Button btnUnselectAll;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private KyuyoComboBox cmbDepartment;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private EmployeeData[] empData;
		/// <summary>
		/// In the code this is false until the Load handler runs and during the Shift range loop;
		/// the ItemCheck handler returns at once whenever it is false.
		/// </summary>
		private bool bInited; // ロード処理中はtrue

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.btnUnselectAll = new System.Windows.Forms.Button();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmbDepartment = new kyuyo.KyuyoComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnUnselectAll
			// 
			this.btnUnselectAll.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnUnselectAll.Location = new System.Drawing.Point(362, 28);
			this.btnUnselectAll.Name = "btnUnselectAll";
			this.btnUnselectAll.Size = new System.Drawing.Size(80, 28);
			this.btnUnselectAll.TabIndex = 9;
			this.btnUnselectAll.Text = "全解除";
			this.btnUnselectAll.UseVisualStyleBackColor = true;
			this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSelectAll.Location = new System.Drawing.Point(276, 28);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(80, 28);
			this.btnSelectAll.TabIndex = 10;
			this.btnSelectAll.Text = "全選択";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.checkedListBox1.FormattingEnabled = true;
			this.checkedListBox1.Location = new System.Drawing.Point(17, 62);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(413, 310);
			this.checkedListBox1.TabIndex = 11;
			this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(15, 34);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(43, 16);
			this.label6.TabIndex = 8;
			this.label6.Text = "部門:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cmbDepartment);
			this.groupBox1.Controls.Add(this.checkedListBox1);
			this.groupBox1.Controls.Add(this.btnSelectAll);
			this.groupBox1.Controls.Add(this.btnUnselectAll);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(450, 388);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "対象社員";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnOK.Location = new System.Drawing.Point(288, 406);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 28);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancel.Location = new System.Drawing.Point(374, 406);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 28);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cmbDepartment
			// 
			this.cmbDepartment.Description = null;
			this.cmbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDepartment.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbDepartment.FormattingEnabled = true;
			this.cmbDepartment.Location = new System.Drawing.Point(61, 31);
			this.cmbDepartment.Name = "cmbDepartment";
			this.cmbDepartment.Size = new System.Drawing.Size(159, 24);
			this.cmbDepartment.TabIndex = 12;
			this.cmbDepartment.SelectionChangeCommitted += new System.EventHandler(this.cmbDepartment_SelectionChangeCommitted);
			// 
			// SelectEmployeeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(476, 448);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SelectEmployeeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "対象社員選択";
			this.Load += new System.EventHandler(this.SelectEmployeeForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectEmployeeForm_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds every employee after SetEmployeeList; Cancel leaves it unchanged.
		/// </summary>
		public ArrayList selectedEmployeeList = new ArrayList();
		/// <summary>
		/// Anchor row for a Shift range; it is -1 until the first change.
		/// </summary>
		int formerCheckChangedIndex = -1;

		public SelectEmployeeForm() {
			InitializeComponent();
		}

		public EmployeeData[] SelectedEmployeeArray {
			get {
				EmployeeData[] dat = new EmployeeData[selectedEmployeeList.Count];
				for ( int i = 0; i < selectedEmployeeList.Count; ++i ) {
					dat[i] = (EmployeeData)selectedEmployeeList[i];
				}
				return dat;
			}
		}

		private void SelectEmployeeForm_Load( object sender, EventArgs e ) {
			cmbDepartment.InitDepartmentComboBox( true, "（全部門）" );
			bInited = true;
		}

		/// <summary>
		/// 社員リストを変更する
		/// </summary>
		/// <param name="dat"></param>
		public void SetEmployeeList( EmployeeData[] dat ) {

			empData = dat;

			checkedListBox1.Items.Clear();
			selectedEmployeeList.Clear();

			foreach ( EmployeeData d in dat ) {
				checkedListBox1.Items.Add( new CustomItem( d.CodeAndFullname, d ), true );
				selectedEmployeeList.Add( d );
			}
		}

		/// <summary>
		/// 全選択ボタンクリックイベントハンドラ
		/// </summary>
		private void btnSelectAll_Click( object sender, EventArgs e ) {
			for ( int i = 0; i < checkedListBox1.Items.Count; ++i ) {
				checkedListBox1.SetItemChecked( i, true );
			}
		}

		/// <summary>
		/// 全解除ボタンクリックイベントハンドラ
		/// </summary>
		private void btnUnselectAll_Click( object sender, EventArgs e ) {
			for ( int i = 0; i < checkedListBox1.Items.Count; ++i ) {
				checkedListBox1.SetItemChecked( i, false );
			}
		}

		/// <summary>
		/// 部門をもとに社員リストを更新
		/// </summary>
		private void UpdateEmployeeList() {
			checkedListBox1.Items.Clear();

			// The cast needs a boxed long. A value of 0 shows every employee, and any other value
			// keeps only matching deptsno; earlier ticks are not kept.
			long selecteddeptsno = (long)cmbDepartment.SelectedItemObj;
			if ( selecteddeptsno == 0 ) {
				foreach ( EmployeeData dat in empData ) {
					checkedListBox1.Items.Add( new CustomItem( dat.CodeAndFullname, dat ), true );
				}
			} else {
				foreach ( EmployeeData dat in empData ) {
					if ( dat.deptsno == selecteddeptsno )
						checkedListBox1.Items.Add( new CustomItem( dat.CodeAndFullname, dat ), true );
				}
			}
		}

		private void cmbDepartment_SelectionChangeCommitted( object sender, EventArgs e ) {
			UpdateEmployeeList();
		}

		private void button3_Click( object sender, EventArgs e ) {
			foreach ( CustomItem ci in checkedListBox1.CheckedItems ) {
				EmployeeData dat = (EmployeeData)ci.obj;
				App.LogDebug( dat.FullName );
			}
		}

		private void btnOK_Click( object sender, EventArgs e ) {
			// The button's DialogResult closes the dialog after this handler, so only items shown
			// under the current department filter end up selected.
			selectedEmployeeList.Clear();
			foreach ( CustomItem ci in checkedListBox1.CheckedItems ) {
				selectedEmployeeList.Add( ci.obj );
			}
		}

		private void btnCancel_Click( object sender, EventArgs e ) {
			this.Close();
		}

		/// <summary>
		/// 社員のチェック状態を得る
		/// </summary>
		public bool IsChecked( long empsno ) {
			foreach ( EmployeeData empDat in selectedEmployeeList ) {
				if ( empDat.sno == empsno ) return true;
			}
			return false;
		}

		/// <summary>
		/// チェックされている数を調べる
		/// </summary>
		public int CheckedCount {
			get {
				return selectedEmployeeList.Count;
			}
		}

		/// <summary>
		/// 社員の数を調べる
		/// </summary>
		public int EmployeeCount {
			get {
				// Counts everything passed to SetEmployeeList, whether filtered out or not, so
				// SetEmployeeList must run first.
				return empData.Length;
			}
		}
		/// <summary>
		/// チェックボックスの範囲選択処理
		/// ※社員データロード処理中は無視する
		/// </summary>
		private void checkedListBox1_ItemCheck( object sender, ItemCheckEventArgs e ) {
			if ( !bInited ) return;
			// SetItemChecked raises ItemCheck again, so the flag is dropped to stop the loop from
			// re-entering. Example: with anchor 2, Shift-clicking row 5 to tick it gives rows 2 to
			// 5 the new state.
			bInited = false;
			if ( Control.ModifierKeys == Keys.Shift && formerCheckChangedIndex != -1 ) {
				int start = Math.Min( e.Index, formerCheckChangedIndex );
				int end = Math.Max( e.Index, formerCheckChangedIndex );
				for ( int i = start; i <= end; ++i ) {
					checkedListBox1.SetItemChecked( i, e.NewValue == CheckState.Checked );
				}
			}
			bInited = true;
			formerCheckChangedIndex = e.Index;
		}

		private void SelectEmployeeForm_KeyDown( object sender, KeyEventArgs e ) {
			MyForm.MoveFocusByEnterKey( this, e );
		}
	}

}
