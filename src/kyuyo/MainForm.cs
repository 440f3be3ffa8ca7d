/*
 * The main payroll window: a top row of menu buttons, a strip of sub-menu panels beneath it, and a
 * host panel (panel1) that shows one embedded child form at a time. The child forms are
 * non-top-level MyForm instances that SwitchForm puts into panel1, and currentForm holds the one
 * on display. The employee, salary-detail, bonus-detail and annual-data forms are each created
 * once, marked resident and only hidden when the user leaves them. Other forms are created anew
 * and closed. Before most switches, and when the window closes, the current form's ConfirmClose
 * can veto the change. App.GlobalEmployeeSno and GoBackParameter carry the selected employee
 * between forms.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// The form keeps one reference per cached child form, so the tree reload in
    /// NotifyMustTreeReload and the reuse in the Show* methods act on those same instances.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// サブメニューパネル
        /// </summary>
        Panel[] subMenuPanels;

        /// <summary>
        /// メインメニューのボタン
        /// </summary>
        Button[] mainMenuButtons;

        /// <summary>
        /// 現在表示中のフォーム
        /// </summary>
        MyForm currentForm;

        /// <summary>
        /// 年末調整フォーム
        /// </summary>
        NenmatsuForm2 nenmatsuForm2;

        /// <summary>
        /// 各月の給与ボタン
        /// </summary>
        Button[] kyuyoMonthButtons = new Button[12];

        /// <summary>
        /// 社員情報入力フォーム
        /// </summary>
        EmployeeForm EmployeeForm = null;

        /// <summary>
        /// 給与明細入力フォーム
        /// </summary>
        KyuyoMeisaiForm KyuyoMeisaiForm = null;

        /// <summary>
        /// 賞与明細入力フォーム
        /// </summary>
        ShouyoMeisaiForm ShouyoMeisaiForm = null;

        /// <summary>
        /// 年間データ修正フォーム
        /// </summary>
        ModifyForm ModifyForm = null;

        /// <summary>
        /// 計算機ダイアログ
        /// </summary>
        CalcForm calcForm = new CalcForm();

        /// <summary>
        /// 年末調整印刷フレーム
        /// </summary>
        NenmatsuPrintForm nenmatsuPrintForm = null;


        /// <summary>
        /// ニュースダイアログ
        /// </summary>
        NewsForm NewsForm;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // InitializeComponent must run first, because the arrays built below hold references
            // to designer-created controls that would otherwise still be null.
            InitializeComponent();

            // HighlightButton resets only the buttons listed here, so a main button missing from
            // this array would keep its highlight after another button is chosen.
            mainMenuButtons = new Button[8];
            mainMenuButtons[0] = btnCompanyInfo;
            mainMenuButtons[1] = btnEmployeeInfo;
            mainMenuButtons[2] = btnMenuKyuuryou;
            mainMenuButtons[3] = btnSyouyo;
            mainMenuButtons[4] = btnNenmatu;
            mainMenuButtons[5] = btnNenkanData;
            mainMenuButtons[6] = btnHelp;
            mainMenuButtons[7] = btnExit;

            // The loops in Load and HideSubMenusPanels are the only readers, so the index order
            // does not matter. panel2, the employee import/export bar, is included so that it is
            // hidden along with the other sub-menus.
            subMenuPanels = new Panel[7];
            subMenuPanels[0] = panelSubMenu0;
            subMenuPanels[1] = panelSubMenu1;
            subMenuPanels[2] = panelSubMenu2;
            subMenuPanels[3] = panelSubMenu4;
            subMenuPanels[4] = panelSubMenu3;
            subMenuPanels[5] = panelSubMenu7;
            subMenuPanels[6] = panel2;

            // Index i holds the button for month i+1. btnKyuyoMonth_Click finds the sender by
            // position and SetKyuyoMonthSelected indexes with month-1. For example, btnKyuyoMonth4
            // sits at index 3, which gives month 4.
            kyuyoMonthButtons[0] = btnKyuyoMonth1;
            kyuyoMonthButtons[1] = btnKyuyoMonth2;
            kyuyoMonthButtons[2] = btnKyuyoMonth3;
            kyuyoMonthButtons[3] = btnKyuyoMonth4;
            kyuyoMonthButtons[4] = btnKyuyoMonth5;
            kyuyoMonthButtons[5] = btnKyuyoMonth6;
            kyuyoMonthButtons[6] = btnKyuyoMonth7;
            kyuyoMonthButtons[7] = btnKyuyoMonth8;
            kyuyoMonthButtons[8] = btnKyuyoMonth9;
            kyuyoMonthButtons[9] = btnKyuyoMonth10;
            kyuyoMonthButtons[10] = btnKyuyoMonth11;
            kyuyoMonthButtons[11] = btnKyuyoMonth12;

            // Moves the child-form host up from its designer position (0,340) to just below the
            // sub-menu strip, which Load places at y=38 with a height of 26.
            this.panel1.Location = new System.Drawing.Point(0, 70);

            // When news checking is turned off, NewsForm stays null and the background worker
            // never starts, so its handlers, which dereference NewsForm, are not reached.
            if (!App.Registration.DontCheckNews)
            {
                // NewsForm must exist before RunWorkerAsync, because both DoWork and
                // RunWorkerCompleted use it.
                NewsForm = new NewsForm();

                //非同期にバックグラウンドで更新チェックと、ニュースをチェックする
                backgroundWorker1.RunWorkerAsync();
    
                //サポート期限がせまってきたら、メッセージを表示
                var updater = new MyUpdate();
                // The return value is discarded. The condition below reads the static MyUpdate
                // members instead.
                updater.IsSupportJoin(App.Registration.LicenseKey);
                // The warning appears only when 0 ≤ supportRest < 30. A value of 29 shows it; 30
                // or -1 does not.
                if (MyUpdate.isSupportJoin && MyUpdate.supportRest < 30 && MyUpdate.supportRest >= 0)
                {
                    // The end date is formatted with the pattern yyyy年MM月dd日 and inserted into the
                    // {0} placeholder.
                    Util.MsgBox(string.Format("サポート契約の期限が近づいております。" +
                        "\nサポート終了日：{0}" +
                        "\nサポート契約のご更新は、" +
                        "メニューの「情報」→「サポート契約のご加入」より「カートに入れる」を押して" +
                        "ご購入にお進みくださいませ。", MyUpdate.dtSupportEnd.ToString("yyyy年MM月dd日")));
                }
            }

            // On this first-run flag, every employee's dependent count is recalculated and saved
            // in the constructor, before Load runs and before any child form reads the data.
            if (App.Is2011FirstRun)
            {
                foreach (EmployeeData emp in App.EmpList)
                {
                    //扶養親族等の数を再計算する
                    emp.ReCalcHuyouShinzokuCount();
                    emp.Save();
                }
            }
        }


        /// <summary>
        /// Every sub-menu panel is moved to the same spot and hidden. The panels overlap, so the
        /// menu handlers show at most one at a time after calling HideSubMenusPanels.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < subMenuPanels.Length; i++)
            {
                subMenuPanels[i].Location = new System.Drawing.Point(10, 38);
                subMenuPanels[i].Hide();
            }
            // Clears the first status-strip item, which the designer filled with placeholder text.
            SetStatusLabel("");

            UpdateMainFormTitle();

            // The user-setting colour replaces the designer's SystemColors.Control background.
            this.BackColor = kyuyo.Properties.Settings.Default.MyFormBackColor;

            //スターター版では対象外の機能は押せないようにする
            if (App.Edition == App.ApplicationEdition.Light)
            {
                MyForm.DisableByEdition(btnRouhoShuukeihyou);
                MyForm.DisableByEdition(btnRouhoShinkokusho);
                MyForm.DisableByEdition(btnKisoSantei);
                MyForm.DisableByEdition(btnHouteiTyoushoGoukeihyou);
                MyForm.DisableByEdition(btnNentyouNyuuryoku);
                MyForm.DisableByEdition(btnSoukatsuhyou);
            }
            
            //btnBankTransferは非表示にしておく
            this.btnBankTransfer.Visible = false;
        }


        #region 上記委の右端にある「終了」ボタンが押されたとき

        /// <summary>
        /// The calculator window is a separate form created in a field initializer, so it is closed
        /// explicitly before this window. Close still raises FormClosing, which the current form
        /// can cancel.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.calcForm.Close();
            Close();
        }

        #endregion


        #region [電卓]ボタンが押されたとき

        private void btnCalc_Click(object sender, EventArgs e)
        {
            // Starts the system calculator by executable name. Any failure to launch it shows a
            // message instead of propagating.
            try
            {
                System.Diagnostics.Process.Start("calc");
            }
            catch (Exception)
            {
                Util.MsgBox("電卓を起動できません。");
                return;
            }
        }

        #endregion


        #region [ハイライトボタン

        /// <summary>
        /// ハイライトボタン
        /// </summary>
        /// <param name="btn"></param>
        void HighlightButton(Button btn)
        {
            // A null button changes nothing. Otherwise every main button returns to its
            // visual-style colour, and only btn gets the highlight colour from settings.
            if (btn == null) return;
            for (int i = 0; i < mainMenuButtons.Length; i++)
            {
                mainMenuButtons[i].ResetBackColor();
                mainMenuButtons[i].UseVisualStyleBackColor = true;

            }
            btn.BackColor = kyuyo.Properties.Settings.Default.HighlightButtonBack;
        }
        #endregion


        #region サブメニューを全て非表示にする

        /// <summary>
        /// Hides all seven panels in subMenuPanels, panel2 included.
        /// </summary>
        void HideSubMenusPanels()
        {
            for (int i = 0; i < subMenuPanels.Length; i++)
                subMenuPanels[i].Hide();
        }

        #endregion

        /// <summary>
        /// Clicking again while a live CompanyForm is shown does nothing. CompanyForm is not
        /// resident, so a new one is built on each visit and closed by CloseOldPanel when the user
        /// leaves.
        /// </summary>
        private void btnCompanyInfo_Click(object sender, EventArgs e)
        {
            if (currentForm is CompanyForm && currentForm.IsDisposed==false)
                return;
            // The old form's ConfirmClose runs before anything is built. If it refuses, the menu,
            // highlight and host panel stay as they were.
            if (!OnCurrentFormClosing())
                return;
            CompanyForm frm = new CompanyForm();
            frm.TopLevel = false;
            frm.Visible = true;
            if (SwitchForm(frm) == false)
                return;
            // The sender is cast to Button, so this handler only works when attached to a Button.
            // No sub-menu panel is shown for this screen.
            HighlightButton((Button)sender);
            HideSubMenusPanels();
        }

        private void btnEmployeeInfo_Click(object sender, EventArgs e)
        {
            // Only a type check here, unlike the company handler, because the employee form is
            // resident and never closed.
            if (this.currentForm is EmployeeForm)
                return;

            // Passing null clears GoBackParameter, so a later GoBack call returns without
            // switching.
            ShowEmployeeForm(null);
        }

        /// <summary>
        /// Public so that other forms can open the employee screen. The one resident instance is
        /// created lazily and reused. The employee shown is param.emp_sno if a parameter is given,
        /// otherwise App.GlobalEmployeeSno when that matches an employee, otherwise none.
        /// </summary>
        public void ShowEmployeeForm(GoBackParameter param)
        {
            if (!OnCurrentFormClosing())
                return;
            // Stored before the switch so that GoBack knows where to return after the employee
            // screen.
            this.GoBackParameter = param;

            EmployeeForm f;
            if (this.EmployeeForm == null)
            {
                f = new EmployeeForm();
                EmployeeForm = f;
                EmployeeForm.IsResident = true;
            }
            else
            {
                f = this.EmployeeForm;
            }

            f.TopLevel = false;
            f.MainForm = this;
            // Init runs on every visit, before any ShowDataBySno, so the reused instance is reset
            // and then loaded.
            f.Init();
            f.Visible = true;
            EmployeeData ed = null;
            if (param != null)
            {
                // An explicit parameter takes priority over the global employee number.
                f.ShowDataBySno(param.emp_sno);
            }
            else if ((ed = App.GetEmployee(App.GlobalEmployeeSno)) != null)
            {
                //グローバル変数に何かが入っていれば、それを見せる
                f.ShowDataBySno(ed.sno);
            }
            // Focus is set before the switch, while the form is visible but not yet parented to
            // panel1.
            f.SetInitialFocus();

            if (SwitchForm(f) == false)
                return;
            HideSubMenusPanels();
            // Shows the import/export bar, the employee screen's sub-menu.
            panel2.Show();
            HighlightButton(btnEmployeeInfo);
        }


        private void btnMenuKyuuryou_Click(object sender, EventArgs e)
        {
            // Opens the salary screen only if it is not already current. -1 is passed as the
            // employee number.
            if (!(this.currentForm is KyuyoMeisaiForm))
            {
                ShowKyuyoMeisaiForm(-1);
            }
        }

        /// <summary>
        /// 納付書印刷ボタンの表示状態を設定
        /// </summary>
        /// <param name="bShow"></param>
        public void ShowNouhushoButton(bool bShow)
        {
            // Despite the parameter name, this sets Enabled, so the button stays visible but
            // greyed out when false.
            this.btnNouhusho.Enabled = bShow;
        }

        /// <summary>
        /// Same lazy, resident pattern as the employee form. Here Init runs only when there is no
        /// global employee; otherwise ShowDataBySno loads that employee directly. The employee
        /// shown comes from App.GlobalEmployeeSno.
        /// </summary>
        void ShowKyuyoMeisaiForm(long emp_sno)
        {
            if (!OnCurrentFormClosing())
                return;

            KyuyoMeisaiForm k;
            if (this.KyuyoMeisaiForm == null)
            {
                k = new KyuyoMeisaiForm();
                this.KyuyoMeisaiForm = k;
                this.KyuyoMeisaiForm.IsResident = true;
            }
            else
            {
                k = this.KyuyoMeisaiForm;
            }

            k.TopLevel = false;
            k.MainForm = this;
            k.Visible = true;
            if (App.GetEmployee(App.GlobalEmployeeSno) != null)
            {
                //グローバル変数に何かが入っていれば、それを見せる
                k.ShowDataBySno(App.GlobalEmployeeSno);
            }
            else
            {
                k.Init();
            }

            if (SwitchForm(k) == false)
                return;
            HideSubMenusPanels();
            // panelSubMenu1 holds the month buttons and the salary print buttons.
            panelSubMenu1.Show();

            HighlightButton(btnMenuKyuuryou);
        }



        private void btnSyouyo_Click(object sender, EventArgs e)
        {
            if (this.currentForm is ShouyoMeisaiForm)
                return;

            if (!OnCurrentFormClosing())
                return;

            // The bonus count is chosen in a modal dialog. The selected zero-based index plus 1
            // becomes the count, so index 0 gives the first bonus. If the dialog is cancelled, the
            // previous form stays current even though its ConfirmClose has already passed.
            using (ShouyoKaisuuForm shouyoKaisuuForm = new ShouyoKaisuuForm())
            {
                DialogResult result = shouyoKaisuuForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    ShowShouyoMeisaiForm(-1, shouyoKaisuuForm.GetSelectedIndex() + 1);
                }
            }
        }

        /// <summary>
        /// Unlike the salary and employee versions, this method does not call OnCurrentFormClosing
        /// itself, so callers must confirm first. Kaisuu is set in both branches before
        /// ShowDataBySno or Init, so the data loads for that bonus count.
        /// </summary>
        void ShowShouyoMeisaiForm(long emp_sno, int kaisuu)
        {
            ShouyoMeisaiForm f;
            if (this.ShouyoMeisaiForm == null)
            {
                f = new ShouyoMeisaiForm();
                f.Kaisuu = kaisuu;
                this.ShouyoMeisaiForm = f;
                this.ShouyoMeisaiForm.IsResident = true;
            }
            else
            {
                f = this.ShouyoMeisaiForm;
                f.Kaisuu = kaisuu;
            }

            f.TopLevel = false;
            f.MainForm = this;
            f.Visible = true;
            if (App.GetEmployee(App.GlobalEmployeeSno) != null)
            {
                //グローバル変数に何かが入っていれば、それを見せる
                f.Kaisuu = kaisuu;
                f.ShowDataBySno(App.GlobalEmployeeSno);
            }
            else
            {
                f.Init();
            }

            if (SwitchForm(f) == false)
                return;

            HideSubMenusPanels();
            // panelSubMenu2 holds the bonus print buttons.
            panelSubMenu2.Show();

            HighlightButton(btnSyouyo);
        }




        /// <summary>
        /// The year-end screen is not resident. button9_Click builds a new NenmatsuForm2 on each
        /// visit.
        /// </summary>
        private void btnNenmatu_Click(object sender, EventArgs e)
        {
            if (this.currentForm is NenmatsuForm2)
                return;
            if (!OnCurrentFormClosing())
                return;
            HideSubMenusPanels();
            panelSubMenu3.Show();
            HighlightButton((Button)sender);
            button9_Click(null, null);
            // The cached print form is bound to the previous NenmatsuForm2, so it is disposed and
            // cleared. The next print click then builds one bound to the new form.
            if (nenmatsuPrintForm != null) nenmatsuPrintForm.Dispose();
            nenmatsuPrintForm = null;
        }

        /// <summary>
        /// Bound by the designer to the main 年間データ button, btnNenkanData.
        /// </summary>
        private void btnKanrisiryou_Click(object sender, EventArgs e)
        {
            //年間データ
            if (this.currentForm is ModifyForm)
                return;

            if (!OnCurrentFormClosing())
                return;

            // -1 is passed as the employee number. The employee shown comes from
            // App.GlobalEmployeeSno.
            ShowModifyForm(-1);
        }


        /// <summary>
        /// The manual path is RuntimePath followed by the ManualPath setting. Process.Start opens
        /// it with its associated program, and any exception becomes a message box.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string path = App.RuntimePath + Properties.Settings.Default.ManualPath;
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch
            {
                MessageBox.Show("マニュアルを開けません。以下の原因が考えられます。" +
                                    "\n\n・Adobe Readerがインストールされていない" +
                                    "\n・マニュアルファイルが存在しない", Application.ProductName);
            }
        }

        private void button19_Click(object sender, EventArgs e)
        {
            // Shows a separate CompanyForm as a modal dialog, outside the panel1 host.
            CompanyForm form = new CompanyForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Resident forms are only hidden, so their state survives. Other forms are closed.
        /// currentForm is cleared in both cases, and the method returns true.
        /// </summary>
        bool CloseOldPanel()
        {
            if (currentForm != null)
            {
                if (currentForm.IsResident)
                {
                    currentForm.Visible = false;
                }
                else
                {
                    currentForm.Close();
                }
            }
            currentForm = null;
            return true;
        }
        /// <summary>
        /// Hides or closes the old form, then parents c to panel1 and makes it current. The return
        /// value follows CloseOldPanel.
        /// </summary>
        bool SwitchForm(MyForm c)
        {
            if (CloseOldPanel() == false)
                return false;
            panel1.Controls.Add(c);
            currentForm = c;
            return true;
        }
        private void btnKyuyoSikyuubiSettei_Click(object sender, EventArgs e)
        {
            // SelectedMonth is 1–12 and maps to index SelectedMonth-1; month 3 uses
            // kyuyoMonthButtons[2]. The month handler then runs as if that button had been
            // clicked, which requires the salary form to be current.
            using (KyuyoForm kyuyoForm = new KyuyoForm())
            {
                DialogResult result=kyuyoForm.ShowDialog();
                
                if (result == DialogResult.OK)
                {
                    btnKyuyoMonth_Click(kyuyoMonthButtons[kyuyoForm.SelectedMonth - 1], e);
                }
                else 
                {
                }
            }
        }


        /// <summary>
        /// 給与一覧表をプレビュー
        /// </summary>
        private void btnKyuyoIchiranPrint_Click(object sender,EventArgs e)
        {
            // Relies on the salary sub-menu being in use only while KyuyoMeisaiForm is current.
            // Any other current form makes the cast throw.
            KyuyoMeisaiForm f = (KyuyoMeisaiForm)(this.currentForm);
            f.PreviewIchiran();
        }

        private void btnNouhusho_Click(object sender, EventArgs e)
        {
            KyuyoMeisaiForm f = (KyuyoMeisaiForm)(this.currentForm);
            // Passes the system-wide IsNouhushoMaitsuki setting through to the preview.
            f.PreviewNouhusho(App.systemData.IsNouhushoMaitsuki);
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current bonus count when the bonus form is showing,
            // otherwise on 1.
            int kaisuu = 1;
            if (this.currentForm is ShouyoMeisaiForm)
            {
                kaisuu = ((ShouyoMeisaiForm)currentForm).Kaisuu;
            }

            using (ShouyoKaisuuForm form = new ShouyoKaisuuForm())
            {
                form.InitialKaisuu = kaisuu;
                form.DisableTaishougetu();
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                }
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            Util.MsgBox("未実装");
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // Previews only when the salary form is current. Any other form causes a plain
            // Exception to be thrown.
            if (currentForm is KyuyoMeisaiForm)
            {
                KyuyoMeisaiForm f = (KyuyoMeisaiForm)currentForm;
                f.PreviewMeisai();
            }
            else
            {
                throw new Exception("KyuyoMeisaiFormでない");
            }
        }

        /// <summary>
        /// Builds a new NenmatsuForm2 and keeps it in nenmatsuForm2 for the print form. It calls
        /// SwitchForm without OnCurrentFormClosing, so callers confirm first. DisableByEdition is
        /// then applied to the whole form after it is placed in panel1.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            NenmatsuForm2 f= new NenmatsuForm2();
            f.TopLevel = false;
            f.Visible = true;
            nenmatsuForm2 = f;

            this.SwitchForm(f);

            MyForm.DisableByEdition(f);
        }
        private void btnNenmatsuPrint_Click(object sender, EventArgs e)
        {
            // The print dialog is built lazily, bound to the NenmatsuForm2 current at that moment,
            // and reused for every later print until btnNenmatu_Click disposes it.
            if (nenmatsuPrintForm == null)
            {
                nenmatsuPrintForm = new NenmatsuPrintForm();
                nenmatsuPrintForm.SetNenmatsuForm(nenmatsuForm2);
                
            }
            nenmatsuPrintForm.ShowDialog();
        }
 
        private void button3_Click(object sender, EventArgs e)
        {
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Previews only when the bonus form is current. Any other form causes a plain
            // Exception to be thrown.
            if (currentForm is ShouyoMeisaiForm)
            {
                ShouyoMeisaiForm f = (ShouyoMeisaiForm)currentForm;
                f.PreviewMeisai();
            }
            else
            {
                throw new Exception("ShouyoMeisaiFormでない");
            }
        }

        private void btnVersion_Click(object sender, EventArgs e)
        {
            using (AboutBox ab = new AboutBox())
            {
                ab.ShowDialog();
            }
        }

        private void btnSelectKyuyoFile_Click(object sender, EventArgs e)
        {
            // App.SwitchKyuyoFile receives the chosen path only when the dialog returns OK.
            FileManageForm frm = new FileManageForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                App.SwitchKyuyoFile(frm.SelectedFilePath);
            }
        }


        /// <summary>
        /// メインフォームのウィンドウタイトルを更新する
        /// </summary>
        void UpdateMainFormTitle()
        {
            // App.ApplicationTitle is joined into the format string itself, and {0}{1}{2} receive
            // company, era and year. For company A, era 令和 and year 5, the title becomes "<title>
            // - A（令和5年分）".
            this.Text = string.Format(App.ApplicationTitle +
                " - {0}（{1}{2}年分）",
                    App.Company.cmp_name,
                    App.ProcessYearGengou,
                    App.ProcessYearWareki);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            // 集計 (aggregation) must succeed before printing. A RouhoZennenException shows its
            // message and skips the print; other exceptions propagate.
            RoudouHoken2 rh = new RoudouHoken2();
            //集計
            try
            {
                rh.Shuukei();
            }
            catch (RouhoZennenException ex)
            {
                Util.MsgBox(ex.Message);
                return;
            }

            //印刷！
            rh.Print();
        }

        private void btnModifyKyuyo_Click(object sender, EventArgs e)
        {
            //給与等修正
            //年間データから　
            btnNenkanData.PerformClick();
        }

        /// <summary>
        /// Same resident pattern as the salary form. It does not call OnCurrentFormClosing, so
        /// btnKanrisiryou_Click confirms before calling it.
        /// </summary>
        private void ShowModifyForm(long emp_sno)
        {
            ModifyForm f;
            if (this.ModifyForm == null)
            {
                f = new ModifyForm();
                this.ModifyForm = f;
                f.IsResident = true;
            }
            else
            {
                f = this.ModifyForm;
            }

            f.TopLevel = false;
            f.MainForm = this;
            f.Visible = true;
            if (App.GetEmployee(App.GlobalEmployeeSno) != null)
            {
                //グローバル変数に何かが入っていれば、それを見せる
                f.ShowDataBySno(App.GlobalEmployeeSno);
            }
            else
            {
                f.Init();
            }

            if (SwitchForm(f) == false)
                return;
            HideSubMenusPanels();
            panelSubMenu4.Show();

            HighlightButton(btnNenkanData);
        }


        /// <summary>
        /// Builds a new form on each click and switches without the ConfirmClose check, the
        /// highlight or the sub-menu change.
        /// </summary>
        private void btnSoukatsuhyou_Click(object sender, EventArgs e)
        {
            SoukatsuForm frm = new SoukatsuForm();
            frm.TopLevel = false;
            frm.Visible = true;
            this.SwitchForm(frm);
        }

        private void btnRouhoShinkokusho_Click(object sender, EventArgs e)
        {
            RouhoShinkokushoForm frm = new RouhoShinkokushoForm();
            frm.TopLevel = false;
            frm.Visible = true;
            this.SwitchForm(frm);
            // The wizard starts only after the form is parented to panel1.
            frm.ShowWizard();
        }

        private void btnToEmployeeInfo_Click(object sender, EventArgs e)
        {
            // Acts only from the salary form with an employee selected. That employee's number
            // goes to ShowEmployeeForm through a GoBackParameter.
            if (this.currentForm is KyuyoMeisaiForm)
            {
                KyuyoMeisaiForm kyuyoForm = (KyuyoMeisaiForm)(this.currentForm);
                if (kyuyoForm != null && kyuyoForm.CurrentEmpData != null)
                {
                    GoBackParameter gb = new GoBackParameter();
                    gb.emp_sno = kyuyoForm.CurrentEmpData.sno;
                    ShowEmployeeForm(gb);
                }
            }
        }


        public void SetStatusLabel(string text)
        {
            // The guard keeps a status strip with no items from throwing.
            if (statusStrip1.Items.Count > 0)
                statusStrip1.Items[0].Text = text;
        }

        /// <summary>
        /// 現在のフォームの終了確認を行う
        /// </summary>
        /// <returns></returns>
        bool OnCurrentFormClosing()
        {
            // With no current form the switch is allowed. Otherwise the form's ConfirmClose result
            // decides.
            if (currentForm != null)
            {
                if (!currentForm.ConfirmClose())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// フォームが閉じられる時に呼ばれる
        /// </summary>
        void MainFormII_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the current form refuses ConfirmClose, the whole window stays open.
            if (currentForm != null)
            {
                if (!currentForm.ConfirmClose())
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void btnKisoSantei_Click(object sender, EventArgs e)
        {
            // The employee list must be set before LoadData, and LoadData must run before Preview.
            KisoSanteiPrint print = new KisoSanteiPrint();
            print.SetEmployeeList(App.EmpList);
            print.LoadData();
            print.Preview();
        }

        private void btnShouyoIchiranPrint_Click(object sender, EventArgs e)
        {
            // Same precondition as the salary list: the bonus form must be current.
            ShouyoMeisaiForm f = (ShouyoMeisaiForm)(this.currentForm);
            f.PreviewShouyoIchiran();
        }

        /// <summary>
        /// メインフォームでのキー押下
        /// </summary>
        private void MainFormII_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so F12 reaches this handler even when a child
            // control has focus.
            if (e.KeyCode == Keys.F12)
            {
                //電卓起動
                btnCalcForm_Click(null, null);
            }
        }
        /// <summary>
        /// Each MouseEnter handler below puts a fixed description of its button into the status bar
        /// through App.SetStatusLabel.
        /// </summary>
        private void btnCompanyInfo_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel("会社情報や社会保険料率など、給与計算の基礎となる設定を行います。");
        }

        private void btnEmployeeInfo_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel("社員の氏名や基本給などの情報を登録します。");
        }

        private void btnMenuKyuuryou_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel("各月の給与明細を入力します。");
        }

        private void btnSyouyo_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel("賞与明細を入力します。");
        }

        private void btnNenmatu_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel("年末調整を行います。");
        }

        private void btnKanrisiryou_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel("年間のデータを修正したり、社会保険・労働保険の帳票を作成します。");
        }

        private void btnHelp_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel("マニュアル等を表示します。");
        }

        private void btnCalcForm_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel("計算ウィンドウを開きます。[F12]");
        }

        private void btnExit_MouseEnter(object sender, EventArgs e)
        {
            App.SetStatusLabel(Application.ProductName + "を終了します。");
        }

        private void btnImportEmployee_Click(object sender, EventArgs e)
        {
            // Ends early if the import dialog is cancelled.
            using (ImportEmployeeForm frm = new ImportEmployeeForm())
            {
                if (frm.ShowDialog() == DialogResult.OK )
                {
                    //社員情報に設定
                    EmployeeForm old = EmployeeForm;
                    // Clearing the cache makes ShowEmployeeForm build a fresh form that sees the
                    // imported data.
                    EmployeeForm = null;
                    this.ShowEmployeeForm(null);
                    // The old instance is disposed only when it is no longer shown. If
                    // ConfirmClose blocked the switch, it is still current and stays alive.
                    if (old != null && old != currentForm) old.Dispose();
                    // Cached forms with employee trees must reload them after new employees are
                    // imported.
                    NotifyMustTreeReload();
                }
            }
        }

        private void btnExportEmployee_Click(object sender, EventArgs e)
        {
            // The dialog defaults to the current directory, a file name of the company name plus "
            // 社員情報.csv", and a CSV filter.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "エクスポート先のファイル名を入力してください";
            dialog.InitialDirectory = Directory.GetCurrentDirectory();
            dialog.FileName = App.Company.cmp_name + " 社員情報.csv";
            dialog.Filter = "CSVファイル|*.csv|すべてのファイル|*.*";
            dialog.RestoreDirectory = true;
            
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ImportEmployee ie = new ImportEmployee();
                // Export reports success as a bool. Only on true is the user offered the chance to
                // open the file.
                if (ie.Export(dialog.FileName))
                {
                    if (Util.DialogYesNo("エクスポート成功！\n出力したファイルを開きますか？") == DialogResult.Yes)
                    {
                        ImportEmployee.OpenCSVFile(dialog.FileName);
                    }
                }
            }
            dialog.Dispose();
        }

        /// <summary>
        /// The sender must be a Button, and its Tag must be a string or null; that text goes into
        /// the status bar.
        /// </summary>
        void ShowDescription(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            App.SetStatusLabel((string)b.Tag);
        }

        #region 「１月」〜「１２月」のボタン押下

        /// <summary>
        /// Works only while the salary form is current. It remembers the shown employee's number
        /// and finds the pressed month by its array position. btnKyuyoMonth7 at index 6 sets
        /// ProcessMonth to 7 and highlights it.
        /// </summary>
        private void btnKyuyoMonth_Click(object sender, EventArgs e)
        {
            if (this.currentForm is KyuyoMeisaiForm)
            {
                long tmp_emp_sno = -1;
                KyuyoMeisaiForm kyuyoForm = (KyuyoMeisaiForm)(this.currentForm);
                if (kyuyoForm.CurrentEmpData != null)
                {
                    tmp_emp_sno = kyuyoForm.CurrentEmpData.sno;
                }

                for (int i = 0; i < 12; ++i)
                {
                    // Buttons are compared by reference, so only the twelve in kyuyoMonthButtons
                    // match.
                    if (kyuyoMonthButtons[i] == sender)
                    {
                        // If the user refuses to leave unsaved edits, the month stays unchanged.
                        if (!kyuyoForm.ConfirmClose())
                            return;
                        kyuyoForm.SetEditingStatus(false, false);
                        // currentForm is cleared here, so the OnCurrentFormClosing inside
                        // ShowKyuyoMeisaiForm passes without asking a second time.
                        this.CloseOldPanel();
                        kyuyoForm.ProcessMonth = i + 1;
                        SetKyuyoMonthSelected(i + 1);
                        ShowKyuyoMeisaiForm(tmp_emp_sno);
                        break;
                    }
                }

                // Runs after the loop even when no button matched.
                kyuyoForm.ShowNouhushoButton();
            }
            else
            {
                // Debug.Fail has an effect only in debug builds.
                System.Diagnostics.Debug.Fail("通らないはず");
            }
        }

        /// <summary>
        /// 指定月のボタンを選択状態にする（highlight）
        /// </summary>
        public void SetKyuyoMonthSelected(int month)
        {
            // All twelve buttons are reset, then month-1 is highlighted. A month outside 1–12
            // throws IndexOutOfRangeException.
            foreach (Button b in kyuyoMonthButtons)
            {
                b.ResetBackColor();
                b.UseVisualStyleBackColor = true;

            }

            kyuyoMonthButtons[month - 1].BackColor = kyuyo.Properties.Settings.Default.HighlightButtonBack;
        }


        #endregion

        private void btnCalcForm_Click(object sender, EventArgs e)
        {
            // One calculator instance is reused: each call shows it, activates it and focuses its
            // text box.
            calcForm.MainForm = this;
            calcForm.Show();
            calcForm.Select();
            calcForm.SetFocusToTextBox();
        }

        /// <summary>
        /// Set by ShowEmployeeForm, and null when the employee screen was opened from the menu.
        /// </summary>
        GoBackParameter GoBackParameter;

        public void GoBack(long emp_sno)
        {
            // Returns to the screen recorded in GoBackParameter.Form, passing emp_sno on. A null
            // parameter, or a null Form, does nothing.
            if (this.GoBackParameter == null)
                return;
            if (this.GoBackParameter.Form is KyuyoMeisaiForm)
            {
                this.ShowKyuyoMeisaiForm(emp_sno);
            }
            else if (this.GoBackParameter.Form is ShouyoMeisaiForm)
            {
                // A bonus form is restored with the bonus count saved in the parameter.
                this.ShowShouyoMeisaiForm(emp_sno,
                    this.GoBackParameter.kaisuu);
            }
            else if (this.GoBackParameter.Form is ModifyForm)
            {
                this.ShowModifyForm(emp_sno);
            }
            else
            {
                if (this.GoBackParameter.Form == null)
                {
                    return;
                }
                // Reaches the assertion only for a form type not listed above.
                App.Assert(false);
            }
        }
        /// <summary>
        /// 「給与明細」フォームツリーをリロードすべきであることを通知する。
        /// </summary>
        public void NotifyMustTreeReload()
        {
            // Only cached forms are reloaded. Forms not yet created load fresh data when they are
            // built.
            if (this.KyuyoMeisaiForm != null)
            {
                this.KyuyoMeisaiForm.ReloadTree();
            }
            if (this.ShouyoMeisaiForm != null)
            {
                this.ShouyoMeisaiForm.ReloadTree();
            }
            if (this.ModifyForm != null)
            {
                this.ModifyForm.ReloadTree();
            }
        }

        /// <summary>
        /// Bound by the designer to the 労保申告書 button. It builds a new form each time and switches
        /// without ConfirmClose.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            RouhoShinkokushoForm_B frm = new RouhoShinkokushoForm_B();
            frm.TopLevel = false;
            frm.Visible = true;
            this.SwitchForm(frm);
        }

        private void btnNentyouNyuuryoku_Click(object sender, EventArgs e)
        {
            // Routes to the main 年末調整 button so its checks and its rebuild of the year-end form
            // both apply.
            btnNenmatu.PerformClick();
        }

        private void btnZeigakuhyou_Click(object sender, EventArgs e)
        {
            // A separate, non-modal window, with a new one created on each click.
            ZeigakuhyouForm frm = new ZeigakuhyouForm();
            frm.Show();
        }

        private void システム情報SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the system information tool by name. A launch failure shows an error box.
                System.Diagnostics.Process.Start("msinfo32");
            }
            catch
            {
                MessageBox.Show("システム情報を起動できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            // The point is relative to btnInfo, so the menu opens flush under the button.
            contextMenuStrip1.Show(this.btnInfo, new Point(0, btnInfo.Height));
        }

        private void バージョン情報VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutBox ab = new AboutBox())
            {
                ab.ShowDialog();
            }
        }

        private void 税額表表示TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZeigakuhyouForm frm = new ZeigakuhyouForm();
            frm.Show();
        }

        private void ホームページHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the HomepageUrl setting with the system's default handler.
                System.Diagnostics.Process.Start(
                    Properties.Settings.Default.HomepageUrl);
            }
            catch
            {
                MessageBox.Show("ホームページを開けません。\nネットワーク接続を確認してください。");
            }
        }

        private void マニュアルMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same launch as btnHelp_Click, with a different failure message.
            string path = App.RuntimePath + Properties.Settings.Default.ManualPath;
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch
            {
                MessageBox.Show("マニュアルを開けません。以下の原因が考えられます。" +
                        "\n\n・Adobe Readerがインストールされていない" +
                        "\n・PDFファイルにAdobe Readerが関連付けられていない");
            }
        }

        private void 新着情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(
                    Properties.Settings.Default.HomepageUrl);
            }
            catch
            {
                MessageBox.Show("ホームページを開けません。\nインターネットに接続できることを確認してください。");
            }
        }

        private void 帳票フォーマット変更VToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void btnHouteiTyoushoGoukeihyou_Click(object sender, EventArgs e)
        {
            HouteiTyoushoGoukeihyouPrint frm = new HouteiTyoushoGoukeihyouPrint();
            frm.LoadData();
            frm.Preview();
        }

        private void 更新を確認UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyUpdate update = new MyUpdate();
            // Runs the update check with the registration's license key.
            update.Update(App.Registration.LicenseKey, true);
        }

        private void btnPrintNenkanData_Click(object sender, EventArgs e)
        {
            // Opens the annual-data form first if needed, then prints only if that form ended up
            // current.
            if (!(currentForm is ModifyForm))
                this.ShowModifyForm(-1);
            if (currentForm is ModifyForm)
            {
                ((ModifyForm)currentForm).PrintNenkanData();
            }
        }

        private void お知らせを確認NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new NewsForm each time, separate from the one the background worker uses.
            NewsForm frm = new NewsForm();
            frm.Show();
        }

        /// <summary>
        /// Runs on a worker thread, so only the check runs here; the window is shown in
        /// RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            //新着情報を確認する
            this.NewsForm.CheckForUpdate();
        }

        /// <summary>
        /// The worker was started from the UI thread, so this event runs there and showing the form
        /// is allowed.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.NewsForm.NewsExist)
            {
                this.NewsForm.Show();
            }
        }
        //金融機関口座振込
        private void btnBankTransfer_Click(object sender, EventArgs e)
        {
            // Acts only while the salary form is current. Load hides this button.
            if (currentForm is KyuyoMeisaiForm)
            {
                KyuyoMeisaiForm f = (KyuyoMeisaiForm)currentForm;
                f.BankTransfer();
            }
        }

        //賃金台帳印刷
        private void btnChinginDaityouPrint_Click(object sender, EventArgs e)
        {
            //単体印刷とした
            ChinginDaityouPrint frm = new ChinginDaityouPrint();
            // Data must load before the preview, the same order as the other print classes.
            frm.LoadData();
            frm.Preview();
        }
        //サポート契約のご加入
        private void サポート契約のご加入PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a fixed support page. A launch failure shows a connection message.
            try
            {
                System.Diagnostics.Process.Start(
                    "http://www.payroll-vendor.example/support/contract.html");
            }
            catch
            {
                MessageBox.Show("ホームページを開けません。\nインターネットに接続できることを確認してください。");
            }
        }

        //よくある質問
        private void よくある質問QToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a fixed FAQ page with the same failure handling.
            try
            {
                System.Diagnostics.Process.Start(
                    @"http://www.payroll-vendor.example/faq/index.html");
            }
            catch
            {
                MessageBox.Show("ホームページを開けません。\nインターネットに接続できることを確認してください。");
            }
        }

       protected override void Dispose(bool disposing)
       {
          // Disposes the designer container, which owns toolTip1 and contextMenuStrip1 because
          // both were built with components.
          if( disposing && ( components != null ) )
          {
             components.Dispose();
          }
          base.Dispose( disposing );
       }

       private System.ComponentModel.IContainer components = null;
       private Button btnMenuKyuuryou;
       private Button btnSyouyo;
       private Button btnNenmatu;
       private Button btnNenkanData;
       private Button btnHelp;
       private Button btnExit;
       private Button button11;
       private Button btnKyuyoSikyuubiSettei;
       private StatusStrip statusStrip1;
       private Panel panelBorder1;
       private Button button2;
       private Button button1;
       private Button btnRouhoShinkokushoWizard;
       private Button btnModifyKyuyo;
       private Button btnKisoSantei;
       private Button button28;
       private Button button27;
       private Panel panel1;
       private Button btnNenmatsuPrint;
       private Button btnSoukatsuhyou;
       private Button btnRouhoShuukeihyou;
       private Button btnCompanyInfo;
       private Button btnEmployeeInfo;
       private Button btnKyuyoIchiranPrint;
       private Button btnShouyoIchiranPrint;
       private ToolStripStatusLabel toolStripStatusLabel1;
       private Button btnDummy2;
       private Button btnDummy1;
       private Panel panelSubMenu1;
       private Panel panelSubMenu2;
       private Panel panelSubMenu4;
       private Panel panelSubMenu3;
       private Panel panelSubMenu7;
       private Panel panelSubMenu0;
       private Button btnKyuyoMonth3;
       private Button btnKyuyoMonth2;
       private Label label1;
       private Button btnKyuyoMonth1;
       private Button btnKyuyoMonth11;
       private Button btnKyuyoMonth10;
       private Button btnKyuyoMonth9;
       private Button btnKyuyoMonth8;
       private Button btnKyuyoMonth7;
       private Button btnKyuyoMonth6;
       private Button btnKyuyoMonth5;
       private Button btnKyuyoMonth4;
       private Button btnKyuyoMonth12;
       private Button btnCalcForm;
       private Panel panel2;
       private Button btnImportEmployee;
       private Button btnExportEmployee;
       private LabelGradient.LabelGradient labelGradient1;
       private Button btnRouhoShinkokusho;
       private Button btnVersion;
       private ToolTip toolTip1;
       private Button btnNentyouNyuuryoku;
       private Button btnZeigakuhyou;
       private Button btnInfo;
       private ContextMenuStrip contextMenuStrip1;
       private ToolStripMenuItem マニュアルMToolStripMenuItem;
       private ToolStripMenuItem 税額表表示TToolStripMenuItem;
       private ToolStripMenuItem バージョン情報VToolStripMenuItem;
       private ToolStripMenuItem システム情報SToolStripMenuItem;
       private ToolStripMenuItem ホームページHToolStripMenuItem;
       private ToolStripMenuItem 新着情報ToolStripMenuItem;
       private ToolStripMenuItem 帳票フォーマット変更VToolStripMenuItem;
       private Button btnNouhusho;
       private Button btnHouteiTyoushoGoukeihyou;
       private ToolStripSeparator toolStripSeparator1;
       private ToolStripMenuItem 更新を確認UToolStripMenuItem;
       private Button btnPrintNenkanData;
       private ToolStripMenuItem お知らせを確認NToolStripMenuItem;
       private BackgroundWorker backgroundWorker1;
       private Button btnBankTransfer;
       private Button btnChinginDaityouPrint;
       private ToolStripMenuItem サポート契約のご加入PToolStripMenuItem;
       private ToolStripMenuItem よくある質問QToolStripMenuItem;

        /// <summary>
        /// Designer layout and event wiring. Several handler names differ from their buttons:
        /// btnNenkanData uses btnKanrisiryou_Click, btnRouhoShinkokusho uses button3_Click_1,
        /// btnRouhoShuukeihyou uses button15_Click, and button28 uses btnVersion_Click. The two
        /// dummy buttons reuse the export and import handlers. All twelve month buttons share
        /// btnKyuyoMonth_Click, and KeyPreview is enabled so that F12 reaches MainFormII_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnMenuKyuuryou = new System.Windows.Forms.Button();
            this.btnSyouyo = new System.Windows.Forms.Button();
            this.btnNenmatu = new System.Windows.Forms.Button();
            this.btnNenkanData = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelBorder1 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCompanyInfo = new System.Windows.Forms.Button();
            this.btnEmployeeInfo = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnImportEmployee = new System.Windows.Forms.Button();
            this.btnExportEmployee = new System.Windows.Forms.Button();
            this.btnVersion = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCalcForm = new System.Windows.Forms.Button();
            this.btnZeigakuhyou = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.マニュアルMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.税額表表示TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帳票フォーマット変更VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新着情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.よくある質問QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ホームページHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.サポート契約のご加入PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.システム情報SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.お知らせを確認NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更新を確認UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSubMenu0 = new System.Windows.Forms.Panel();
            this.btnDummy2 = new System.Windows.Forms.Button();
            this.btnDummy1 = new System.Windows.Forms.Button();
            this.panelSubMenu7 = new System.Windows.Forms.Panel();
            this.button28 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.panelSubMenu3 = new System.Windows.Forms.Panel();
            this.btnNentyouNyuuryoku = new System.Windows.Forms.Button();
            this.btnSoukatsuhyou = new System.Windows.Forms.Button();
            this.btnNenmatsuPrint = new System.Windows.Forms.Button();
            this.panelSubMenu1 = new System.Windows.Forms.Panel();
            this.btnBankTransfer = new System.Windows.Forms.Button();
            this.btnNouhusho = new System.Windows.Forms.Button();
            this.btnKyuyoMonth12 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth11 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth10 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth9 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth8 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth7 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth6 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth5 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth4 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth3 = new System.Windows.Forms.Button();
            this.btnKyuyoMonth2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnKyuyoMonth1 = new System.Windows.Forms.Button();
            this.btnKyuyoIchiranPrint = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.btnKyuyoSikyuubiSettei = new System.Windows.Forms.Button();
            this.panelSubMenu4 = new System.Windows.Forms.Panel();
            this.btnChinginDaityouPrint = new System.Windows.Forms.Button();
            this.btnPrintNenkanData = new System.Windows.Forms.Button();
            this.btnHouteiTyoushoGoukeihyou = new System.Windows.Forms.Button();
            this.btnRouhoShinkokusho = new System.Windows.Forms.Button();
            this.btnKisoSantei = new System.Windows.Forms.Button();
            this.btnRouhoShuukeihyou = new System.Windows.Forms.Button();
            this.btnRouhoShinkokushoWizard = new System.Windows.Forms.Button();
            this.btnModifyKyuyo = new System.Windows.Forms.Button();
            this.panelSubMenu2 = new System.Windows.Forms.Panel();
            this.btnShouyoIchiranPrint = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.labelGradient1 = new LabelGradient.LabelGradient();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelSubMenu0.SuspendLayout();
            this.panelSubMenu7.SuspendLayout();
            this.panelSubMenu3.SuspendLayout();
            this.panelSubMenu1.SuspendLayout();
            this.panelSubMenu4.SuspendLayout();
            this.panelSubMenu2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMenuKyuuryou
            // 
            this.btnMenuKyuuryou.Location = new System.Drawing.Point(172, 3);
            this.btnMenuKyuuryou.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnMenuKyuuryou.Name = "btnMenuKyuuryou";
            this.btnMenuKyuuryou.Size = new System.Drawing.Size(78, 30);
            this.btnMenuKyuuryou.TabIndex = 2;
            this.btnMenuKyuuryou.TabStop = false;
            this.btnMenuKyuuryou.Text = "給与";
            this.btnMenuKyuuryou.UseVisualStyleBackColor = true;
            this.btnMenuKyuuryou.Click += new System.EventHandler(this.btnMenuKyuuryou_Click);
            this.btnMenuKyuuryou.MouseEnter += new System.EventHandler(this.btnMenuKyuuryou_MouseEnter);
            // 
            // btnSyouyo
            // 
            this.btnSyouyo.Location = new System.Drawing.Point(253, 3);
            this.btnSyouyo.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnSyouyo.Name = "btnSyouyo";
            this.btnSyouyo.Size = new System.Drawing.Size(78, 30);
            this.btnSyouyo.TabIndex = 3;
            this.btnSyouyo.TabStop = false;
            this.btnSyouyo.Text = "賞与";
            this.btnSyouyo.UseVisualStyleBackColor = true;
            this.btnSyouyo.Click += new System.EventHandler(this.btnSyouyo_Click);
            this.btnSyouyo.MouseEnter += new System.EventHandler(this.btnSyouyo_MouseEnter);
            // 
            // btnNenmatu
            // 
            this.btnNenmatu.Location = new System.Drawing.Point(334, 3);
            this.btnNenmatu.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnNenmatu.Name = "btnNenmatu";
            this.btnNenmatu.Size = new System.Drawing.Size(78, 30);
            this.btnNenmatu.TabIndex = 4;
            this.btnNenmatu.TabStop = false;
            this.btnNenmatu.Text = "年末調整";
            this.btnNenmatu.UseVisualStyleBackColor = true;
            this.btnNenmatu.Click += new System.EventHandler(this.btnNenmatu_Click);
            this.btnNenmatu.MouseEnter += new System.EventHandler(this.btnNenmatu_MouseEnter);
            // 
            // btnNenkanData
            // 
            this.btnNenkanData.Location = new System.Drawing.Point(415, 3);
            this.btnNenkanData.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnNenkanData.Name = "btnNenkanData";
            this.btnNenkanData.Size = new System.Drawing.Size(78, 30);
            this.btnNenkanData.TabIndex = 5;
            this.btnNenkanData.TabStop = false;
            this.btnNenkanData.Text = "年間データ";
            this.btnNenkanData.UseVisualStyleBackColor = true;
            this.btnNenkanData.Click += new System.EventHandler(this.btnKanrisiryou_Click);
            this.btnNenkanData.MouseEnter += new System.EventHandler(this.btnKanrisiryou_MouseEnter);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(635, 34);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(78, 30);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.TabStop = false;
            this.btnHelp.Text = "マニュアル";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Visible = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.MouseEnter += new System.EventHandler(this.btnHelp_MouseEnter);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(578, 3);
            this.btnExit.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(78, 30);
            this.btnExit.TabIndex = 7;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "終了";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnExit.MouseEnter += new System.EventHandler(this.btnExit_MouseEnter);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(214)))), ((int)(((byte)(253)))));
            this.statusStrip1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 674);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(176, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // panelBorder1
            // 
            this.panelBorder1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panelBorder1.Location = new System.Drawing.Point(-1, 34);
            this.panelBorder1.Name = "panelBorder1";
            this.panelBorder1.Size = new System.Drawing.Size(1017, 1);
            this.panelBorder1.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(0, 340);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 603);
            this.panel1.TabIndex = 19;
            // 
            // btnCompanyInfo
            // 
            this.btnCompanyInfo.Location = new System.Drawing.Point(10, 3);
            this.btnCompanyInfo.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnCompanyInfo.Name = "btnCompanyInfo";
            this.btnCompanyInfo.Size = new System.Drawing.Size(78, 30);
            this.btnCompanyInfo.TabIndex = 0;
            this.btnCompanyInfo.TabStop = false;
            this.btnCompanyInfo.Text = "基礎設定";
            this.btnCompanyInfo.UseVisualStyleBackColor = true;
            this.btnCompanyInfo.Click += new System.EventHandler(this.btnCompanyInfo_Click);
            this.btnCompanyInfo.MouseEnter += new System.EventHandler(this.btnCompanyInfo_MouseEnter);
            // 
            // btnEmployeeInfo
            // 
            this.btnEmployeeInfo.Location = new System.Drawing.Point(91, 3);
            this.btnEmployeeInfo.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnEmployeeInfo.Name = "btnEmployeeInfo";
            this.btnEmployeeInfo.Size = new System.Drawing.Size(78, 30);
            this.btnEmployeeInfo.TabIndex = 1;
            this.btnEmployeeInfo.TabStop = false;
            this.btnEmployeeInfo.Text = "社員情報";
            this.btnEmployeeInfo.UseVisualStyleBackColor = true;
            this.btnEmployeeInfo.Click += new System.EventHandler(this.btnEmployeeInfo_Click);
            this.btnEmployeeInfo.MouseEnter += new System.EventHandler(this.btnEmployeeInfo_MouseEnter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnImportEmployee);
            this.panel2.Controls.Add(this.btnExportEmployee);
            this.panel2.Location = new System.Drawing.Point(10, 276);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(976, 26);
            this.panel2.TabIndex = 21;
            // 
            // btnImportEmployee
            // 
            this.btnImportEmployee.Location = new System.Drawing.Point(81, 0);
            this.btnImportEmployee.Name = "btnImportEmployee";
            this.btnImportEmployee.Size = new System.Drawing.Size(75, 25);
            this.btnImportEmployee.TabIndex = 1;
            this.btnImportEmployee.TabStop = false;
            this.btnImportEmployee.Tag = "社員情報をCSVファイルから取り込みます。";
            this.btnImportEmployee.Text = "インポート";
            this.btnImportEmployee.UseVisualStyleBackColor = true;
            this.btnImportEmployee.Click += new System.EventHandler(this.btnImportEmployee_Click);
            // 
            // btnExportEmployee
            // 
            this.btnExportEmployee.Location = new System.Drawing.Point(0, 0);
            this.btnExportEmployee.Name = "btnExportEmployee";
            this.btnExportEmployee.Size = new System.Drawing.Size(78, 25);
            this.btnExportEmployee.TabIndex = 0;
            this.btnExportEmployee.TabStop = false;
            this.btnExportEmployee.Tag = "社員情報をCSVファイルに書き出します。";
            this.btnExportEmployee.Text = "エクスポート";
            this.btnExportEmployee.UseVisualStyleBackColor = true;
            this.btnExportEmployee.Click += new System.EventHandler(this.btnExportEmployee_Click);
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(923, 9);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(52, 23);
            this.btnVersion.TabIndex = 22;
            this.btnVersion.Text = "version";
            this.toolTip1.SetToolTip(this.btnVersion, "バージョン情報ダイアログを開きます。");
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Visible = false;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // btnCalcForm
            // 
            this.btnCalcForm.Image = global::kyuyo.Properties.Resources.k_calc_32x32;
            this.btnCalcForm.Location = new System.Drawing.Point(981, -1);
            this.btnCalcForm.Name = "btnCalcForm";
            this.btnCalcForm.Size = new System.Drawing.Size(35, 35);
            this.btnCalcForm.TabIndex = 20;
            this.btnCalcForm.TabStop = false;
            this.toolTip1.SetToolTip(this.btnCalcForm, "計算ウィンドウを開きます。 [F12]");
            this.btnCalcForm.UseVisualStyleBackColor = true;
            this.btnCalcForm.Click += new System.EventHandler(this.btnCalcForm_Click);
            this.btnCalcForm.MouseEnter += new System.EventHandler(this.btnCalcForm_MouseEnter);
            // 
            // btnZeigakuhyou
            // 
            this.btnZeigakuhyou.Location = new System.Drawing.Point(848, 9);
            this.btnZeigakuhyou.Name = "btnZeigakuhyou";
            this.btnZeigakuhyou.Size = new System.Drawing.Size(73, 23);
            this.btnZeigakuhyou.TabIndex = 1;
            this.btnZeigakuhyou.TabStop = false;
            this.btnZeigakuhyou.Tag = "税額表等の情報ウィンドウを開きます。";
            this.btnZeigakuhyou.Text = "税額表表示";
            this.toolTip1.SetToolTip(this.btnZeigakuhyou, "税額表等の情報ウィンドウを開きます。");
            this.btnZeigakuhyou.UseVisualStyleBackColor = true;
            this.btnZeigakuhyou.Visible = false;
            this.btnZeigakuhyou.Click += new System.EventHandler(this.btnZeigakuhyou_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Location = new System.Drawing.Point(496, 3);
            this.btnInfo.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(78, 30);
            this.btnInfo.TabIndex = 6;
            this.btnInfo.TabStop = false;
            this.btnInfo.Text = "情報";
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.マニュアルMToolStripMenuItem,
            this.税額表表示TToolStripMenuItem,
            this.帳票フォーマット変更VToolStripMenuItem,
            this.新着情報ToolStripMenuItem,
            this.よくある質問QToolStripMenuItem,
            this.ホームページHToolStripMenuItem,
            this.toolStripSeparator1,
            this.サポート契約のご加入PToolStripMenuItem,
            this.システム情報SToolStripMenuItem,
            this.お知らせを確認NToolStripMenuItem,
            this.更新を確認UToolStripMenuItem,
            this.バージョン情報VToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(166, 252);
            // 
            // マニュアルMToolStripMenuItem
            // 
            this.マニュアルMToolStripMenuItem.Name = "マニュアルMToolStripMenuItem";
            this.マニュアルMToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.マニュアルMToolStripMenuItem.Text = "マニュアル(&M)";
            this.マニュアルMToolStripMenuItem.Click += new System.EventHandler(this.マニュアルMToolStripMenuItem_Click);
            // 
            // 税額表表示TToolStripMenuItem
            // 
            this.税額表表示TToolStripMenuItem.Name = "税額表表示TToolStripMenuItem";
            this.税額表表示TToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.税額表表示TToolStripMenuItem.Text = "税額表表示(&T)";
            this.税額表表示TToolStripMenuItem.Click += new System.EventHandler(this.税額表表示TToolStripMenuItem_Click);
            // 
            // 帳票フォーマット変更VToolStripMenuItem
            // 
            this.帳票フォーマット変更VToolStripMenuItem.Name = "帳票フォーマット変更VToolStripMenuItem";
            this.帳票フォーマット変更VToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.帳票フォーマット変更VToolStripMenuItem.Text = "帳票カスタマイズ(&V)";
            this.帳票フォーマット変更VToolStripMenuItem.Visible = false;
            this.帳票フォーマット変更VToolStripMenuItem.Click += new System.EventHandler(this.帳票フォーマット変更VToolStripMenuItem_Click);
            // 
            // 新着情報ToolStripMenuItem
            // 
            this.新着情報ToolStripMenuItem.Name = "新着情報ToolStripMenuItem";
            this.新着情報ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.新着情報ToolStripMenuItem.Text = "新着情報(&N)";
            this.新着情報ToolStripMenuItem.Visible = false;
            this.新着情報ToolStripMenuItem.Click += new System.EventHandler(this.新着情報ToolStripMenuItem_Click);
            // 
            // よくある質問QToolStripMenuItem
            // 
            this.よくある質問QToolStripMenuItem.Name = "よくある質問QToolStripMenuItem";
            this.よくある質問QToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.よくある質問QToolStripMenuItem.Text = "よくある質問(&Q)";
            this.よくある質問QToolStripMenuItem.Click += new System.EventHandler(this.よくある質問QToolStripMenuItem_Click);
            // 
            // ホームページHToolStripMenuItem
            // 
            this.ホームページHToolStripMenuItem.Name = "ホームページHToolStripMenuItem";
            this.ホームページHToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.ホームページHToolStripMenuItem.Text = "ホームページ(&H)";
            this.ホームページHToolStripMenuItem.Click += new System.EventHandler(this.ホームページHToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
            // 
            // サポート契約のご加入PToolStripMenuItem
            // 
            this.サポート契約のご加入PToolStripMenuItem.Name = "サポート契約のご加入PToolStripMenuItem";
            this.サポート契約のご加入PToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.サポート契約のご加入PToolStripMenuItem.Text = "サポート契約のご加入(&P)";
            this.サポート契約のご加入PToolStripMenuItem.Click += new System.EventHandler(this.サポート契約のご加入PToolStripMenuItem_Click);
            // 
            // システム情報SToolStripMenuItem
            // 
            this.システム情報SToolStripMenuItem.Name = "システム情報SToolStripMenuItem";
            this.システム情報SToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.システム情報SToolStripMenuItem.Text = "システム情報(&S)";
            this.システム情報SToolStripMenuItem.Click += new System.EventHandler(this.システム情報SToolStripMenuItem_Click);
            // 
            // お知らせを確認NToolStripMenuItem
            // 
            this.お知らせを確認NToolStripMenuItem.Name = "お知らせを確認NToolStripMenuItem";
            this.お知らせを確認NToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.お知らせを確認NToolStripMenuItem.Text = "お知らせを確認(&N)";
            this.お知らせを確認NToolStripMenuItem.Click += new System.EventHandler(this.お知らせを確認NToolStripMenuItem_Click);
            // 
            // 更新を確認UToolStripMenuItem
            // 
            this.更新を確認UToolStripMenuItem.Name = "更新を確認UToolStripMenuItem";
            this.更新を確認UToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.更新を確認UToolStripMenuItem.Text = "更新を確認(&U)";
            this.更新を確認UToolStripMenuItem.Click += new System.EventHandler(this.更新を確認UToolStripMenuItem_Click);
            // 
            // バージョン情報VToolStripMenuItem
            // 
            this.バージョン情報VToolStripMenuItem.Name = "バージョン情報VToolStripMenuItem";
            this.バージョン情報VToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.バージョン情報VToolStripMenuItem.Text = "バージョン情報(&V)";
            this.バージョン情報VToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報VToolStripMenuItem_Click);
            // 
            // panelSubMenu0
            // 
            this.panelSubMenu0.BackColor = System.Drawing.SystemColors.Control;
            this.panelSubMenu0.Controls.Add(this.btnDummy2);
            this.panelSubMenu0.Controls.Add(this.btnDummy1);
            this.panelSubMenu0.Location = new System.Drawing.Point(10, 236);
            this.panelSubMenu0.Name = "panelSubMenu0";
            this.panelSubMenu0.Size = new System.Drawing.Size(976, 26);
            this.panelSubMenu0.TabIndex = 9;
            // 
            // btnDummy2
            // 
            this.btnDummy2.Location = new System.Drawing.Point(81, 1);
            this.btnDummy2.Name = "btnDummy2";
            this.btnDummy2.Size = new System.Drawing.Size(75, 25);
            this.btnDummy2.TabIndex = 3;
            this.btnDummy2.TabStop = false;
            this.btnDummy2.Tag = "社員情報をCSVファイルから取り込みます。";
            this.btnDummy2.Text = "ダミー２";
            this.btnDummy2.UseVisualStyleBackColor = true;
            this.btnDummy2.Click += new System.EventHandler(this.btnImportEmployee_Click);
            this.btnDummy2.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // btnDummy1
            // 
            this.btnDummy1.Location = new System.Drawing.Point(0, 1);
            this.btnDummy1.Name = "btnDummy1";
            this.btnDummy1.Size = new System.Drawing.Size(78, 25);
            this.btnDummy1.TabIndex = 0;
            this.btnDummy1.TabStop = false;
            this.btnDummy1.Tag = "社員情報をCSVファイルに書き出します。";
            this.btnDummy1.Text = "ダミー１";
            this.btnDummy1.UseVisualStyleBackColor = true;
            this.btnDummy1.Click += new System.EventHandler(this.btnExportEmployee_Click);
            this.btnDummy1.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // panelSubMenu7
            // 
            this.panelSubMenu7.Controls.Add(this.button28);
            this.panelSubMenu7.Controls.Add(this.button27);
            this.panelSubMenu7.Location = new System.Drawing.Point(10, 204);
            this.panelSubMenu7.Name = "panelSubMenu7";
            this.panelSubMenu7.Size = new System.Drawing.Size(976, 26);
            this.panelSubMenu7.TabIndex = 18;
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(176, 0);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(86, 25);
            this.button28.TabIndex = 2;
            this.button28.TabStop = false;
            this.button28.Tag = "バージョン情報を表示します。";
            this.button28.Text = "バージョン情報";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.btnVersion_Click);
            this.button28.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(0, 1);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(78, 25);
            this.button27.TabIndex = 0;
            this.button27.TabStop = false;
            this.button27.Tag = "マニュアルを開きます。";
            this.button27.Text = "マニュアル";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // panelSubMenu3
            // 
            this.panelSubMenu3.Controls.Add(this.btnNentyouNyuuryoku);
            this.panelSubMenu3.Controls.Add(this.btnSoukatsuhyou);
            this.panelSubMenu3.Controls.Add(this.btnNenmatsuPrint);
            this.panelSubMenu3.Location = new System.Drawing.Point(10, 142);
            this.panelSubMenu3.Name = "panelSubMenu3";
            this.panelSubMenu3.Size = new System.Drawing.Size(976, 26);
            this.panelSubMenu3.TabIndex = 15;
            // 
            // btnNentyouNyuuryoku
            // 
            this.btnNentyouNyuuryoku.Location = new System.Drawing.Point(3, 1);
            this.btnNentyouNyuuryoku.Name = "btnNentyouNyuuryoku";
            this.btnNentyouNyuuryoku.Size = new System.Drawing.Size(69, 25);
            this.btnNentyouNyuuryoku.TabIndex = 0;
            this.btnNentyouNyuuryoku.TabStop = false;
            this.btnNentyouNyuuryoku.Tag = "賞与明細を印刷します。";
            this.btnNentyouNyuuryoku.Text = "入力";
            this.btnNentyouNyuuryoku.UseVisualStyleBackColor = true;
            this.btnNentyouNyuuryoku.Click += new System.EventHandler(this.btnNentyouNyuuryoku_Click);
            // 
            // btnSoukatsuhyou
            // 
            this.btnSoukatsuhyou.Location = new System.Drawing.Point(153, 1);
            this.btnSoukatsuhyou.Name = "btnSoukatsuhyou";
            this.btnSoukatsuhyou.Size = new System.Drawing.Size(81, 25);
            this.btnSoukatsuhyou.TabIndex = 2;
            this.btnSoukatsuhyou.TabStop = false;
            this.btnSoukatsuhyou.Tag = "給与支払報告書（総括表）を作成します。";
            this.btnSoukatsuhyou.Text = "総括表作成";
            this.btnSoukatsuhyou.UseVisualStyleBackColor = true;
            this.btnSoukatsuhyou.Click += new System.EventHandler(this.btnSoukatsuhyou_Click);
            this.btnSoukatsuhyou.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // btnNenmatsuPrint
            // 
            this.btnNenmatsuPrint.Location = new System.Drawing.Point(78, 1);
            this.btnNenmatsuPrint.Name = "btnNenmatsuPrint";
            this.btnNenmatsuPrint.Size = new System.Drawing.Size(69, 25);
            this.btnNenmatsuPrint.TabIndex = 1;
            this.btnNenmatsuPrint.TabStop = false;
            this.btnNenmatsuPrint.Tag = "年末調整関連帳票を印刷します。";
            this.btnNenmatsuPrint.Text = "印刷";
            this.btnNenmatsuPrint.UseVisualStyleBackColor = true;
            this.btnNenmatsuPrint.Click += new System.EventHandler(this.btnNenmatsuPrint_Click);
            this.btnNenmatsuPrint.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // panelSubMenu1
            // 
            this.panelSubMenu1.Controls.Add(this.btnBankTransfer);
            this.panelSubMenu1.Controls.Add(this.btnNouhusho);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth12);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth11);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth10);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth9);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth8);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth7);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth6);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth5);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth4);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth3);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth2);
            this.panelSubMenu1.Controls.Add(this.label1);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoMonth1);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoIchiranPrint);
            this.panelSubMenu1.Controls.Add(this.button11);
            this.panelSubMenu1.Controls.Add(this.btnKyuyoSikyuubiSettei);
            this.panelSubMenu1.Location = new System.Drawing.Point(10, 80);
            this.panelSubMenu1.Name = "panelSubMenu1";
            this.panelSubMenu1.Size = new System.Drawing.Size(976, 26);
            this.panelSubMenu1.TabIndex = 8;
            // 
            // btnBankTransfer
            // 
            this.btnBankTransfer.Location = new System.Drawing.Point(877, 1);
            this.btnBankTransfer.Name = "btnBankTransfer";
            this.btnBankTransfer.Size = new System.Drawing.Size(77, 25);
            this.btnBankTransfer.TabIndex = 16;
            this.btnBankTransfer.TabStop = false;
            this.btnBankTransfer.Tag = "源泉納付書を印刷します。";
            this.btnBankTransfer.Text = "銀行振込";
            this.btnBankTransfer.UseVisualStyleBackColor = true;
            this.btnBankTransfer.Click += new System.EventHandler(this.btnBankTransfer_Click);
            // 
            // btnNouhusho
            // 
            this.btnNouhusho.Location = new System.Drawing.Point(251, 1);
            this.btnNouhusho.Name = "btnNouhusho";
            this.btnNouhusho.Size = new System.Drawing.Size(77, 25);
            this.btnNouhusho.TabIndex = 3;
            this.btnNouhusho.TabStop = false;
            this.btnNouhusho.Tag = "源泉納付書を印刷します。";
            this.btnNouhusho.Text = "納付書印刷";
            this.btnNouhusho.UseVisualStyleBackColor = true;
            this.btnNouhusho.Click += new System.EventHandler(this.btnNouhusho_Click);
            this.btnNouhusho.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // btnKyuyoMonth12
            // 
            this.btnKyuyoMonth12.Location = new System.Drawing.Point(833, 1);
            this.btnKyuyoMonth12.Name = "btnKyuyoMonth12";
            this.btnKyuyoMonth12.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth12.TabIndex = 15;
            this.btnKyuyoMonth12.TabStop = false;
            this.btnKyuyoMonth12.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth12.Text = "12月";
            this.btnKyuyoMonth12.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth12.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth11
            // 
            this.btnKyuyoMonth11.Location = new System.Drawing.Point(789, 1);
            this.btnKyuyoMonth11.Name = "btnKyuyoMonth11";
            this.btnKyuyoMonth11.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth11.TabIndex = 14;
            this.btnKyuyoMonth11.TabStop = false;
            this.btnKyuyoMonth11.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth11.Text = "11月";
            this.btnKyuyoMonth11.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth11.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth10
            // 
            this.btnKyuyoMonth10.Location = new System.Drawing.Point(745, 1);
            this.btnKyuyoMonth10.Name = "btnKyuyoMonth10";
            this.btnKyuyoMonth10.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth10.TabIndex = 13;
            this.btnKyuyoMonth10.TabStop = false;
            this.btnKyuyoMonth10.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth10.Text = "10月";
            this.btnKyuyoMonth10.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth10.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth9
            // 
            this.btnKyuyoMonth9.Location = new System.Drawing.Point(701, 1);
            this.btnKyuyoMonth9.Name = "btnKyuyoMonth9";
            this.btnKyuyoMonth9.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth9.TabIndex = 12;
            this.btnKyuyoMonth9.TabStop = false;
            this.btnKyuyoMonth9.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth9.Text = "9月";
            this.btnKyuyoMonth9.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth9.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth8
            // 
            this.btnKyuyoMonth8.Location = new System.Drawing.Point(657, 1);
            this.btnKyuyoMonth8.Name = "btnKyuyoMonth8";
            this.btnKyuyoMonth8.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth8.TabIndex = 11;
            this.btnKyuyoMonth8.TabStop = false;
            this.btnKyuyoMonth8.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth8.Text = "8月";
            this.btnKyuyoMonth8.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth8.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth7
            // 
            this.btnKyuyoMonth7.Location = new System.Drawing.Point(613, 1);
            this.btnKyuyoMonth7.Name = "btnKyuyoMonth7";
            this.btnKyuyoMonth7.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth7.TabIndex = 10;
            this.btnKyuyoMonth7.TabStop = false;
            this.btnKyuyoMonth7.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth7.Text = "7月";
            this.btnKyuyoMonth7.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth7.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth6
            // 
            this.btnKyuyoMonth6.Location = new System.Drawing.Point(569, 1);
            this.btnKyuyoMonth6.Name = "btnKyuyoMonth6";
            this.btnKyuyoMonth6.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth6.TabIndex = 9;
            this.btnKyuyoMonth6.TabStop = false;
            this.btnKyuyoMonth6.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth6.Text = "6月";
            this.btnKyuyoMonth6.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth6.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth5
            // 
            this.btnKyuyoMonth5.Location = new System.Drawing.Point(525, 1);
            this.btnKyuyoMonth5.Name = "btnKyuyoMonth5";
            this.btnKyuyoMonth5.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth5.TabIndex = 8;
            this.btnKyuyoMonth5.TabStop = false;
            this.btnKyuyoMonth5.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth5.Text = "5月";
            this.btnKyuyoMonth5.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth5.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth4
            // 
            this.btnKyuyoMonth4.Location = new System.Drawing.Point(481, 1);
            this.btnKyuyoMonth4.Name = "btnKyuyoMonth4";
            this.btnKyuyoMonth4.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth4.TabIndex = 7;
            this.btnKyuyoMonth4.TabStop = false;
            this.btnKyuyoMonth4.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth4.Text = "4月";
            this.btnKyuyoMonth4.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth4.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth3
            // 
            this.btnKyuyoMonth3.Location = new System.Drawing.Point(437, 1);
            this.btnKyuyoMonth3.Name = "btnKyuyoMonth3";
            this.btnKyuyoMonth3.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth3.TabIndex = 6;
            this.btnKyuyoMonth3.TabStop = false;
            this.btnKyuyoMonth3.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth3.Text = "3月";
            this.btnKyuyoMonth3.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth3.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoMonth2
            // 
            this.btnKyuyoMonth2.Location = new System.Drawing.Point(393, 1);
            this.btnKyuyoMonth2.Name = "btnKyuyoMonth2";
            this.btnKyuyoMonth2.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth2.TabIndex = 5;
            this.btnKyuyoMonth2.TabStop = false;
            this.btnKyuyoMonth2.Tag = "";
            this.btnKyuyoMonth2.Text = "2月";
            this.btnKyuyoMonth2.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth2.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(342, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1, 20);
            this.label1.TabIndex = 4;
            // 
            // btnKyuyoMonth1
            // 
            this.btnKyuyoMonth1.Location = new System.Drawing.Point(349, 1);
            this.btnKyuyoMonth1.Name = "btnKyuyoMonth1";
            this.btnKyuyoMonth1.Size = new System.Drawing.Size(38, 25);
            this.btnKyuyoMonth1.TabIndex = 3;
            this.btnKyuyoMonth1.TabStop = false;
            this.btnKyuyoMonth1.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoMonth1.Text = "1月";
            this.btnKyuyoMonth1.UseVisualStyleBackColor = true;
            this.btnKyuyoMonth1.Click += new System.EventHandler(this.btnKyuyoMonth_Click);
            // 
            // btnKyuyoIchiranPrint
            // 
            this.btnKyuyoIchiranPrint.Location = new System.Drawing.Point(168, 1);
            this.btnKyuyoIchiranPrint.Name = "btnKyuyoIchiranPrint";
            this.btnKyuyoIchiranPrint.Size = new System.Drawing.Size(77, 25);
            this.btnKyuyoIchiranPrint.TabIndex = 2;
            this.btnKyuyoIchiranPrint.TabStop = false;
            this.btnKyuyoIchiranPrint.Tag = "給与一覧表を印刷します。";
            this.btnKyuyoIchiranPrint.Text = "一覧表印刷";
            this.btnKyuyoIchiranPrint.UseVisualStyleBackColor = true;
            this.btnKyuyoIchiranPrint.Click += new System.EventHandler(this.btnKyuyoIchiranPrint_Click);
            this.btnKyuyoIchiranPrint.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(84, 1);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(78, 25);
            this.button11.TabIndex = 1;
            this.button11.TabStop = false;
            this.button11.Tag = "給与明細を印刷します。";
            this.button11.Text = "明細印刷";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button11.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // btnKyuyoSikyuubiSettei
            // 
            this.btnKyuyoSikyuubiSettei.Location = new System.Drawing.Point(0, 1);
            this.btnKyuyoSikyuubiSettei.Name = "btnKyuyoSikyuubiSettei";
            this.btnKyuyoSikyuubiSettei.Size = new System.Drawing.Size(78, 25);
            this.btnKyuyoSikyuubiSettei.TabIndex = 0;
            this.btnKyuyoSikyuubiSettei.TabStop = false;
            this.btnKyuyoSikyuubiSettei.Tag = "給与の支給日を設定します。";
            this.btnKyuyoSikyuubiSettei.Text = "支給日設定";
            this.btnKyuyoSikyuubiSettei.UseVisualStyleBackColor = true;
            this.btnKyuyoSikyuubiSettei.Click += new System.EventHandler(this.btnKyuyoSikyuubiSettei_Click);
            this.btnKyuyoSikyuubiSettei.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // panelSubMenu4
            // 
            this.panelSubMenu4.Controls.Add(this.btnChinginDaityouPrint);
            this.panelSubMenu4.Controls.Add(this.btnPrintNenkanData);
            this.panelSubMenu4.Controls.Add(this.btnHouteiTyoushoGoukeihyou);
            this.panelSubMenu4.Controls.Add(this.btnRouhoShinkokusho);
            this.panelSubMenu4.Controls.Add(this.btnKisoSantei);
            this.panelSubMenu4.Controls.Add(this.btnRouhoShuukeihyou);
            this.panelSubMenu4.Controls.Add(this.btnRouhoShinkokushoWizard);
            this.panelSubMenu4.Controls.Add(this.btnModifyKyuyo);
            this.panelSubMenu4.Location = new System.Drawing.Point(10, 173);
            this.panelSubMenu4.Name = "panelSubMenu4";
            this.panelSubMenu4.Size = new System.Drawing.Size(976, 26);
            this.panelSubMenu4.TabIndex = 14;
            // 
            // btnChinginDaityouPrint
            // 
            this.btnChinginDaityouPrint.Location = new System.Drawing.Point(605, 1);
            this.btnChinginDaityouPrint.Name = "btnChinginDaityouPrint";
            this.btnChinginDaityouPrint.Size = new System.Drawing.Size(90, 25);
            this.btnChinginDaityouPrint.TabIndex = 6;
            this.btnChinginDaityouPrint.TabStop = false;
            this.btnChinginDaityouPrint.Tag = "賃金台帳印刷";
            this.btnChinginDaityouPrint.Text = "賃金台帳印刷";
            this.btnChinginDaityouPrint.UseVisualStyleBackColor = true;
            this.btnChinginDaityouPrint.Click += new System.EventHandler(this.btnChinginDaityouPrint_Click);
            // 
            // btnPrintNenkanData
            // 
            this.btnPrintNenkanData.Location = new System.Drawing.Point(98, 1);
            this.btnPrintNenkanData.Name = "btnPrintNenkanData";
            this.btnPrintNenkanData.Size = new System.Drawing.Size(90, 25);
            this.btnPrintNenkanData.TabIndex = 5;
            this.btnPrintNenkanData.TabStop = false;
            this.btnPrintNenkanData.Tag = "年間データ印刷";
            this.btnPrintNenkanData.Text = "年間データ印刷";
            this.btnPrintNenkanData.UseVisualStyleBackColor = true;
            this.btnPrintNenkanData.Click += new System.EventHandler(this.btnPrintNenkanData_Click);
            // 
            // btnHouteiTyoushoGoukeihyou
            // 
            this.btnHouteiTyoushoGoukeihyou.Location = new System.Drawing.Point(498, 1);
            this.btnHouteiTyoushoGoukeihyou.Name = "btnHouteiTyoushoGoukeihyou";
            this.btnHouteiTyoushoGoukeihyou.Size = new System.Drawing.Size(104, 25);
            this.btnHouteiTyoushoGoukeihyou.TabIndex = 4;
            this.btnHouteiTyoushoGoukeihyou.TabStop = false;
            this.btnHouteiTyoushoGoukeihyou.Tag = "健康保険・厚生年金保険　被保険者報酬月額算定基礎届（転記用）を印刷します。";
            this.btnHouteiTyoushoGoukeihyou.Text = "法定調書合計表";
            this.btnHouteiTyoushoGoukeihyou.UseVisualStyleBackColor = true;
            this.btnHouteiTyoushoGoukeihyou.Click += new System.EventHandler(this.btnHouteiTyoushoGoukeihyou_Click);
            // 
            // btnRouhoShinkokusho
            // 
            this.btnRouhoShinkokusho.Location = new System.Drawing.Point(274, 1);
            this.btnRouhoShinkokusho.Name = "btnRouhoShinkokusho";
            this.btnRouhoShinkokusho.Size = new System.Drawing.Size(81, 25);
            this.btnRouhoShinkokusho.TabIndex = 2;
            this.btnRouhoShinkokusho.TabStop = false;
            this.btnRouhoShinkokusho.Tag = "労働保険　概算・確定保険料　一般拠出金　申告書（転記用）を作成します。";
            this.btnRouhoShinkokusho.Text = "労保申告書";
            this.btnRouhoShinkokusho.UseVisualStyleBackColor = true;
            this.btnRouhoShinkokusho.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // btnKisoSantei
            // 
            this.btnKisoSantei.Location = new System.Drawing.Point(360, 1);
            this.btnKisoSantei.Name = "btnKisoSantei";
            this.btnKisoSantei.Size = new System.Drawing.Size(134, 25);
            this.btnKisoSantei.TabIndex = 3;
            this.btnKisoSantei.TabStop = false;
            this.btnKisoSantei.Tag = "健康保険・厚生年金保険　被保険者報酬月額算定基礎届（転記用）を印刷します。";
            this.btnKisoSantei.Text = "社会保険　基礎算定";
            this.btnKisoSantei.UseVisualStyleBackColor = true;
            this.btnKisoSantei.Click += new System.EventHandler(this.btnKisoSantei_Click);
            this.btnKisoSantei.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // btnRouhoShuukeihyou
            // 
            this.btnRouhoShuukeihyou.Location = new System.Drawing.Point(192, 1);
            this.btnRouhoShuukeihyou.Name = "btnRouhoShuukeihyou";
            this.btnRouhoShuukeihyou.Size = new System.Drawing.Size(76, 25);
            this.btnRouhoShuukeihyou.TabIndex = 1;
            this.btnRouhoShuukeihyou.TabStop = false;
            this.btnRouhoShuukeihyou.Tag = "労働保険　確定保険料・一般拠出金算定基礎賃金集計表を印刷します。";
            this.btnRouhoShuukeihyou.Text = "労保集計表";
            this.btnRouhoShuukeihyou.UseVisualStyleBackColor = true;
            this.btnRouhoShuukeihyou.Click += new System.EventHandler(this.button15_Click);
            this.btnRouhoShuukeihyou.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // btnRouhoShinkokushoWizard
            // 
            this.btnRouhoShinkokushoWizard.Location = new System.Drawing.Point(805, 1);
            this.btnRouhoShinkokushoWizard.Name = "btnRouhoShinkokushoWizard";
            this.btnRouhoShinkokushoWizard.Size = new System.Drawing.Size(168, 25);
            this.btnRouhoShinkokushoWizard.TabIndex = 2;
            this.btnRouhoShinkokushoWizard.TabStop = false;
            this.btnRouhoShinkokushoWizard.Tag = "労働保険　概算・確定保険料　一般拠出金　申告書（転記用）を作成します。";
            this.btnRouhoShinkokushoWizard.Text = "労保申告書（ウィザード方式）";
            this.btnRouhoShinkokushoWizard.UseVisualStyleBackColor = true;
            this.btnRouhoShinkokushoWizard.Visible = false;
            this.btnRouhoShinkokushoWizard.Click += new System.EventHandler(this.btnRouhoShinkokusho_Click);
            this.btnRouhoShinkokushoWizard.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // btnModifyKyuyo
            // 
            this.btnModifyKyuyo.Location = new System.Drawing.Point(3, 1);
            this.btnModifyKyuyo.Name = "btnModifyKyuyo";
            this.btnModifyKyuyo.Size = new System.Drawing.Size(90, 25);
            this.btnModifyKyuyo.TabIndex = 0;
            this.btnModifyKyuyo.TabStop = false;
            this.btnModifyKyuyo.Tag = "1年間の給与をまとめて入力します。";
            this.btnModifyKyuyo.Text = "給与等修正";
            this.btnModifyKyuyo.UseVisualStyleBackColor = true;
            this.btnModifyKyuyo.Click += new System.EventHandler(this.btnModifyKyuyo_Click);
            this.btnModifyKyuyo.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // panelSubMenu2
            // 
            this.panelSubMenu2.Controls.Add(this.btnShouyoIchiranPrint);
            this.panelSubMenu2.Controls.Add(this.button2);
            this.panelSubMenu2.Controls.Add(this.button1);
            this.panelSubMenu2.Location = new System.Drawing.Point(10, 111);
            this.panelSubMenu2.Name = "panelSubMenu2";
            this.panelSubMenu2.Size = new System.Drawing.Size(976, 26);
            this.panelSubMenu2.TabIndex = 13;
            // 
            // btnShouyoIchiranPrint
            // 
            this.btnShouyoIchiranPrint.Location = new System.Drawing.Point(84, 1);
            this.btnShouyoIchiranPrint.Name = "btnShouyoIchiranPrint";
            this.btnShouyoIchiranPrint.Size = new System.Drawing.Size(77, 25);
            this.btnShouyoIchiranPrint.TabIndex = 2;
            this.btnShouyoIchiranPrint.TabStop = false;
            this.btnShouyoIchiranPrint.Tag = "賞与一覧表を印刷します。";
            this.btnShouyoIchiranPrint.Text = "一覧表印刷";
            this.btnShouyoIchiranPrint.UseVisualStyleBackColor = true;
            this.btnShouyoIchiranPrint.Click += new System.EventHandler(this.btnShouyoIchiranPrint_Click);
            this.btnShouyoIchiranPrint.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(0, 1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 25);
            this.button2.TabIndex = 1;
            this.button2.TabStop = false;
            this.button2.Tag = "賞与明細を印刷します。";
            this.button2.Text = "明細印刷";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(251, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 25);
            this.button1.TabIndex = 0;
            this.button1.TabStop = false;
            this.button1.Tag = "賞与の支給日を設定します。";
            this.button1.Text = "支給日設定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseEnter += new System.EventHandler(this.ShowDescription);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // labelGradient1
            // 
            this.labelGradient1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.labelGradient1.GradientColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(184)))), ((int)(((byte)(168)))));
            this.labelGradient1.GradientColorTwo = System.Drawing.Color.White;
            this.labelGradient1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelGradient1.Location = new System.Drawing.Point(-2, -1);
            this.labelGradient1.Name = "labelGradient1";
            this.labelGradient1.Size = new System.Drawing.Size(1036, 36);
            this.labelGradient1.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.btnZeigakuhyou);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnCalcForm);
            this.Controls.Add(this.panelSubMenu0);
            this.Controls.Add(this.btnEmployeeInfo);
            this.Controls.Add(this.btnCompanyInfo);
            this.Controls.Add(this.panelSubMenu7);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelBorder1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelSubMenu3);
            this.Controls.Add(this.panelSubMenu1);
            this.Controls.Add(this.panelSubMenu4);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panelSubMenu2);
            this.Controls.Add(this.btnNenkanData);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnNenmatu);
            this.Controls.Add(this.btnSyouyo);
            this.Controls.Add(this.btnMenuKyuuryou);
            this.Controls.Add(this.labelGradient1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormII_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormII_KeyDown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelSubMenu0.ResumeLayout(false);
            this.panelSubMenu7.ResumeLayout(false);
            this.panelSubMenu3.ResumeLayout(false);
            this.panelSubMenu1.ResumeLayout(false);
            this.panelSubMenu4.ResumeLayout(false);
            this.panelSubMenu2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
