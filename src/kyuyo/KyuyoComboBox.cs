/*
 * Extends the drop-down list so that digit keys pick an entry by position, the focused box turns
 * pale yellow and its Description text appears in the status bar. Entries are CustomItem objects
 * pairing a label with a value. SelectByTag and SelectedItemObj select and read by that value.
 * InitDepartmentComboBox fills the list from the company's departments.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// KyuyoComboBox の概要の説明です。
    /// </summary>
    public class KyuyoComboBox : System.Windows.Forms.ComboBox
    {

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public KyuyoComboBox()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
			components = new System.ComponentModel.Container();
		}
        #endregion

        public object SelectedItemObj {
        	get{
				// Unwraps the selected CustomItem and returns the value it carries rather than its
				// label.
				CustomItem item = (CustomItem)SelectedItem;
				return item.obj;
			}
        }
		string description;
		public string Description {
			get { return description; }
			set { description = value; }
		}
        protected override void OnKeyDown(KeyEventArgs e)
        {
			switch (e.KeyCode) {
				case Keys.D1:
				case Keys.D2:
				case Keys.D3:
				case Keys.D4:
				case Keys.D5:
				case Keys.D6:
				case Keys.D7:
				case Keys.D8:
				case Keys.D9:
			        {
						// Digit keys map to zero-based positions, so D3 gives 2 and selects the
						// third entry; a digit beyond the item count changes nothing.
						int index = (int)e.KeyCode - (int)Keys.D1;
			        	if (0 <= index && index < this.Items.Count) {
							this.SelectedIndex = index;
			        	}
					}
					break;
				case Keys.NumPad1:
				case Keys.NumPad2:
				case Keys.NumPad3:
				case Keys.NumPad4:
				case Keys.NumPad5:
				case Keys.NumPad6:
				case Keys.NumPad7:
				case Keys.NumPad8:
				case Keys.NumPad9:
			        {
						// The same mapping for the keypad: NumPad1 gives 0.
						int index = (int)e.KeyCode - (int)Keys.NumPad1;
			        	if (0 <= index && index < this.Items.Count) {
							this.SelectedIndex = index;
			        	}
			        }
					break;
						
			}
			// Runs after the selection change, so KeyDown handlers already see the new entry.
			base.OnKeyDown (e);
        }

        protected override void OnEnter(EventArgs e)
        {
			BackColor = Color.FromArgb(246,246,204);
			// Shows this box's help text while it has focus; OnLeave clears it again.
			App.SetStatusLabel(Description);
			base.OnEnter (e);
        }

        protected override void OnLeave(EventArgs e)
        {
			BackColor = Color.FromArgb(255,255,255);
			App.SetStatusLabel("");
			base.OnLeave (e);
        }

		protected override void InitLayout()
		{
			// Lists filled before layout start on their first entry.
			if(Items.Count > 0) this.SelectedIndex = 0;
			base.InitLayout ();
		}
		
		public bool SelectByTag(object o)
		{
			foreach(CustomItem item in Items) {
				// Compares with Equals, so a boxed department number matches an equal number
				// passed in.
				if(item.obj.Equals(o)) {
					SelectedItem = item;
					return true;
				}
			}
			// Without a match, the first entry is selected and false is returned.
			if(Items.Count > 0) this.SelectedIndex = 0;
			return false;
		}

		public void InitDepartmentComboBox(bool bAddEmpty, string emptyLabel)
		{
			this.Items.Clear();
			foreach(DepartmentData d in App.Company.departments) {
				// The department numbered 0 becomes the blank entry labelled emptyLabel, or is
				// skipped when bAddEmpty is false.
				if(d.dep_sno == 0) {
					if(!bAddEmpty) continue;
					this.Items.Add(new CustomItem(emptyLabel, d.dep_sno));
				}
				else {
				    this.Items.Add(new CustomItem(d.dep_name, d.dep_sno));
				}
			}
			if (this.Items.Count > 0) {
		    	this.SelectedIndex = 0;
		    }
		}
	}
}
