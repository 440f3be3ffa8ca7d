/*
 * Dialog that edits one employee's own tax flags (disability, widow status, working student,
 * disaster victim, foreigner) and a fixed set of dependent rows, where row 0 is the spouse and
 * later rows are other dependents. The constructor gathers the designer's controls into per-row
 * arrays by name. Load then reads the year-end record and the dependent records for the employee
 * number, fills the controls, and only after that sets bInited. Every later edit runs SetKoujyo,
 * which copies the screen into the records through Feedback and recomputes each row's class and
 * deduction plus the employee and total deductions. The register button copies the screen once
 * more, may ask about repeated relationships, and saves the employee and every dependent record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SQLite;

namespace kyuyo
{
    /// <summary>
    /// 本人・扶養親族情報の入力フォーム
    /// </summary>
    public class HuyouForm : Form
    {
        /// <summary>
        /// Year-end data for the employee; null until Load, and Feedback does nothing while it is
        /// null.
        /// </summary>
        NenmatsuData nenmatsuData;
        /// <summary>
        /// After ShowData this is the same object as nenmatsuData.empData, so edits made through
        /// either reference are shared.
        /// </summary>
        public EmployeeData empData;
        /// <summary>
        /// Stays false while Load fills the controls, so the TextChanged events raised by ShowData
        /// do not run a recalculation against records that are only half loaded.
        /// </summary>
        bool bInited = false;
        /// <summary>
        /// Dependent records loaded in ShowData; a screen row reaches its record through the index
        /// stored in its name box's Tag.
        /// </summary>
        HuyouShinzokuData[] dat;
        long empsno;
        /// <summary>
        /// Each array holds one entry per row, and the entry at index i is the control whose name
        /// ends in i.
        /// </summary>
        TextBox[] nameControls = new TextBox[HuyouShinzokuData.HUYOU_COUNT];
        ComboBox[] zokugaraControls = new ComboBox[HuyouShinzokuData.HUYOU_COUNT];
        DateControl[] birthDateControls = new DateControl[HuyouShinzokuData.HUYOU_COUNT];
        CheckBox[] doukyoControls = new CheckBox[HuyouShinzokuData.HUYOU_COUNT];
        ComboBox[] shougaishaKubunControls = new ComboBox[HuyouShinzokuData.HUYOU_COUNT];
        TextBox[] shokugyouControls = new TextBox[HuyouShinzokuData.HUYOU_COUNT];
        Label[] huyoukubunControls = new Label[HuyouShinzokuData.HUYOU_COUNT];
        KyuyoTextbox[] koujyoControls = new KyuyoTextbox[HuyouShinzokuData.HUYOU_COUNT];

        public HuyouForm(long empsno_)
        {
            empsno = empsno_;
            InitializeComponent();

            for (int i = 0; i < HuyouShinzokuData.HUYOU_COUNT; i++)
            {
                // Searching all children is needed because the row controls sit inside panels
                // within group boxes; a missing name makes [0] throw, and a control of another
                // type makes the cast throw.
                nameControls[i] = (TextBox)Controls.Find("huyouName" + i, true)[0];
                zokugaraControls[i] = (ComboBox)Controls.Find("huyouZokugara" + i, true)[0];
                birthDateControls[i] = (DateControl)Controls.Find("huyouBirthDate" + i, true)[0];
                doukyoControls[i] = (CheckBox)Controls.Find("huyouDoukyo" + i, true)[0];
                shougaishaKubunControls[i] = (ComboBox)Controls.Find("huyouShougaishakubun" + i, true)[0];
                shokugyouControls[i] = (TextBox)Controls.Find("huyouShokugyou" + i, true)[0];
                huyoukubunControls[i] = (Label)Controls.Find("huyoukubun" + i, true)[0];
                koujyoControls[i] = (KyuyoTextbox)Controls.Find("koujyo" + i, true)[0];
                birthDateControls[i].SetDateTime(DateTime.Today);
            }
        }

        /// <summary>
        /// All names are still empty here, so every row starts disabled; the SetKoujyo call inside
        /// EnableHuyou returns at once because bInited is false.
        /// </summary>
        private void HaiguuForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < HuyouShinzokuData.HUYOU_COUNT; i++)
            {
                this.EnableHuyou(i);
            }

            this.nenmatsuData = NenmatsuData.Load(empsno);
            ShowData();

            // The flag is set before the final SetKoujyo so that this first call is the one that
            // fills the class labels and the deduction boxes.
            bInited = true;

            SetKoujyo();
        }

        private void ShowData()
        {
            this.empData = nenmatsuData.empData;

            // The stored codes are used directly as list positions, so they must follow the item
            // order set in the designer, for example 0 for "でない".
            emp_shougaishakubun.SelectedIndex = (int)empData.shougaishakubun;
            emp_kahukubun.SelectedIndex = (int)empData.kahukubun;
            chkKinrouGakusei.Checked = empData.kinrougakuseikubun;
            chkSaigaisha.Checked = empData.saigaishakubun;
            chkGaikokujin.Checked = empData.gaikokujinkubun;

            this.dat = HuyouShinzokuData.Load(empsno);

            int i = 0;
            // This assumes Load returns no more records than there are rows; an extra record would
            // index past the control arrays.
            foreach (HuyouShinzokuData d in dat)
            {
                nameControls[i].Tag = i;
                nameControls[i].Text = d.hsz_name;
                zokugaraControls[i].Text = d.hsz_zokugara;
                doukyoControls[i].Checked = d.hsz_doukyo;
                // A stored date of "0001/01/01" counts as no date, and the control shows today
                // instead.
                if (d.hsz_birthdate == "0001/01/01")
                    birthDateControls[i].SetDateTime(DateTime.Today);
                else
                    birthDateControls[i].StrDate = d.hsz_birthdate;
                shougaishaKubunControls[i].SelectedIndex = (int)d.hsz_shougaisha;
                shokugyouControls[i].Text = d.hsz_job;

                i++;
            }
            // When the spouse row has no relationship, it defaults from the employee's sex: 0
            // gives 妻 and any other value gives 夫.
            if (huyouZokugara0.Text == "") huyouZokugara0.Text = empData.sex == 0 ? "妻" : "夫";
        }

        /// <summary>
        /// Wired to the cancel button, which is also the form's CancelButton, so Escape does the
        /// same; nothing is saved here.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 登録ボタン
        /// </summary>
        private void btnDecide_Click(object sender, EventArgs e)
        {
            // 画面の内容で更新
            this.Feedback();

            // Looks for relationships that repeat among filled rows, except those on the allowed
            // list. For example, two rows of 父 raise the question, while two rows of 子 do not. The
            // break leaves only the inner loop, so zokugara ends up holding the last repeated
            // relationship found.
            bool bExists = false;
            string zokugara = "";
            // empData.huyouShinzokuData points to this.dat, because SetKoujyo assigned it during
            // Load.
            for (int i = 0; i < empData.huyouShinzokuData.Length; i++)
            {
                if (!empData.huyouShinzokuData[i].IsUsed()) continue;
                if (empData.huyouShinzokuData[i].hsz_zokugara == "") continue;
                for (int j = i + 1; j < empData.huyouShinzokuData.Length; j++)
                {
                    if (empData.huyouShinzokuData[i].hsz_zokugara != empData.huyouShinzokuData[j].hsz_zokugara) continue;
                    if (empData.huyouShinzokuData[i].hsz_zokugara != "子" &&
                        empData.huyouShinzokuData[i].hsz_zokugara != "祖父" &&
                        empData.huyouShinzokuData[i].hsz_zokugara != "祖母" &&
                        empData.huyouShinzokuData[i].hsz_zokugara != "養父" &&
                        empData.huyouShinzokuData[i].hsz_zokugara != "養母")
                    {
                        bExists = true;
                        zokugara = empData.huyouShinzokuData[i].hsz_zokugara;
                        break;
                    }
                }
            }
            if (bExists)
            {
                if (Util.DialogYesNo("続柄が「" + zokugara + "」の人が複数いますが、登録してよろしいですか？") == DialogResult.No)
                {
                    // The button's DialogResult is OK, so the form would close after this handler;
                    // resetting it to None keeps the dialog open when the user answers No.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // The dependent count is recalculated from the edited rows before the employee record
            // is saved, so the stored count matches what was entered.
            this.empData.ReCalcHuyouShinzokuCount();
            this.empData.Save();
            // Every record is saved, including records for rows left empty.
            for (int i = 0; i < HuyouShinzokuData.HUYOU_COUNT; i++)
            { this.dat[i].Save(); }
        }

        private void haiguuName_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(0);
        }

        /// <summary>
        /// A row is enabled only while its name, with spaces trimmed, is not empty. When it is
        /// disabled, the occupation text is cleared and the box gets a fixed grey background. Each
        /// call ends with a recalculation, so typing a name updates the deductions at once.
        /// </summary>
        private void EnableHuyou(int index)
        {
            bool bEnable = this.nameControls[index].Text.Trim() != "";

            this.zokugaraControls[index].Enabled = bEnable;
            this.birthDateControls[index].Enabled = bEnable;
            this.doukyoControls[index].Enabled = bEnable;
            this.shougaishaKubunControls[index].Enabled = bEnable;

            this.shokugyouControls[index].Enabled = bEnable;
            if (bEnable)
            {
                this.shokugyouControls[index].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            }
            else
            {
                this.shokugyouControls[index].Text = "";
                this.shokugyouControls[index].BackColor = System.Drawing.Color.FromArgb(0xEC, 0xE9, 0xD8);
            }

            SetKoujyo();
        }

        /// <summary>
        /// Rows 1 to 8 each have a TextChanged handler that passes its own index; the spouse row
        /// uses haiguuName_TextChanged.
        /// </summary>
        private void huyouName1_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(1);
        }

        private void huyouName2_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(2);
        }

        private void huyouName3_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(3);
        }

        private void huyouName4_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(4);
        }

        private void huyouName5_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(5);
        }

        private void huyouName6_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(6);
        }

        private void huyouName7_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(7);
        }

        private void huyouName8_TextChanged(object sender, EventArgs e)
        {
            EnableHuyou(8);
        }

        /// <summary>
        /// Runs when focus leaves a name box. If the name was cleared, the row is disabled and its
        /// other fields go back to their defaults, so stale values do not count toward the
        /// deductions.
        /// </summary>
        private void Name_Leave(int idx)
        {
            if (!this.zokugaraControls[idx].Enabled)
            {
                this.zokugaraControls[idx].Text = "";
                this.birthDateControls[idx].SetDateTime(DateTime.Today);
                this.doukyoControls[idx].Checked = false;
                this.shougaishaKubunControls[idx].Text = "";
                this.shokugyouControls[idx].Text = "";
            }
        }

        /// <summary>
        /// Each Leave handler passes its row index to Name_Leave.
        /// </summary>
        private void huyouName0_Leave(object sender, EventArgs e)
        {
            Name_Leave(0);
        }

        private void huyouName1_Leave(object sender, EventArgs e)
        {
            Name_Leave(1);
        }

        private void huyouName2_Leave(object sender, EventArgs e)
        {
            Name_Leave(2);
        }

        private void huyouName3_Leave(object sender, EventArgs e)
        {
            Name_Leave(3);
        }

        private void huyouName4_Leave(object sender, EventArgs e)
        {
            Name_Leave(4);
        }

        private void huyouName5_Leave(object sender, EventArgs e)
        {
            Name_Leave(5);
        }

        private void huyouName6_Leave(object sender, EventArgs e)
        {
            Name_Leave(6);
        }

        private void huyouName7_Leave(object sender, EventArgs e)
        {
            Name_Leave(7);
        }

        private void huyouName8_Leave(object sender, EventArgs e)
        {
            Name_Leave(8);
        }

        /// <summary>
        /// 画面の入力内容を各項目にセット
        /// </summary>
        private void Feedback()
        {
            // Guards against calls made before Load has read the data.
            if (nenmatsuData == null) return;

            // 本人事項
            nenmatsuData.empData.shougaishakubun = emp_shougaishakubun.SelectedIndex;
            nenmatsuData.empData.kahukubun = emp_kahukubun.SelectedIndex;
            nenmatsuData.empData.kinrougakuseikubun = chkKinrouGakusei.Checked;
            nenmatsuData.empData.saigaishakubun = chkSaigaisha.Checked;
            nenmatsuData.empData.gaikokujinkubun = chkGaikokujin.Checked;

            // 扶養親族
            for (int i = 0; i < HuyouShinzokuData.HUYOU_COUNT; i++)
            {
                // The Tag set in ShowData picks the record, which decouples the screen row from
                // the array position.
                HuyouShinzokuData d = this.dat[(int)this.nameControls[i].Tag];
                d.hsz_name = this.nameControls[i].Text;
                d.hsz_zokugara = zokugaraControls[i].Text;
                d.hsz_birthdate = birthDateControls[i].StrDate;
                d.hsz_doukyo = doukyoControls[i].Checked;
                // SelectedIndex is stored as a code in the same item order that ShowData used to
                // select it.
                d.hsz_shougaisha = shougaishaKubunControls[i].SelectedIndex;
                d.hsz_job = shokugyouControls[i].Text;
            }
        }

        /// <summary>
        /// Central recalculation called by every change handler. After copying the screen into the
        /// records, it hands this.dat to the employee record so nenmatsuData.empData carries the
        /// edited rows. It then refreshes each row's class label and deduction, the employee's own
        /// deduction, and the total.
        /// </summary>
        private void SetKoujyo()
        {
            if (!bInited) return;

            this.Feedback();

            // This assignment must stay before the calculations below, because it keeps the
            // employee record pointing at the array that Feedback has just updated.
            nenmatsuData.empData.huyouShinzokuData = this.dat;

            for (int i = 0; i < HuyouShinzokuData.HUYOU_COUNT; i++)
            {
                HuyouShinzokuData d = this.dat[(int)this.nameControls[i].Tag];
                this.huyoukubunControls[i].Text = d.GetHuyoukubunString();
                this.koujyoControls[i].LongValue = d.CalcKoujyo();
            }
            txtHonninKoujyo.LongValue = NenmatsuData.CalcHonninJikouKoujyo(nenmatsuData.empData);
            txtKoujyoSum.LongValue = nenmatsuData.Calc16();
        }

        private void huyouDoukyo_Click(object sender, EventArgs e)
        {
            SetKoujyo();
        }

        private void huyouShougaishakubun_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetKoujyo();
        }

        /// <summary>
        /// Despite its name, the designer wires this to the Validated event of every row's birth
        /// date control.
        /// </summary>
        private void huyouBirthDate0_Leave(object sender, EventArgs e)
        {
            SetKoujyo();
        }

        private void honninJikou_Changed(object sender, EventArgs e)
        {
            SetKoujyo();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control does. F5 runs the
        /// register button, including its close with OK, and the enter-key focus move runs
        /// afterwards.
        /// </summary>
        private void HaiguuForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) this.btnDecide.PerformClick();
            MyForm.MoveFocusByEnterKey(this, e);
        }

        /// <summary>
        /// Wired to every row's disability combo box.
        /// </summary>
        private void shougaishaKubun_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetKoujyo();
        }

        /// <summary>
        /// Wired to the relationship combo box of every row. It fires only when an item is picked
        /// from the list, so typed text is taken up at the next recalculation or when the register
        /// button is clicked.
        /// </summary>
        private void huyouZokugara0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetKoujyo();
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label21;
        private Button btnDecide;
        private Button btnCancel;
		private Panel panel1;
		/// <summary>
		/// Row 0 is laid out further right than the other rows because its panel also holds the
		/// spouse caption label.
		/// </summary>
		private DateControl huyouBirthDate0;
		private KyuyoComboBox huyouShougaishakubun0;
		private CheckBox huyouDoukyo0;
        /// <summary>
        /// Its list holds only 妻 and 夫, while the other rows list parent, child and grandparent
        /// relationships.
        /// </summary>
        private KyuyoComboBox huyouZokugara0;
        private KyuyoTextbox huyouName0;
        private KyuyoComboBox huyouZokugara1;
        private KyuyoTextbox koujyo0;
		private KyuyoTextbox huyouShokugyou0;
		private KyuyoTextbox koujyo1;
		private KyuyoTextbox huyouShokugyou1;
		private DateControl huyouBirthDate1;
		private KyuyoComboBox huyouShougaishakubun1;
		private CheckBox huyouDoukyo1;
		private KyuyoTextbox huyouName1;
		private Panel panel2;
		private KyuyoTextbox koujyo2;
		private KyuyoTextbox huyouShokugyou2;
		private DateControl huyouBirthDate2;
		private KyuyoComboBox huyouShougaishakubun2;
		private CheckBox huyouDoukyo2;
		private KyuyoComboBox huyouZokugara2;
		private KyuyoTextbox huyouName2;
		private Panel panel3;
		private KyuyoTextbox koujyo3;
		private KyuyoTextbox huyouShokugyou3;
		private DateControl huyouBirthDate3;
		private KyuyoComboBox huyouShougaishakubun3;
		private CheckBox huyouDoukyo3;
		private KyuyoComboBox huyouZokugara3;
		private KyuyoTextbox huyouName3;
		private Panel panel4;
		private KyuyoTextbox koujyo4;
		private KyuyoTextbox huyouShokugyou4;
		private DateControl huyouBirthDate4;
		private KyuyoComboBox huyouShougaishakubun4;
		private CheckBox huyouDoukyo4;
		private KyuyoComboBox huyouZokugara4;
		private KyuyoTextbox huyouName4;
		private Panel panel5;
		private KyuyoTextbox koujyo5;
		private KyuyoTextbox huyouShokugyou5;
		private DateControl huyouBirthDate5;
		private KyuyoComboBox huyouShougaishakubun5;
		private CheckBox huyouDoukyo5;
		private KyuyoComboBox huyouZokugara5;
		private KyuyoTextbox huyouName5;
		private Panel panel6;
		private KyuyoTextbox koujyo6;
		private KyuyoTextbox huyouShokugyou6;
		private DateControl huyouBirthDate6;
		private KyuyoComboBox huyouShougaishakubun6;
		private CheckBox huyouDoukyo6;
		private KyuyoComboBox huyouZokugara6;
		private KyuyoTextbox huyouName6;
		private Panel panel7;
		private KyuyoTextbox koujyo7;
		private KyuyoTextbox huyouShokugyou7;
		private DateControl huyouBirthDate7;
		private KyuyoComboBox huyouShougaishakubun7;
		private CheckBox huyouDoukyo7;
		private KyuyoComboBox huyouZokugara7;
		private KyuyoTextbox huyouName7;
		private Panel panel8;
		private KyuyoTextbox koujyo8;
		private KyuyoTextbox huyouShokugyou8;
		private DateControl huyouBirthDate8;
		private KyuyoComboBox huyouShougaishakubun8;
		private CheckBox huyouDoukyo8;
		private KyuyoComboBox huyouZokugara8;
		private KyuyoTextbox huyouName8;
		private Panel panel9;
		private Label label6;
		/// <summary>
		/// The item order here sets the stored widow code, from 0 for "でない" to 3 for "寡夫".
		/// </summary>
		private KyuyoComboBox emp_kahukubun;
		private KyuyoComboBox emp_shougaishakubun;
		private Label label19;
		private Label label17;
		private CheckBox chkKinrouGakusei;
		private Label label20;
        private Label label10;
        private Label huyoukubun0;
        private Label huyoukubun1;
        private Label huyoukubun2;
        private Label huyoukubun3;
        private Label huyoukubun4;
        private Label huyoukubun5;
        private Label huyoukubun6;
        private Label huyoukubun7;
        private Label huyoukubun8;
        /// <summary>
        /// Shows the value returned by nenmatsuData.Calc16 and is read-only.
        /// </summary>
        private KyuyoTextbox txtKoujyoSum;
        private CheckBox chkSaigaisha;
        private CheckBox chkGaikokujin;
        private Label label23;
        private KyuyoTextbox txtHonninKoujyo;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		/// <summary>
		/// デザイン用の変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer code never assigns components, so only the base class disposal runs.
			if (disposing && components != null)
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.huyouDoukyo0 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.huyoukubun0 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.huyoukubun1 = new System.Windows.Forms.Label();
            this.huyouDoukyo1 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.huyoukubun2 = new System.Windows.Forms.Label();
            this.huyouDoukyo2 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.huyoukubun3 = new System.Windows.Forms.Label();
            this.huyouDoukyo3 = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.huyoukubun4 = new System.Windows.Forms.Label();
            this.huyouDoukyo4 = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.huyoukubun5 = new System.Windows.Forms.Label();
            this.huyouDoukyo5 = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.huyoukubun6 = new System.Windows.Forms.Label();
            this.huyouDoukyo6 = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.huyoukubun7 = new System.Windows.Forms.Label();
            this.huyouDoukyo7 = new System.Windows.Forms.CheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.huyoukubun8 = new System.Windows.Forms.Label();
            this.huyouDoukyo8 = new System.Windows.Forms.CheckBox();
            this.btnDecide = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.chkKinrouGakusei = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.chkSaigaisha = new System.Windows.Forms.CheckBox();
            this.chkGaikokujin = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.koujyo8 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou8 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate8 = new kyuyo.DateControl();
            this.huyouShougaishakubun8 = new kyuyo.KyuyoComboBox();
            this.huyouZokugara8 = new kyuyo.KyuyoComboBox();
            this.huyouName8 = new kyuyo.KyuyoTextbox();
            this.koujyo7 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou7 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate7 = new kyuyo.DateControl();
            this.huyouShougaishakubun7 = new kyuyo.KyuyoComboBox();
            this.huyouZokugara7 = new kyuyo.KyuyoComboBox();
            this.huyouName7 = new kyuyo.KyuyoTextbox();
            this.koujyo6 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou6 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate6 = new kyuyo.DateControl();
            this.huyouShougaishakubun6 = new kyuyo.KyuyoComboBox();
            this.huyouZokugara6 = new kyuyo.KyuyoComboBox();
            this.huyouName6 = new kyuyo.KyuyoTextbox();
            this.koujyo5 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou5 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate5 = new kyuyo.DateControl();
            this.huyouShougaishakubun5 = new kyuyo.KyuyoComboBox();
            this.huyouZokugara5 = new kyuyo.KyuyoComboBox();
            this.huyouName5 = new kyuyo.KyuyoTextbox();
            this.koujyo4 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou4 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate4 = new kyuyo.DateControl();
            this.huyouShougaishakubun4 = new kyuyo.KyuyoComboBox();
            this.huyouZokugara4 = new kyuyo.KyuyoComboBox();
            this.huyouName4 = new kyuyo.KyuyoTextbox();
            this.koujyo3 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou3 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate3 = new kyuyo.DateControl();
            this.huyouShougaishakubun3 = new kyuyo.KyuyoComboBox();
            this.huyouZokugara3 = new kyuyo.KyuyoComboBox();
            this.huyouName3 = new kyuyo.KyuyoTextbox();
            this.koujyo2 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou2 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate2 = new kyuyo.DateControl();
            this.huyouShougaishakubun2 = new kyuyo.KyuyoComboBox();
            this.huyouZokugara2 = new kyuyo.KyuyoComboBox();
            this.huyouName2 = new kyuyo.KyuyoTextbox();
            this.koujyo1 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou1 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate1 = new kyuyo.DateControl();
            this.huyouShougaishakubun1 = new kyuyo.KyuyoComboBox();
            this.huyouZokugara1 = new kyuyo.KyuyoComboBox();
            this.huyouName1 = new kyuyo.KyuyoTextbox();
            this.koujyo0 = new kyuyo.KyuyoTextbox();
            this.huyouShokugyou0 = new kyuyo.KyuyoTextbox();
            this.huyouBirthDate0 = new kyuyo.DateControl();
            this.huyouShougaishakubun0 = new kyuyo.KyuyoComboBox();
            this.huyouName0 = new kyuyo.KyuyoTextbox();
            this.huyouZokugara0 = new kyuyo.KyuyoComboBox();
            this.txtHonninKoujyo = new kyuyo.KyuyoTextbox();
            this.emp_kahukubun = new kyuyo.KyuyoComboBox();
            this.emp_shougaishakubun = new kyuyo.KyuyoComboBox();
            this.txtKoujyoSum = new kyuyo.KyuyoTextbox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 150;
            this.label1.Text = "配偶者";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(126, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 152;
            this.label2.Text = "氏名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(246, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 153;
            this.label3.Text = "続柄";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(343, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 154;
            this.label4.Text = "生年月日";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(468, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.TabIndex = 157;
            this.label5.Text = "同居";
            // 
            // huyouDoukyo0
            // 
            this.huyouDoukyo0.AutoSize = true;
            this.huyouDoukyo0.Location = new System.Drawing.Point(479, 8);
            this.huyouDoukyo0.Name = "huyouDoukyo0";
            this.huyouDoukyo0.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo0.TabIndex = 4;
            this.huyouDoukyo0.Text = " ";
            this.huyouDoukyo0.UseVisualStyleBackColor = true;
            this.huyouDoukyo0.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.huyoukubun0);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.koujyo0);
            this.panel1.Controls.Add(this.huyouShokugyou0);
            this.panel1.Controls.Add(this.huyouBirthDate0);
            this.panel1.Controls.Add(this.huyouShougaishakubun0);
            this.panel1.Controls.Add(this.huyouName0);
            this.panel1.Controls.Add(this.huyouDoukyo0);
            this.panel1.Controls.Add(this.huyouZokugara0);
            this.panel1.Location = new System.Drawing.Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(782, 29);
            this.panel1.TabIndex = 0;
            // 
            // huyoukubun0
            // 
            this.huyoukubun0.AutoSize = true;
            this.huyoukubun0.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun0.Location = new System.Drawing.Point(626, 6);
            this.huyoukubun0.Name = "huyoukubun0";
            this.huyoukubun0.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun0.TabIndex = 6;
            this.huyoukubun0.Text = "一般";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(515, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 162;
            this.label7.Text = "障害者区分";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(613, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 163;
            this.label8.Text = "扶養区分";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.huyoukubun1);
            this.panel2.Controls.Add(this.koujyo1);
            this.panel2.Controls.Add(this.huyouShokugyou1);
            this.panel2.Controls.Add(this.huyouBirthDate1);
            this.panel2.Controls.Add(this.huyouShougaishakubun1);
            this.panel2.Controls.Add(this.huyouDoukyo1);
            this.panel2.Controls.Add(this.huyouZokugara1);
            this.panel2.Controls.Add(this.huyouName1);
            this.panel2.Location = new System.Drawing.Point(74, 57);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(711, 29);
            this.panel2.TabIndex = 1;
            // 
            // huyoukubun1
            // 
            this.huyoukubun1.AutoSize = true;
            this.huyoukubun1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun1.Location = new System.Drawing.Point(555, 6);
            this.huyoukubun1.Name = "huyoukubun1";
            this.huyoukubun1.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun1.TabIndex = 5;
            this.huyoukubun1.Text = "一般";
            // 
            // huyouDoukyo1
            // 
            this.huyouDoukyo1.AutoSize = true;
            this.huyouDoukyo1.Location = new System.Drawing.Point(408, 8);
            this.huyouDoukyo1.Name = "huyouDoukyo1";
            this.huyouDoukyo1.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo1.TabIndex = 3;
            this.huyouDoukyo1.Text = " ";
            this.huyouDoukyo1.UseVisualStyleBackColor = true;
            this.huyouDoukyo1.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(3, 57);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label9.Size = new System.Drawing.Size(72, 229);
            this.label9.TabIndex = 150;
            this.label9.Text = "扶養  親族";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.huyoukubun2);
            this.panel3.Controls.Add(this.koujyo2);
            this.panel3.Controls.Add(this.huyouShokugyou2);
            this.panel3.Controls.Add(this.huyouBirthDate2);
            this.panel3.Controls.Add(this.huyouShougaishakubun2);
            this.panel3.Controls.Add(this.huyouDoukyo2);
            this.panel3.Controls.Add(this.huyouZokugara2);
            this.panel3.Controls.Add(this.huyouName2);
            this.panel3.Location = new System.Drawing.Point(74, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(711, 29);
            this.panel3.TabIndex = 2;
            // 
            // huyoukubun2
            // 
            this.huyoukubun2.AutoSize = true;
            this.huyoukubun2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun2.Location = new System.Drawing.Point(555, 6);
            this.huyoukubun2.Name = "huyoukubun2";
            this.huyoukubun2.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun2.TabIndex = 166;
            this.huyoukubun2.Text = "一般";
            // 
            // huyouDoukyo2
            // 
            this.huyouDoukyo2.AutoSize = true;
            this.huyouDoukyo2.Location = new System.Drawing.Point(408, 8);
            this.huyouDoukyo2.Name = "huyouDoukyo2";
            this.huyouDoukyo2.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo2.TabIndex = 158;
            this.huyouDoukyo2.Text = " ";
            this.huyouDoukyo2.UseVisualStyleBackColor = true;
            this.huyouDoukyo2.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.huyoukubun3);
            this.panel4.Controls.Add(this.koujyo3);
            this.panel4.Controls.Add(this.huyouShokugyou3);
            this.panel4.Controls.Add(this.huyouBirthDate3);
            this.panel4.Controls.Add(this.huyouShougaishakubun3);
            this.panel4.Controls.Add(this.huyouDoukyo3);
            this.panel4.Controls.Add(this.huyouZokugara3);
            this.panel4.Controls.Add(this.huyouName3);
            this.panel4.Location = new System.Drawing.Point(74, 117);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(711, 29);
            this.panel4.TabIndex = 3;
            // 
            // huyoukubun3
            // 
            this.huyoukubun3.AutoSize = true;
            this.huyoukubun3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun3.Location = new System.Drawing.Point(555, 6);
            this.huyoukubun3.Name = "huyoukubun3";
            this.huyoukubun3.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun3.TabIndex = 167;
            this.huyoukubun3.Text = "一般";
            // 
            // huyouDoukyo3
            // 
            this.huyouDoukyo3.AutoSize = true;
            this.huyouDoukyo3.Location = new System.Drawing.Point(408, 8);
            this.huyouDoukyo3.Name = "huyouDoukyo3";
            this.huyouDoukyo3.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo3.TabIndex = 158;
            this.huyouDoukyo3.Text = " ";
            this.huyouDoukyo3.UseVisualStyleBackColor = true;
            this.huyouDoukyo3.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.huyoukubun4);
            this.panel5.Controls.Add(this.koujyo4);
            this.panel5.Controls.Add(this.huyouShokugyou4);
            this.panel5.Controls.Add(this.huyouBirthDate4);
            this.panel5.Controls.Add(this.huyouShougaishakubun4);
            this.panel5.Controls.Add(this.huyouDoukyo4);
            this.panel5.Controls.Add(this.huyouZokugara4);
            this.panel5.Controls.Add(this.huyouName4);
            this.panel5.Location = new System.Drawing.Point(74, 148);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(711, 29);
            this.panel5.TabIndex = 4;
            // 
            // huyoukubun4
            // 
            this.huyoukubun4.AutoSize = true;
            this.huyoukubun4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun4.Location = new System.Drawing.Point(555, 6);
            this.huyoukubun4.Name = "huyoukubun4";
            this.huyoukubun4.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun4.TabIndex = 168;
            this.huyoukubun4.Text = "一般";
            // 
            // huyouDoukyo4
            // 
            this.huyouDoukyo4.AutoSize = true;
            this.huyouDoukyo4.Location = new System.Drawing.Point(408, 8);
            this.huyouDoukyo4.Name = "huyouDoukyo4";
            this.huyouDoukyo4.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo4.TabIndex = 158;
            this.huyouDoukyo4.Text = " ";
            this.huyouDoukyo4.UseVisualStyleBackColor = true;
            this.huyouDoukyo4.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.huyoukubun5);
            this.panel6.Controls.Add(this.koujyo5);
            this.panel6.Controls.Add(this.huyouShokugyou5);
            this.panel6.Controls.Add(this.huyouBirthDate5);
            this.panel6.Controls.Add(this.huyouShougaishakubun5);
            this.panel6.Controls.Add(this.huyouDoukyo5);
            this.panel6.Controls.Add(this.huyouZokugara5);
            this.panel6.Controls.Add(this.huyouName5);
            this.panel6.Location = new System.Drawing.Point(74, 176);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(711, 29);
            this.panel6.TabIndex = 5;
            // 
            // huyoukubun5
            // 
            this.huyoukubun5.AutoSize = true;
            this.huyoukubun5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun5.Location = new System.Drawing.Point(555, 5);
            this.huyoukubun5.Name = "huyoukubun5";
            this.huyoukubun5.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun5.TabIndex = 169;
            this.huyoukubun5.Text = "一般";
            // 
            // huyouDoukyo5
            // 
            this.huyouDoukyo5.AutoSize = true;
            this.huyouDoukyo5.Location = new System.Drawing.Point(408, 8);
            this.huyouDoukyo5.Name = "huyouDoukyo5";
            this.huyouDoukyo5.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo5.TabIndex = 158;
            this.huyouDoukyo5.Text = " ";
            this.huyouDoukyo5.UseVisualStyleBackColor = true;
            this.huyouDoukyo5.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.huyoukubun6);
            this.panel7.Controls.Add(this.koujyo6);
            this.panel7.Controls.Add(this.huyouShokugyou6);
            this.panel7.Controls.Add(this.huyouBirthDate6);
            this.panel7.Controls.Add(this.huyouShougaishakubun6);
            this.panel7.Controls.Add(this.huyouDoukyo6);
            this.panel7.Controls.Add(this.huyouZokugara6);
            this.panel7.Controls.Add(this.huyouName6);
            this.panel7.Location = new System.Drawing.Point(74, 204);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(711, 29);
            this.panel7.TabIndex = 6;
            // 
            // huyoukubun6
            // 
            this.huyoukubun6.AutoSize = true;
            this.huyoukubun6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun6.Location = new System.Drawing.Point(555, 4);
            this.huyoukubun6.Name = "huyoukubun6";
            this.huyoukubun6.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun6.TabIndex = 170;
            this.huyoukubun6.Text = "一般";
            // 
            // huyouDoukyo6
            // 
            this.huyouDoukyo6.AutoSize = true;
            this.huyouDoukyo6.Location = new System.Drawing.Point(408, 8);
            this.huyouDoukyo6.Name = "huyouDoukyo6";
            this.huyouDoukyo6.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo6.TabIndex = 158;
            this.huyouDoukyo6.Text = " ";
            this.huyouDoukyo6.UseVisualStyleBackColor = true;
            this.huyouDoukyo6.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.huyoukubun7);
            this.panel8.Controls.Add(this.koujyo7);
            this.panel8.Controls.Add(this.huyouShokugyou7);
            this.panel8.Controls.Add(this.huyouBirthDate7);
            this.panel8.Controls.Add(this.huyouShougaishakubun7);
            this.panel8.Controls.Add(this.huyouDoukyo7);
            this.panel8.Controls.Add(this.huyouZokugara7);
            this.panel8.Controls.Add(this.huyouName7);
            this.panel8.Location = new System.Drawing.Point(74, 232);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(711, 29);
            this.panel8.TabIndex = 7;
            // 
            // huyoukubun7
            // 
            this.huyoukubun7.AutoSize = true;
            this.huyoukubun7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun7.Location = new System.Drawing.Point(555, 6);
            this.huyoukubun7.Name = "huyoukubun7";
            this.huyoukubun7.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun7.TabIndex = 171;
            this.huyoukubun7.Text = "一般";
            // 
            // huyouDoukyo7
            // 
            this.huyouDoukyo7.AutoSize = true;
            this.huyouDoukyo7.Location = new System.Drawing.Point(408, 8);
            this.huyouDoukyo7.Name = "huyouDoukyo7";
            this.huyouDoukyo7.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo7.TabIndex = 158;
            this.huyouDoukyo7.Text = " ";
            this.huyouDoukyo7.UseVisualStyleBackColor = true;
            this.huyouDoukyo7.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.huyoukubun8);
            this.panel9.Controls.Add(this.koujyo8);
            this.panel9.Controls.Add(this.huyouShokugyou8);
            this.panel9.Controls.Add(this.huyouBirthDate8);
            this.panel9.Controls.Add(this.huyouShougaishakubun8);
            this.panel9.Controls.Add(this.huyouDoukyo8);
            this.panel9.Controls.Add(this.huyouZokugara8);
            this.panel9.Controls.Add(this.huyouName8);
            this.panel9.Location = new System.Drawing.Point(74, 260);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(711, 29);
            this.panel9.TabIndex = 8;
            // 
            // huyoukubun8
            // 
            this.huyoukubun8.AutoSize = true;
            this.huyoukubun8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyoukubun8.Location = new System.Drawing.Point(555, 6);
            this.huyoukubun8.Name = "huyoukubun8";
            this.huyoukubun8.Size = new System.Drawing.Size(40, 16);
            this.huyoukubun8.TabIndex = 172;
            this.huyoukubun8.Text = "一般";
            // 
            // huyouDoukyo8
            // 
            this.huyouDoukyo8.AutoSize = true;
            this.huyouDoukyo8.Location = new System.Drawing.Point(408, 8);
            this.huyouDoukyo8.Name = "huyouDoukyo8";
            this.huyouDoukyo8.Size = new System.Drawing.Size(28, 16);
            this.huyouDoukyo8.TabIndex = 158;
            this.huyouDoukyo8.Text = " ";
            this.huyouDoukyo8.UseVisualStyleBackColor = true;
            this.huyouDoukyo8.Click += new System.EventHandler(this.huyouDoukyo_Click);
            // 
            // btnDecide
            // 
            this.btnDecide.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDecide.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDecide.Location = new System.Drawing.Point(504, 420);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.Size = new System.Drawing.Size(86, 28);
            this.btnDecide.TabIndex = 2;
            this.btnDecide.Text = "登録";
            this.btnDecide.UseVisualStyleBackColor = true;
            this.btnDecide.Click += new System.EventHandler(this.btnDecide_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(596, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(703, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 16);
            this.label10.TabIndex = 180;
            this.label10.Text = "控除額";
            // 
            // chkKinrouGakusei
            // 
            this.chkKinrouGakusei.AutoSize = true;
            this.chkKinrouGakusei.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKinrouGakusei.Location = new System.Drawing.Point(575, 28);
            this.chkKinrouGakusei.Name = "chkKinrouGakusei";
            this.chkKinrouGakusei.Size = new System.Drawing.Size(32, 20);
            this.chkKinrouGakusei.TabIndex = 5;
            this.chkKinrouGakusei.Text = " ";
            this.chkKinrouGakusei.UseVisualStyleBackColor = true;
            this.chkKinrouGakusei.Click += new System.EventHandler(this.honninJikou_Changed);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(469, 23);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label17.Size = new System.Drawing.Size(100, 23);
            this.label17.TabIndex = 4;
            this.label17.Text = "勤労学生";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.Location = new System.Drawing.Point(243, 23);
            this.label19.Name = "label19";
            this.label19.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label19.Size = new System.Drawing.Size(100, 23);
            this.label19.TabIndex = 2;
            this.label19.Text = "寡婦区分";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.Location = new System.Drawing.Point(16, 23);
            this.label20.Name = "label20";
            this.label20.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label20.Size = new System.Drawing.Size(100, 23);
            this.label20.TabIndex = 0;
            this.label20.Text = "障害者区分";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(16, 45);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label6.Size = new System.Drawing.Size(100, 23);
            this.label6.TabIndex = 6;
            this.label6.Text = "災害者";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(243, 45);
            this.label21.Name = "label21";
            this.label21.Padding = new System.Windows.Forms.Padding(5, 3, 4, 2);
            this.label21.Size = new System.Drawing.Size(100, 23);
            this.label21.TabIndex = 8;
            this.label21.Text = "外国人";
            // 
            // chkSaigaisha
            // 
            this.chkSaigaisha.AutoSize = true;
            this.chkSaigaisha.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSaigaisha.Location = new System.Drawing.Point(122, 51);
            this.chkSaigaisha.Name = "chkSaigaisha";
            this.chkSaigaisha.Size = new System.Drawing.Size(32, 20);
            this.chkSaigaisha.TabIndex = 7;
            this.chkSaigaisha.Text = " ";
            this.chkSaigaisha.UseVisualStyleBackColor = true;
            this.chkSaigaisha.Click += new System.EventHandler(this.honninJikou_Changed);
            // 
            // chkGaikokujin
            // 
            this.chkGaikokujin.AutoSize = true;
            this.chkGaikokujin.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGaikokujin.Location = new System.Drawing.Point(349, 51);
            this.chkGaikokujin.Name = "chkGaikokujin";
            this.chkGaikokujin.Size = new System.Drawing.Size(32, 20);
            this.chkGaikokujin.TabIndex = 9;
            this.chkGaikokujin.Text = " ";
            this.chkGaikokujin.UseVisualStyleBackColor = true;
            this.chkGaikokujin.Click += new System.EventHandler(this.honninJikou_Changed);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label23.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label23.Location = new System.Drawing.Point(704, 23);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 16);
            this.label23.TabIndex = 10;
            this.label23.Text = "控除額";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.txtHonninKoujyo);
            this.groupBox1.Controls.Add(this.chkGaikokujin);
            this.groupBox1.Controls.Add(this.chkSaigaisha);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.chkKinrouGakusei);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.emp_kahukubun);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.emp_shougaishakubun);
            this.groupBox1.Location = new System.Drawing.Point(7, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(791, 84);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "本人事項";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Controls.Add(this.panel8);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(7, 113);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(791, 302);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "扶養親族情報";
            // 
            // koujyo8
            // 
            this.koujyo8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo8.Description = null;
            this.koujyo8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo8.FormatMoney = true;
            this.koujyo8.Location = new System.Drawing.Point(612, 2);
            this.koujyo8.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo8.MaxValue = 9223372036854775807;
            this.koujyo8.MinValue = -9223372036854775808;
            this.koujyo8.Multiline = true;
            this.koujyo8.Name = "koujyo8";
            this.koujyo8.ReadOnly = true;
            this.koujyo8.Size = new System.Drawing.Size(90, 23);
            this.koujyo8.TabIndex = 171;
            this.koujyo8.TabStop = false;
            this.koujyo8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo8.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou8
            // 
            this.huyouShokugyou8.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou8.Description = null;
            this.huyouShokugyou8.Enabled = false;
            this.huyouShokugyou8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou8.FormatMoney = false;
            this.huyouShokugyou8.Location = new System.Drawing.Point(587, 2);
            this.huyouShokugyou8.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou8.MaxValue = 9223372036854775807;
            this.huyouShokugyou8.MinValue = -9223372036854775808;
            this.huyouShokugyou8.Multiline = true;
            this.huyouShokugyou8.Name = "huyouShokugyou8";
            this.huyouShokugyou8.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou8.TabIndex = 162;
            this.huyouShokugyou8.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou8.Visible = false;
            // 
            // huyouBirthDate8
            // 
            this.huyouBirthDate8.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate8.Location = new System.Drawing.Point(231, 2);
            this.huyouBirthDate8.Name = "huyouBirthDate8";
            this.huyouBirthDate8.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate8.StrDate = "2008/11/18";
            this.huyouBirthDate8.TabIndex = 156;
            this.huyouBirthDate8.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun8
            // 
            this.huyouShougaishakubun8.Description = null;
            this.huyouShougaishakubun8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun8.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun8.FormattingEnabled = true;
            this.huyouShougaishakubun8.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun8.Location = new System.Drawing.Point(435, 0);
            this.huyouShougaishakubun8.Name = "huyouShougaishakubun8";
            this.huyouShougaishakubun8.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun8.TabIndex = 160;
            this.huyouShougaishakubun8.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouZokugara8
            // 
            this.huyouZokugara8.Description = null;
            this.huyouZokugara8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara8.FormattingEnabled = true;
            this.huyouZokugara8.Items.AddRange(new object[] {
            "父",
            "母",
            "子",
            "長男",
            "長女",
            "次男",
            "次女",
            "三男",
            "三女",
            "祖父",
            "祖母",
            "義父",
            "義母"});
            this.huyouZokugara8.Location = new System.Drawing.Point(157, 3);
            this.huyouZokugara8.Name = "huyouZokugara8";
            this.huyouZokugara8.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara8.TabIndex = 155;
            this.huyouZokugara8.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // huyouName8
            // 
            this.huyouName8.BackColor = System.Drawing.Color.White;
            this.huyouName8.Description = null;
            this.huyouName8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName8.FormatMoney = false;
            this.huyouName8.Location = new System.Drawing.Point(3, 3);
            this.huyouName8.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName8.MaxValue = 9223372036854775807;
            this.huyouName8.MinValue = -9223372036854775808;
            this.huyouName8.Multiline = true;
            this.huyouName8.Name = "huyouName8";
            this.huyouName8.Size = new System.Drawing.Size(141, 23);
            this.huyouName8.TabIndex = 151;
            this.huyouName8.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName8.TextChanged += new System.EventHandler(this.huyouName8_TextChanged);
            this.huyouName8.Leave += new System.EventHandler(this.huyouName8_Leave);
            // 
            // koujyo7
            // 
            this.koujyo7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo7.Description = null;
            this.koujyo7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo7.FormatMoney = true;
            this.koujyo7.Location = new System.Drawing.Point(612, 3);
            this.koujyo7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo7.MaxValue = 9223372036854775807;
            this.koujyo7.MinValue = -9223372036854775808;
            this.koujyo7.Multiline = true;
            this.koujyo7.Name = "koujyo7";
            this.koujyo7.ReadOnly = true;
            this.koujyo7.Size = new System.Drawing.Size(90, 23);
            this.koujyo7.TabIndex = 170;
            this.koujyo7.TabStop = false;
            this.koujyo7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo7.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou7
            // 
            this.huyouShokugyou7.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou7.Description = null;
            this.huyouShokugyou7.Enabled = false;
            this.huyouShokugyou7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou7.FormatMoney = false;
            this.huyouShokugyou7.Location = new System.Drawing.Point(587, 4);
            this.huyouShokugyou7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou7.MaxValue = 9223372036854775807;
            this.huyouShokugyou7.MinValue = -9223372036854775808;
            this.huyouShokugyou7.Multiline = true;
            this.huyouShokugyou7.Name = "huyouShokugyou7";
            this.huyouShokugyou7.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou7.TabIndex = 162;
            this.huyouShokugyou7.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou7.Visible = false;
            // 
            // huyouBirthDate7
            // 
            this.huyouBirthDate7.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate7.Location = new System.Drawing.Point(231, 2);
            this.huyouBirthDate7.Name = "huyouBirthDate7";
            this.huyouBirthDate7.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate7.StrDate = "2008/11/18";
            this.huyouBirthDate7.TabIndex = 156;
            this.huyouBirthDate7.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun7
            // 
            this.huyouShougaishakubun7.Description = null;
            this.huyouShougaishakubun7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun7.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun7.FormattingEnabled = true;
            this.huyouShougaishakubun7.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun7.Location = new System.Drawing.Point(435, 3);
            this.huyouShougaishakubun7.Name = "huyouShougaishakubun7";
            this.huyouShougaishakubun7.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun7.TabIndex = 160;
            this.huyouShougaishakubun7.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouZokugara7
            // 
            this.huyouZokugara7.Description = null;
            this.huyouZokugara7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara7.FormattingEnabled = true;
            this.huyouZokugara7.Items.AddRange(new object[] {
            "父",
            "母",
            "子",
            "長男",
            "長女",
            "次男",
            "次女",
            "三男",
            "三女",
            "祖父",
            "祖母",
            "義父",
            "義母"});
            this.huyouZokugara7.Location = new System.Drawing.Point(157, 3);
            this.huyouZokugara7.Name = "huyouZokugara7";
            this.huyouZokugara7.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara7.TabIndex = 155;
            this.huyouZokugara7.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // huyouName7
            // 
            this.huyouName7.BackColor = System.Drawing.Color.White;
            this.huyouName7.Description = null;
            this.huyouName7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName7.FormatMoney = false;
            this.huyouName7.Location = new System.Drawing.Point(3, 3);
            this.huyouName7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName7.MaxValue = 9223372036854775807;
            this.huyouName7.MinValue = -9223372036854775808;
            this.huyouName7.Multiline = true;
            this.huyouName7.Name = "huyouName7";
            this.huyouName7.Size = new System.Drawing.Size(141, 23);
            this.huyouName7.TabIndex = 151;
            this.huyouName7.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName7.TextChanged += new System.EventHandler(this.huyouName7_TextChanged);
            this.huyouName7.Leave += new System.EventHandler(this.huyouName7_Leave);
            // 
            // koujyo6
            // 
            this.koujyo6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo6.Description = null;
            this.koujyo6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo6.FormatMoney = true;
            this.koujyo6.Location = new System.Drawing.Point(612, 3);
            this.koujyo6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo6.MaxValue = 9223372036854775807;
            this.koujyo6.MinValue = -9223372036854775808;
            this.koujyo6.Multiline = true;
            this.koujyo6.Name = "koujyo6";
            this.koujyo6.ReadOnly = true;
            this.koujyo6.Size = new System.Drawing.Size(90, 23);
            this.koujyo6.TabIndex = 169;
            this.koujyo6.TabStop = false;
            this.koujyo6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo6.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou6
            // 
            this.huyouShokugyou6.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou6.Description = null;
            this.huyouShokugyou6.Enabled = false;
            this.huyouShokugyou6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou6.FormatMoney = false;
            this.huyouShokugyou6.Location = new System.Drawing.Point(587, 4);
            this.huyouShokugyou6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou6.MaxValue = 9223372036854775807;
            this.huyouShokugyou6.MinValue = -9223372036854775808;
            this.huyouShokugyou6.Multiline = true;
            this.huyouShokugyou6.Name = "huyouShokugyou6";
            this.huyouShokugyou6.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou6.TabIndex = 162;
            this.huyouShokugyou6.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou6.Visible = false;
            // 
            // huyouBirthDate6
            // 
            this.huyouBirthDate6.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate6.Location = new System.Drawing.Point(231, 2);
            this.huyouBirthDate6.Name = "huyouBirthDate6";
            this.huyouBirthDate6.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate6.StrDate = "2008/11/18";
            this.huyouBirthDate6.TabIndex = 156;
            this.huyouBirthDate6.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun6
            // 
            this.huyouShougaishakubun6.Description = null;
            this.huyouShougaishakubun6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun6.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun6.FormattingEnabled = true;
            this.huyouShougaishakubun6.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun6.Location = new System.Drawing.Point(435, 2);
            this.huyouShougaishakubun6.Name = "huyouShougaishakubun6";
            this.huyouShougaishakubun6.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun6.TabIndex = 160;
            this.huyouShougaishakubun6.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouZokugara6
            // 
            this.huyouZokugara6.Description = null;
            this.huyouZokugara6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara6.FormattingEnabled = true;
            this.huyouZokugara6.Items.AddRange(new object[] {
            "父",
            "母",
            "子",
            "長男",
            "長女",
            "次男",
            "次女",
            "三男",
            "三女",
            "祖父",
            "祖母",
            "義父",
            "義母"});
            this.huyouZokugara6.Location = new System.Drawing.Point(157, 3);
            this.huyouZokugara6.Name = "huyouZokugara6";
            this.huyouZokugara6.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara6.TabIndex = 155;
            this.huyouZokugara6.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // huyouName6
            // 
            this.huyouName6.BackColor = System.Drawing.Color.White;
            this.huyouName6.Description = null;
            this.huyouName6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName6.FormatMoney = false;
            this.huyouName6.Location = new System.Drawing.Point(3, 3);
            this.huyouName6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName6.MaxValue = 9223372036854775807;
            this.huyouName6.MinValue = -9223372036854775808;
            this.huyouName6.Multiline = true;
            this.huyouName6.Name = "huyouName6";
            this.huyouName6.Size = new System.Drawing.Size(141, 23);
            this.huyouName6.TabIndex = 151;
            this.huyouName6.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName6.TextChanged += new System.EventHandler(this.huyouName6_TextChanged);
            this.huyouName6.Leave += new System.EventHandler(this.huyouName6_Leave);
            // 
            // koujyo5
            // 
            this.koujyo5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo5.Description = null;
            this.koujyo5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo5.FormatMoney = true;
            this.koujyo5.Location = new System.Drawing.Point(612, 3);
            this.koujyo5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo5.MaxValue = 9223372036854775807;
            this.koujyo5.MinValue = -9223372036854775808;
            this.koujyo5.Multiline = true;
            this.koujyo5.Name = "koujyo5";
            this.koujyo5.ReadOnly = true;
            this.koujyo5.Size = new System.Drawing.Size(90, 23);
            this.koujyo5.TabIndex = 168;
            this.koujyo5.TabStop = false;
            this.koujyo5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo5.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou5
            // 
            this.huyouShokugyou5.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou5.Description = null;
            this.huyouShokugyou5.Enabled = false;
            this.huyouShokugyou5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou5.FormatMoney = false;
            this.huyouShokugyou5.Location = new System.Drawing.Point(587, 4);
            this.huyouShokugyou5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou5.MaxValue = 9223372036854775807;
            this.huyouShokugyou5.MinValue = -9223372036854775808;
            this.huyouShokugyou5.Multiline = true;
            this.huyouShokugyou5.Name = "huyouShokugyou5";
            this.huyouShokugyou5.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou5.TabIndex = 162;
            this.huyouShokugyou5.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou5.Visible = false;
            // 
            // huyouBirthDate5
            // 
            this.huyouBirthDate5.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate5.Location = new System.Drawing.Point(231, 2);
            this.huyouBirthDate5.Name = "huyouBirthDate5";
            this.huyouBirthDate5.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate5.StrDate = "2008/11/18";
            this.huyouBirthDate5.TabIndex = 156;
            this.huyouBirthDate5.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun5
            // 
            this.huyouShougaishakubun5.Description = null;
            this.huyouShougaishakubun5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun5.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun5.FormattingEnabled = true;
            this.huyouShougaishakubun5.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun5.Location = new System.Drawing.Point(435, 2);
            this.huyouShougaishakubun5.Name = "huyouShougaishakubun5";
            this.huyouShougaishakubun5.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun5.TabIndex = 160;
            this.huyouShougaishakubun5.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouZokugara5
            // 
            this.huyouZokugara5.Description = null;
            this.huyouZokugara5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara5.FormattingEnabled = true;
            this.huyouZokugara5.Items.AddRange(new object[] {
            "父",
            "母",
            "子",
            "長男",
            "長女",
            "次男",
            "次女",
            "三男",
            "三女",
            "祖父",
            "祖母",
            "義父",
            "義母"});
            this.huyouZokugara5.Location = new System.Drawing.Point(157, 3);
            this.huyouZokugara5.Name = "huyouZokugara5";
            this.huyouZokugara5.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara5.TabIndex = 155;
            this.huyouZokugara5.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // huyouName5
            // 
            this.huyouName5.BackColor = System.Drawing.Color.White;
            this.huyouName5.Description = null;
            this.huyouName5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName5.FormatMoney = false;
            this.huyouName5.Location = new System.Drawing.Point(3, 3);
            this.huyouName5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName5.MaxValue = 9223372036854775807;
            this.huyouName5.MinValue = -9223372036854775808;
            this.huyouName5.Multiline = true;
            this.huyouName5.Name = "huyouName5";
            this.huyouName5.Size = new System.Drawing.Size(141, 23);
            this.huyouName5.TabIndex = 151;
            this.huyouName5.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName5.TextChanged += new System.EventHandler(this.huyouName5_TextChanged);
            this.huyouName5.Leave += new System.EventHandler(this.huyouName5_Leave);
            // 
            // koujyo4
            // 
            this.koujyo4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo4.Description = null;
            this.koujyo4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo4.FormatMoney = true;
            this.koujyo4.Location = new System.Drawing.Point(612, 2);
            this.koujyo4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo4.MaxValue = 9223372036854775807;
            this.koujyo4.MinValue = -9223372036854775808;
            this.koujyo4.Multiline = true;
            this.koujyo4.Name = "koujyo4";
            this.koujyo4.ReadOnly = true;
            this.koujyo4.Size = new System.Drawing.Size(90, 23);
            this.koujyo4.TabIndex = 167;
            this.koujyo4.TabStop = false;
            this.koujyo4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo4.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou4
            // 
            this.huyouShokugyou4.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou4.Description = null;
            this.huyouShokugyou4.Enabled = false;
            this.huyouShokugyou4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou4.FormatMoney = false;
            this.huyouShokugyou4.Location = new System.Drawing.Point(587, 2);
            this.huyouShokugyou4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou4.MaxValue = 9223372036854775807;
            this.huyouShokugyou4.MinValue = -9223372036854775808;
            this.huyouShokugyou4.Multiline = true;
            this.huyouShokugyou4.Name = "huyouShokugyou4";
            this.huyouShokugyou4.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou4.TabIndex = 162;
            this.huyouShokugyou4.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou4.Visible = false;
            // 
            // huyouBirthDate4
            // 
            this.huyouBirthDate4.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate4.Location = new System.Drawing.Point(231, 2);
            this.huyouBirthDate4.Name = "huyouBirthDate4";
            this.huyouBirthDate4.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate4.StrDate = "2008/11/18";
            this.huyouBirthDate4.TabIndex = 156;
            this.huyouBirthDate4.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun4
            // 
            this.huyouShougaishakubun4.Description = null;
            this.huyouShougaishakubun4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun4.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun4.FormattingEnabled = true;
            this.huyouShougaishakubun4.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun4.Location = new System.Drawing.Point(435, 2);
            this.huyouShougaishakubun4.Name = "huyouShougaishakubun4";
            this.huyouShougaishakubun4.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun4.TabIndex = 160;
            this.huyouShougaishakubun4.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouZokugara4
            // 
            this.huyouZokugara4.Description = null;
            this.huyouZokugara4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara4.FormattingEnabled = true;
            this.huyouZokugara4.Items.AddRange(new object[] {
            "父",
            "母",
            "子",
            "長男",
            "長女",
            "次男",
            "次女",
            "三男",
            "三女",
            "祖父",
            "祖母",
            "義父",
            "義母"});
            this.huyouZokugara4.Location = new System.Drawing.Point(157, 3);
            this.huyouZokugara4.Name = "huyouZokugara4";
            this.huyouZokugara4.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara4.TabIndex = 155;
            this.huyouZokugara4.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // huyouName4
            // 
            this.huyouName4.BackColor = System.Drawing.Color.White;
            this.huyouName4.Description = null;
            this.huyouName4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName4.FormatMoney = false;
            this.huyouName4.Location = new System.Drawing.Point(3, 3);
            this.huyouName4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName4.MaxValue = 9223372036854775807;
            this.huyouName4.MinValue = -9223372036854775808;
            this.huyouName4.Multiline = true;
            this.huyouName4.Name = "huyouName4";
            this.huyouName4.Size = new System.Drawing.Size(141, 23);
            this.huyouName4.TabIndex = 151;
            this.huyouName4.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName4.TextChanged += new System.EventHandler(this.huyouName4_TextChanged);
            this.huyouName4.Leave += new System.EventHandler(this.huyouName4_Leave);
            // 
            // koujyo3
            // 
            this.koujyo3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo3.Description = null;
            this.koujyo3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo3.FormatMoney = true;
            this.koujyo3.Location = new System.Drawing.Point(612, 3);
            this.koujyo3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo3.MaxValue = 9223372036854775807;
            this.koujyo3.MinValue = -9223372036854775808;
            this.koujyo3.Multiline = true;
            this.koujyo3.Name = "koujyo3";
            this.koujyo3.ReadOnly = true;
            this.koujyo3.Size = new System.Drawing.Size(90, 23);
            this.koujyo3.TabIndex = 166;
            this.koujyo3.TabStop = false;
            this.koujyo3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo3.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou3
            // 
            this.huyouShokugyou3.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou3.Description = null;
            this.huyouShokugyou3.Enabled = false;
            this.huyouShokugyou3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou3.FormatMoney = false;
            this.huyouShokugyou3.Location = new System.Drawing.Point(587, 3);
            this.huyouShokugyou3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou3.MaxValue = 9223372036854775807;
            this.huyouShokugyou3.MinValue = -9223372036854775808;
            this.huyouShokugyou3.Multiline = true;
            this.huyouShokugyou3.Name = "huyouShokugyou3";
            this.huyouShokugyou3.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou3.TabIndex = 162;
            this.huyouShokugyou3.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou3.Visible = false;
            // 
            // huyouBirthDate3
            // 
            this.huyouBirthDate3.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate3.Location = new System.Drawing.Point(231, 2);
            this.huyouBirthDate3.Name = "huyouBirthDate3";
            this.huyouBirthDate3.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate3.StrDate = "2008/11/18";
            this.huyouBirthDate3.TabIndex = 156;
            this.huyouBirthDate3.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun3
            // 
            this.huyouShougaishakubun3.Description = null;
            this.huyouShougaishakubun3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun3.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun3.FormattingEnabled = true;
            this.huyouShougaishakubun3.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun3.Location = new System.Drawing.Point(435, 3);
            this.huyouShougaishakubun3.Name = "huyouShougaishakubun3";
            this.huyouShougaishakubun3.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun3.TabIndex = 160;
            this.huyouShougaishakubun3.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouZokugara3
            // 
            this.huyouZokugara3.Description = null;
            this.huyouZokugara3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara3.FormattingEnabled = true;
            this.huyouZokugara3.Items.AddRange(new object[] {
            "父",
            "母",
            "子",
            "長男",
            "長女",
            "次男",
            "次女",
            "三男",
            "三女",
            "祖父",
            "祖母",
            "義父",
            "義母"});
            this.huyouZokugara3.Location = new System.Drawing.Point(157, 3);
            this.huyouZokugara3.Name = "huyouZokugara3";
            this.huyouZokugara3.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara3.TabIndex = 155;
            this.huyouZokugara3.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // huyouName3
            // 
            this.huyouName3.BackColor = System.Drawing.Color.White;
            this.huyouName3.Description = null;
            this.huyouName3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName3.FormatMoney = false;
            this.huyouName3.Location = new System.Drawing.Point(3, 3);
            this.huyouName3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName3.MaxValue = 9223372036854775807;
            this.huyouName3.MinValue = -9223372036854775808;
            this.huyouName3.Multiline = true;
            this.huyouName3.Name = "huyouName3";
            this.huyouName3.Size = new System.Drawing.Size(141, 23);
            this.huyouName3.TabIndex = 151;
            this.huyouName3.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName3.TextChanged += new System.EventHandler(this.huyouName3_TextChanged);
            this.huyouName3.Leave += new System.EventHandler(this.huyouName3_Leave);
            // 
            // koujyo2
            // 
            this.koujyo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo2.Description = null;
            this.koujyo2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo2.FormatMoney = true;
            this.koujyo2.Location = new System.Drawing.Point(612, 3);
            this.koujyo2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo2.MaxValue = 9223372036854775807;
            this.koujyo2.MinValue = -9223372036854775808;
            this.koujyo2.Multiline = true;
            this.koujyo2.Name = "koujyo2";
            this.koujyo2.ReadOnly = true;
            this.koujyo2.Size = new System.Drawing.Size(90, 23);
            this.koujyo2.TabIndex = 165;
            this.koujyo2.TabStop = false;
            this.koujyo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo2.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou2
            // 
            this.huyouShokugyou2.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou2.Description = null;
            this.huyouShokugyou2.Enabled = false;
            this.huyouShokugyou2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou2.FormatMoney = false;
            this.huyouShokugyou2.Location = new System.Drawing.Point(587, 3);
            this.huyouShokugyou2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou2.MaxValue = 9223372036854775807;
            this.huyouShokugyou2.MinValue = -9223372036854775808;
            this.huyouShokugyou2.Multiline = true;
            this.huyouShokugyou2.Name = "huyouShokugyou2";
            this.huyouShokugyou2.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou2.TabIndex = 162;
            this.huyouShokugyou2.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou2.Visible = false;
            // 
            // huyouBirthDate2
            // 
            this.huyouBirthDate2.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate2.Location = new System.Drawing.Point(231, 2);
            this.huyouBirthDate2.Name = "huyouBirthDate2";
            this.huyouBirthDate2.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate2.StrDate = "2008/11/18";
            this.huyouBirthDate2.TabIndex = 156;
            this.huyouBirthDate2.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun2
            // 
            this.huyouShougaishakubun2.Description = null;
            this.huyouShougaishakubun2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun2.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun2.FormattingEnabled = true;
            this.huyouShougaishakubun2.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun2.Location = new System.Drawing.Point(435, 2);
            this.huyouShougaishakubun2.Name = "huyouShougaishakubun2";
            this.huyouShougaishakubun2.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun2.TabIndex = 160;
            this.huyouShougaishakubun2.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouZokugara2
            // 
            this.huyouZokugara2.Description = null;
            this.huyouZokugara2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara2.FormattingEnabled = true;
            this.huyouZokugara2.Items.AddRange(new object[] {
            "父",
            "母",
            "子",
            "長男",
            "長女",
            "次男",
            "次女",
            "三男",
            "三女",
            "祖父",
            "祖母",
            "義父",
            "義母"});
            this.huyouZokugara2.Location = new System.Drawing.Point(157, 3);
            this.huyouZokugara2.Name = "huyouZokugara2";
            this.huyouZokugara2.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara2.TabIndex = 155;
            this.huyouZokugara2.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // huyouName2
            // 
            this.huyouName2.BackColor = System.Drawing.Color.White;
            this.huyouName2.Description = null;
            this.huyouName2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName2.FormatMoney = false;
            this.huyouName2.Location = new System.Drawing.Point(3, 3);
            this.huyouName2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName2.MaxValue = 9223372036854775807;
            this.huyouName2.MinValue = -9223372036854775808;
            this.huyouName2.Multiline = true;
            this.huyouName2.Name = "huyouName2";
            this.huyouName2.Size = new System.Drawing.Size(141, 23);
            this.huyouName2.TabIndex = 0;
            this.huyouName2.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName2.TextChanged += new System.EventHandler(this.huyouName2_TextChanged);
            this.huyouName2.Leave += new System.EventHandler(this.huyouName2_Leave);
            // 
            // koujyo1
            // 
            this.koujyo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo1.Description = null;
            this.koujyo1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo1.FormatMoney = true;
            this.koujyo1.Location = new System.Drawing.Point(612, 2);
            this.koujyo1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo1.MaxValue = 9223372036854775807;
            this.koujyo1.MinValue = -9223372036854775808;
            this.koujyo1.Multiline = true;
            this.koujyo1.Name = "koujyo1";
            this.koujyo1.ReadOnly = true;
            this.koujyo1.Size = new System.Drawing.Size(90, 23);
            this.koujyo1.TabIndex = 7;
            this.koujyo1.TabStop = false;
            this.koujyo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo1.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou1
            // 
            this.huyouShokugyou1.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou1.Description = null;
            this.huyouShokugyou1.Enabled = false;
            this.huyouShokugyou1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou1.FormatMoney = false;
            this.huyouShokugyou1.Location = new System.Drawing.Point(587, 3);
            this.huyouShokugyou1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou1.MaxValue = 9223372036854775807;
            this.huyouShokugyou1.MinValue = -9223372036854775808;
            this.huyouShokugyou1.Multiline = true;
            this.huyouShokugyou1.Name = "huyouShokugyou1";
            this.huyouShokugyou1.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou1.TabIndex = 6;
            this.huyouShokugyou1.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou1.Visible = false;
            // 
            // huyouBirthDate1
            // 
            this.huyouBirthDate1.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate1.Location = new System.Drawing.Point(231, 2);
            this.huyouBirthDate1.Name = "huyouBirthDate1";
            this.huyouBirthDate1.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate1.StrDate = "2008/11/18";
            this.huyouBirthDate1.TabIndex = 2;
            this.huyouBirthDate1.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun1
            // 
            this.huyouShougaishakubun1.Description = null;
            this.huyouShougaishakubun1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun1.FormattingEnabled = true;
            this.huyouShougaishakubun1.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun1.Location = new System.Drawing.Point(435, 3);
            this.huyouShougaishakubun1.Name = "huyouShougaishakubun1";
            this.huyouShougaishakubun1.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun1.TabIndex = 4;
            this.huyouShougaishakubun1.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouZokugara1
            // 
            this.huyouZokugara1.Description = null;
            this.huyouZokugara1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara1.FormattingEnabled = true;
            this.huyouZokugara1.Items.AddRange(new object[] {
            "父",
            "母",
            "子",
            "長男",
            "長女",
            "次男",
            "次女",
            "三男",
            "三女",
            "祖父",
            "祖母",
            "義父",
            "義母"});
            this.huyouZokugara1.Location = new System.Drawing.Point(157, 3);
            this.huyouZokugara1.Name = "huyouZokugara1";
            this.huyouZokugara1.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara1.TabIndex = 1;
            this.huyouZokugara1.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // huyouName1
            // 
            this.huyouName1.BackColor = System.Drawing.Color.White;
            this.huyouName1.Description = null;
            this.huyouName1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName1.FormatMoney = false;
            this.huyouName1.Location = new System.Drawing.Point(3, 3);
            this.huyouName1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName1.MaxValue = 9223372036854775807;
            this.huyouName1.MinValue = -9223372036854775808;
            this.huyouName1.Multiline = true;
            this.huyouName1.Name = "huyouName1";
            this.huyouName1.Size = new System.Drawing.Size(141, 23);
            this.huyouName1.TabIndex = 0;
            this.huyouName1.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName1.TextChanged += new System.EventHandler(this.huyouName1_TextChanged);
            this.huyouName1.Leave += new System.EventHandler(this.huyouName1_Leave);
            // 
            // koujyo0
            // 
            this.koujyo0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.koujyo0.Description = null;
            this.koujyo0.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.koujyo0.FormatMoney = true;
            this.koujyo0.Location = new System.Drawing.Point(683, 1);
            this.koujyo0.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.koujyo0.MaxValue = 9223372036854775807;
            this.koujyo0.MinValue = -9223372036854775808;
            this.koujyo0.Multiline = true;
            this.koujyo0.Name = "koujyo0";
            this.koujyo0.ReadOnly = true;
            this.koujyo0.Size = new System.Drawing.Size(90, 23);
            this.koujyo0.TabIndex = 7;
            this.koujyo0.TabStop = false;
            this.koujyo0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.koujyo0.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // huyouShokugyou0
            // 
            this.huyouShokugyou0.BackColor = System.Drawing.Color.White;
            this.huyouShokugyou0.Description = null;
            this.huyouShokugyou0.Enabled = false;
            this.huyouShokugyou0.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShokugyou0.FormatMoney = false;
            this.huyouShokugyou0.Location = new System.Drawing.Point(658, 2);
            this.huyouShokugyou0.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouShokugyou0.MaxValue = 9223372036854775807;
            this.huyouShokugyou0.MinValue = -9223372036854775808;
            this.huyouShokugyou0.Multiline = true;
            this.huyouShokugyou0.Name = "huyouShokugyou0";
            this.huyouShokugyou0.Size = new System.Drawing.Size(14, 23);
            this.huyouShokugyou0.TabIndex = 162;
            this.huyouShokugyou0.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouShokugyou0.Visible = false;
            // 
            // huyouBirthDate0
            // 
            this.huyouBirthDate0.BackColor = System.Drawing.Color.White;
            this.huyouBirthDate0.Location = new System.Drawing.Point(302, 2);
            this.huyouBirthDate0.Name = "huyouBirthDate0";
            this.huyouBirthDate0.Size = new System.Drawing.Size(164, 24);
            this.huyouBirthDate0.StrDate = "2008/11/18";
            this.huyouBirthDate0.TabIndex = 3;
            this.huyouBirthDate0.Validated += new System.EventHandler(this.huyouBirthDate0_Leave);
            // 
            // huyouShougaishakubun0
            // 
            this.huyouShougaishakubun0.Description = null;
            this.huyouShougaishakubun0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.huyouShougaishakubun0.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouShougaishakubun0.FormattingEnabled = true;
            this.huyouShougaishakubun0.Items.AddRange(new object[] {
            "でない",
            "一般障害者",
            "特別障害者"});
            this.huyouShougaishakubun0.Location = new System.Drawing.Point(506, 1);
            this.huyouShougaishakubun0.Name = "huyouShougaishakubun0";
            this.huyouShougaishakubun0.Size = new System.Drawing.Size(105, 24);
            this.huyouShougaishakubun0.TabIndex = 5;
            this.huyouShougaishakubun0.SelectionChangeCommitted += new System.EventHandler(this.shougaishaKubun_SelectionChangeCommitted);
            // 
            // huyouName0
            // 
            this.huyouName0.BackColor = System.Drawing.Color.White;
            this.huyouName0.Description = null;
            this.huyouName0.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouName0.FormatMoney = false;
            this.huyouName0.Location = new System.Drawing.Point(74, 3);
            this.huyouName0.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.huyouName0.MaxValue = 9223372036854775807;
            this.huyouName0.MinValue = -9223372036854775808;
            this.huyouName0.Multiline = true;
            this.huyouName0.Name = "huyouName0";
            this.huyouName0.Size = new System.Drawing.Size(141, 23);
            this.huyouName0.TabIndex = 0;
            this.huyouName0.Type = kyuyo.KyuyoTextboxType.Any;
            this.huyouName0.TextChanged += new System.EventHandler(this.haiguuName_TextChanged);
            this.huyouName0.Leave += new System.EventHandler(this.huyouName0_Leave);
            // 
            // huyouZokugara0
            // 
            this.huyouZokugara0.Description = null;
            this.huyouZokugara0.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.huyouZokugara0.FormattingEnabled = true;
            this.huyouZokugara0.Items.AddRange(new object[] {
            "妻",
            "夫"});
            this.huyouZokugara0.Location = new System.Drawing.Point(228, 3);
            this.huyouZokugara0.Name = "huyouZokugara0";
            this.huyouZokugara0.Size = new System.Drawing.Size(68, 24);
            this.huyouZokugara0.TabIndex = 1;
            this.huyouZokugara0.SelectionChangeCommitted += new System.EventHandler(this.huyouZokugara0_SelectionChangeCommitted);
            // 
            // txtHonninKoujyo
            // 
            this.txtHonninKoujyo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtHonninKoujyo.Description = null;
            this.txtHonninKoujyo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHonninKoujyo.FormatMoney = true;
            this.txtHonninKoujyo.Location = new System.Drawing.Point(687, 48);
            this.txtHonninKoujyo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.txtHonninKoujyo.MaxValue = 9223372036854775807;
            this.txtHonninKoujyo.MinValue = -9223372036854775808;
            this.txtHonninKoujyo.Multiline = true;
            this.txtHonninKoujyo.Name = "txtHonninKoujyo";
            this.txtHonninKoujyo.ReadOnly = true;
            this.txtHonninKoujyo.Size = new System.Drawing.Size(90, 23);
            this.txtHonninKoujyo.TabIndex = 11;
            this.txtHonninKoujyo.TabStop = false;
            this.txtHonninKoujyo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHonninKoujyo.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // emp_kahukubun
            // 
            this.emp_kahukubun.Description = null;
            this.emp_kahukubun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.emp_kahukubun.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.emp_kahukubun.FormattingEnabled = true;
            this.emp_kahukubun.Items.AddRange(new object[] {
            "でない",
            "寡婦",
            "特別の寡婦",
            "寡夫"});
            this.emp_kahukubun.Location = new System.Drawing.Point(342, 23);
            this.emp_kahukubun.Name = "emp_kahukubun";
            this.emp_kahukubun.Size = new System.Drawing.Size(121, 24);
            this.emp_kahukubun.TabIndex = 3;
            this.emp_kahukubun.SelectionChangeCommitted += new System.EventHandler(this.honninJikou_Changed);
            // 
            // emp_shougaishakubun
            // 
            this.emp_shougaishakubun.Description = null;
            this.emp_shougaishakubun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.emp_shougaishakubun.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.emp_shougaishakubun.FormattingEnabled = true;
            this.emp_shougaishakubun.Items.AddRange(new object[] {
            "でない",
            "障害者",
            "特別障害者"});
            this.emp_shougaishakubun.Location = new System.Drawing.Point(115, 23);
            this.emp_shougaishakubun.Name = "emp_shougaishakubun";
            this.emp_shougaishakubun.Size = new System.Drawing.Size(121, 24);
            this.emp_shougaishakubun.TabIndex = 1;
            this.emp_shougaishakubun.SelectionChangeCommitted += new System.EventHandler(this.honninJikou_Changed);
            // 
            // txtKoujyoSum
            // 
            this.txtKoujyoSum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtKoujyoSum.Description = null;
            this.txtKoujyoSum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKoujyoSum.FormatMoney = true;
            this.txtKoujyoSum.Location = new System.Drawing.Point(694, 423);
            this.txtKoujyoSum.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.txtKoujyoSum.MaxValue = 9223372036854775807;
            this.txtKoujyoSum.MinValue = -9223372036854775808;
            this.txtKoujyoSum.Multiline = true;
            this.txtKoujyoSum.Name = "txtKoujyoSum";
            this.txtKoujyoSum.ReadOnly = true;
            this.txtKoujyoSum.Size = new System.Drawing.Size(90, 23);
            this.txtKoujyoSum.TabIndex = 164;
            this.txtKoujyoSum.TabStop = false;
            this.txtKoujyoSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKoujyoSum.Type = kyuyo.KyuyoTextboxType.Any;
            // 
            // HuyouForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(808, 463);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtKoujyoSum);
            this.Controls.Add(this.btnDecide);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "HuyouForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "本人・扶養親族情報";
            this.Load += new System.EventHandler(this.HaiguuForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HaiguuForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion Windows フォーム デザイナで生成されたコード
    }
}
