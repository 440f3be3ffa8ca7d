/*
 * The pay-date dialog of the salary menu (支給日設定). It shows each month's pay date (kml_sikyuubi)
 * and lets the user choose the month to process, starting at the last month used. OK writes the
 * changed dates through KyuyoData and leaves the chosen month in SelectedMonth for the caller.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// 給与の支給日設定画面
    /// </summary>
    public partial class KyuyoForm : Form
    {
        /// <summary>
        /// 選ばれた月（1～12）
        /// </summary>
        public int SelectedMonth;

        RadioButton[] monthButtons = new RadioButton[12];
        DateControl[] dateControls = new DateControl[12];

        public KyuyoForm()
        {
            InitializeComponent();

            for (int i = 0; i < 12; i++)
            {
                monthButtons[i] = (RadioButton)Controls.Find("rbMonth" + (i + 1), true)[0];
                dateControls[i] = (DateControl)Controls.Find("date" + (i + 1), true)[0];
            }
        }

        private void KyuyoForm_Load(object sender, EventArgs e)
        {
            SelectedMonth = App.LastUsedMonth;
            for (int i = 0; i < 12; i++)
            {
                dateControls[i].SetDateTime(App.GetKyuyoData(i + 1).kml_sikyuubi);
            }
            monthButtons[SelectedMonth - 1].Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 12; i++)
            {
                KyuyoData data = App.GetKyuyoData(i + 1);
                if (data.kml_sikyuubi != dateControls[i].GetDateTime())
                {
                    data.kml_sikyuubi = dateControls[i].GetDateTime();
                    data.Save();
                }
                if (monthButtons[i].Checked)
                {
                    SelectedMonth = i + 1;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void KyuyoForm_KeyDown(object sender, KeyEventArgs e)
        {
            MyForm.MoveFocusByEnterKey(this, e);
        }
    }
}
