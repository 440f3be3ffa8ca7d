/*
 * The bonus slip screen, shown inside the main window for one bonus (Kaisuu 1 to 4). Beside the
 * employee tree it shows the chosen employee's slip for that bonus: the 18 payment items, the 9
 * deductions and the totals. Entering a payment computes the health insurance, pension and
 * employment insurance on the bonus and the bonus income tax from the pay slip of the bonus's
 * target month (Calc's bonus functions); a deduction can then be corrected by hand. Saving stores
 * the slip (ShouyoMeisaiData), the bonus's item names (ShouyoData) and the bonus's slot of the
 * employee's yearly data (ModifyData), which the year-end adjustment and the reports read.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// 賞与明細入力フォーム
	/// </summary>
	public class ShouyoMeisaiForm : MyForm
	{
		public MainForm MainForm;

		/// <summary>
		/// 賞与の回（1～4）
		/// </summary>
		public int Kaisuu = 1;

		/// <summary>
		/// The bonus being shown. Its item names are edited in place by ReadGrid and written back
		/// by SaveMeisai.
		/// </summary>
		ShouyoData shouyoData;
		EmployeeData currentEmp;
		/// <summary>
		/// Null while no employee is selected; the grid handlers return early in that case.
		/// </summary>
		ShouyoMeisaiData meisai;

		/// <summary>
		/// 画面に値を表示している間はtrue（セルの変更を入力とみなさない）
		/// </summary>
		bool bLoading;

		/// <summary>
		/// 保存していない変更があればtrue
		/// </summary>
		bool bEdited;

		public ShouyoMeisaiForm()
		{
			InitializeComponent();

			// Only the amount column is numeric. The 18 and 9 rows match the ShouyoData name
			// arrays and the loops below.
			gridSikyuu.ColumnTypes[1] = KyuyoDataGridViewColumnType.IntegerOnly;
			gridKoujyo.ColumnTypes[1] = KyuyoDataGridViewColumnType.IntegerOnly;
			gridSikyuu.Rows.Add(18);
			gridKoujyo.Rows.Add(9);
			// ShowSyuukei writes these five rows by position 0 to 4, so their order must stay
			// fixed.
			gridSyuukei.Rows.Add("総支給額", "");
			gridSyuukei.Rows.Add("控除合計", "");
			gridSyuukei.Rows.Add("差引支給額", "");
			gridSyuukei.Rows.Add("税率", "");
			gridSyuukei.Rows.Add("扶養親族数", "");
			employeeTree1.SetTreeViewAfterSelect(employeeTree1_AfterSelect);
		}

		/// <summary>
		/// 社員を選ばない状態で表示する
		/// </summary>
		public void Init()
		{
			// The bonus must be loaded first, because ShowMeisai reads shouyoData for the item
			// names and the slip lookup.
			LoadShouyoData();
			employeeTree1.BuildByEmployeeList(App.EmpList);
			ShowMeisai(null);
		}

		/// <summary>
		/// 指定した社員の賞与明細を表示する
		/// </summary>
		public void ShowDataBySno(long sno)
		{
			LoadShouyoData();
			// The tree is built only on the first visit, so later calls reuse it.
			if (employeeTree1.TreeView.Nodes.Count == 0)
			{
				employeeTree1.BuildByEmployeeList(App.EmpList);
			}
			employeeTree1.SelectByEmpsno(sno);
			ShowMeisai(App.GetEmployee(sno));
		}

		/// <summary>
		/// 社員が追加・削除されたときにツリーを作り直す
		/// </summary>
		public void ReloadTree()
		{
			employeeTree1.BuildByEmployeeList(App.EmpList);
			// If the shown employee was deleted, the screen is cleared; otherwise the employee is
			// selected again in the rebuilt tree.
			if (currentEmp != null && App.GetEmployee(currentEmp.sno) == null)
			{
				ShowMeisai(null);
			}
			else if (currentEmp != null)
			{
				employeeTree1.SelectByEmpsno(currentEmp.sno);
			}
		}

		/// <summary>
		/// 保存していない変更があれば保存するか確認する
		/// </summary>
		public override bool ConfirmClose()
		{
			// Answering No discards the changes, because bEdited is cleared either way. The method
			// always returns true, so leaving the screen is never cancelled.
			if (bEdited && Util.DialogYesNo("賞与明細が変更されています。保存しますか？") == DialogResult.Yes)
			{
				SaveMeisai();
			}
			bEdited = false;
			return true;
		}

		/// <summary>
		/// この回の賞与明細書をプレビューする
		/// </summary>
		public void PreviewMeisai()
		{
			// Gives the user a chance to save the slip being edited before the printout reads from
			// the database.
			ConfirmClose();
			ShouyoMeisaiPrint print = new ShouyoMeisaiPrint();
			print.SetShouyoData(shouyoData);
			print.SetEmployeeList(App.EmpList);
			print.LoadData();
			print.Preview();
		}

		/// <summary>
		/// この回の賞与一覧表をプレビューする
		/// </summary>
		public void PreviewShouyoIchiran()
		{
			ConfirmClose();
			ShouyoIchiranPrint print = new ShouyoIchiranPrint(Kaisuu);
			print.LoadData();
			print.Preview();
		}

		void LoadShouyoData()
		{
			shouyoData = App.GetShouyoData(Kaisuu);
			DateTime d = shouyoData.Sikyuubi;
			lblTitle.Text = string.Format("第{0}回賞与", Kaisuu);
			// The pay date is shown only when it falls in the processing year, the same rule the
			// bonus dialog uses to tell set from unset.
			if (d.Year == App.ProcessYear)
			{
				lblTitle.Text += string.Format("（{0}{1}年{2}月{3}日支給）", App.ProcessYearGengou, App.ProcessYearWareki, d.Month, d.Day);
			}
		}

		void ShowMeisai(EmployeeData emp)
		{
			currentEmp = emp;
			meisai = null;
			lblZengetsu.Text = "";
			if (emp != null)
			{
				App.GlobalEmployeeSno = emp.sno;
				// When the employee has no slip for this bonus, a new one is made. Its sms_sno of
				// -1 tells SaveMeisai to insert rather than update.
				meisai = ShouyoMeisaiData.Load(emp.sno, shouyoData.sml_sno);
				if (meisai == null)
				{
					meisai = new ShouyoMeisaiData();
					meisai.sms_sno = -1;
					meisai.sms_smlsno = shouyoData.sml_sno;
					meisai.sms_kaisuu = Kaisuu;
					meisai.sms_empsno = emp.sno;
					// A new slip starts with the employee's current dependents count; CalcKoujyo
					// refreshes it on every payment change.
					meisai.sms_huyoushinzokusuu = emp.HuyouShinzokuCountForShotokuzei;
				}
				// Called here only to fill lblZengetsu; the returned amount is not needed yet.
				GetZengetsuKoujyogoKyuyo();
				SetPrevNextButtonState(App.EmpList, emp.sno, btnPrev, btnNext);
			}
			else
			{
				btnPrev.Enabled = false;
				btnNext.Enabled = false;
			}
			lblEmployee.Text = (emp == null) ? "左の一覧から社員を選んでください。" : emp.CodeAndFullname;

			// bLoading keeps the CellValueChanged handlers from recalculating or setting bEdited
			// while cells are filled from the slip.
			bLoading = true;
			for (int i = 0; i < 18; i++)
			{
				gridSikyuu[0, i].Value = shouyoData.sml_sikyuuname[i];
				gridSikyuu[1, i].Value = (meisai == null) ? "" : Util.ZeroToBlank(meisai.sms_sikyuu[i]);
			}
			for (int i = 0; i < 9; i++)
			{
				gridKoujyo[0, i].Value = shouyoData.sml_koujyoname[i];
				gridKoujyo[1, i].Value = (meisai == null) ? "" : Util.ZeroToBlank(meisai.sms_koujyo[i]);
			}
			bLoading = false;

			gridSikyuu.Enabled = (emp != null);
			gridKoujyo.Enabled = (emp != null);
			btnSave.Enabled = (emp != null);
			ShowSyuukei();
			// This is cleared last, so a freshly shown slip counts as unchanged.
			bEdited = false;
		}

		/// <summary>
		/// 画面の値を明細と項目名に取り込む
		/// </summary>
		void ReadGrid()
		{
			for (int i = 0; i < 18; i++)
			{
				shouyoData.sml_sikyuuname[i] = Util.ToString(gridSikyuu[0, i].Value);
				// Amounts are stored as strings. Each cell is parsed and written back as the
				// number's text, and item names are copied on every call.
				meisai.sms_sikyuu[i] = Util.ParseLong(gridSikyuu[1, i].Value).ToString();
			}
			for (int i = 0; i < 9; i++)
			{
				shouyoData.sml_koujyoname[i] = Util.ToString(gridKoujyo[0, i].Value);
				meisai.sms_koujyo[i] = Util.ParseLong(gridKoujyo[1, i].Value).ToString();
			}
		}

		void ShowSyuukei()
		{
			if (meisai == null)
			{
				for (int i = 0; i < 5; i++)
				{
					gridSyuukei[1, i].Value = "";
				}
				return;
			}
			// Reading the grid first makes the totals reflect the latest cell values.
			ReadGrid();
			gridSyuukei[1, 0].Value = Util.FormatMoney(meisai.SikyuuSum);
			gridSyuukei[1, 1].Value = Util.FormatMoney(meisai.KoujyoSum);
			gridSyuukei[1, 2].Value = Util.FormatMoney(meisai.Sashihiki);
			// The rate is shown with three decimals, so 4.084 is shown as "4.084%".
			gridSyuukei[1, 3].Value = meisai.sms_zeiritsu.ToString("0.000") + "%";
			gridSyuukei[1, 4].Value = meisai.sms_huyoushinzokusuu + "人";
		}

		/// <summary>
		/// 対象給与月の社会保険料等控除後の給与を返す。その月の給与明細がなければ0。
		/// </summary>
		long GetZengetsuKoujyogoKyuyo()
		{
			long month = shouyoData.sml_taishoukyuuyogetsu;
			// The target month's pay slip is looked up by month number alone; if there is none, 0
			// is returned and the label says the monthly table is used.
			KyuyoMeisaiData k = KyuyoMeisaiData.Find(currentEmp.sno, month);
			long kyuyo = (k == null) ? 0 : Util.ToNonNegative(k.KoujyogoKyuyo);
			lblZengetsu.Text = (k == null)
				? string.Format("{0}月の給与明細がないため、所得税は月額表で計算します。", month)
				: string.Format("{0}月の社会保険料等控除後の給与：{1}円", month, Util.FormatMoney(kyuyo));
			return kyuyo;
		}

		/// <summary>
		/// 社会保険料と所得税を計算する
		/// </summary>
		void CalcKoujyo()
		{
			ReadGrid();
			long shouyogaku = meisai.SikyuuSum;
			// For example, 1,234,567 becomes 1,234,000.
			long hyoujyun = shouyogaku / 1000 * 1000;	// 標準賞与額（千円未満切捨て）
			Calc.SetProcessDate(shouyoData.Sikyuubi);	// 支給日の保険料率で計算する

			// Whether care insurance is included depends on the birth date, the processing year
			// and the pay month.
			bool isKaigoDai2Gou = Calc.IsKaigohokenDai2Gou(currentEmp.birthdate, (int)App.ProcessYear, shouyoData.Sikyuubi.Month);
			// Health insurance and pension are both gated on the kenkouhoken flag.
			long kenkouhoken = currentEmp.kenkouhoken ? Calc.CalcKenkouHoken(hyoujyun, isKaigoDai2Gou) : 0;
			// 厚生年金の標準賞与額は1回150万円まで
			long kouseinenkin = currentEmp.kenkouhoken ? Calc.CalcShouyoKouseiNenkin(Math.Min(hyoujyun, 1500000)) : 0;
			// Employment insurance uses the unrounded bonus, not the standard bonus amount.
			long koyouhoken = currentEmp.koyouhihokensha ? Calc.CalcKoyouHoken(shouyogaku) : 0;
			// Deductions 0 to 3 are recalculated on every payment change, so a hand correction to
			// them is lost when a payment is edited afterwards.
			meisai.sms_koujyo[0] = kenkouhoken.ToString();
			meisai.sms_koujyo[1] = kouseinenkin.ToString();
			meisai.sms_koujyo[2] = koyouhoken.ToString();

			// 所得税（賞与の計算期間は6か月以下とする）
			long zengetsu = GetZengetsuKoujyogoKyuyo();
			// The social insurance set above must be in place before this point, because
			// KoujyogoKyuyo is derived from the slip's deductions.
			long koujyogo = Util.ToNonNegative(meisai.KoujyogoKyuyo);
			int huyou = currentEmp.HuyouShinzokuCountForShotokuzei;
			meisai.sms_koujyo[3] = Calc.CalcShouyoShotokuzei2(koujyogo, zengetsu, huyou, currentEmp.Kouran, 6).ToString();
			// 税率は算出率の表で求めたときだけ記録する
			meisai.sms_zeiritsu = (zengetsu == 0 || koujyogo > zengetsu * 10) ? 0 : (float)Calc.CalcShouyoJyouzubekiritsu(zengetsu, huyou, currentEmp.Kouran);
			meisai.sms_huyoushinzokusuu = huyou;

			bLoading = true;
			// Only the first four deduction cells are rewritten, so the hand-entered ones keep
			// their values. bLoading stops gridKoujyo_CellValueChanged from firing for each write.
			for (int i = 0; i < 4; i++)
			{
				gridKoujyo[1, i].Value = Util.ZeroToBlank(meisai.sms_koujyo[i]);
			}
			bLoading = false;
		}

		void SaveMeisai()
		{
			ReadGrid();
			// Only totals slots 0, 1 and 8 are filled here; the other slots keep their values.
			meisai.sms_syuukei[0] = meisai.SikyuuSum.ToString();
			meisai.sms_syuukei[1] = meisai.KoujyoSum.ToString();
			meisai.sms_syuukei[8] = meisai.Sashihiki.ToString();
			if (meisai.sms_sno < 0)
			{
				meisai.Insert();
				// Keeping the new id means the next save updates this row instead of inserting
				// another one.
				meisai.sms_sno = App.DB.LastInsertID();
			}
			else
			{
				meisai.Save();
			}
			// The item names are shared by every employee's slip for this bonus, so saving any
			// slip saves them.
			shouyoData.Save();

			// 年間データの賞与欄（13～16番目）に反映する
			int n = 11 + Kaisuu;
			// The yearly data is reloaded before the bonus slot is set, so the other slots are not
			// replaced with stale values.
			currentEmp.LoadModifyData();
			ModifyData md = currentEmp.modifyData;
			md.SetKazeiSum(n, meisai.KazeiSum);
			md.SetShaho(n, meisai.ShahoKei);
			md.SetGensen(n, meisai.GensenShotokuzei);
			md.SetHuyouShinzoku(n, meisai.sms_huyoushinzokusuu);
			md.SetShainKubun(n, (long)currentEmp.kubun);
			md.SetKoyouHoken(n, currentEmp.koyouhihokensha);
			md.Save();

			bEdited = false;
			App.SetStatusLabel("賞与明細を保存しました。");
		}

		private void employeeTree1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			EmployeeTreeNode node = (EmployeeTreeNode)e.Node;
			// Non-employee nodes in the tree are ignored.
			if (node.Type != EmployeeNodeType.EMPLOYEE)
				return;
			ConfirmClose();
			ShowMeisai(App.GetEmployee(node.Sno));
		}

		private void gridSikyuu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (bLoading || meisai == null)
				return;
			bEdited = true;
			// Only the amount column triggers the deduction calculation; renaming an item just
			// refreshes the totals.
			if (e.ColumnIndex == 1)
			{
				CalcKoujyo();
			}
			ShowSyuukei();
		}

		private void gridKoujyo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (bLoading || meisai == null)
				return;
			bEdited = true;
			ShowSyuukei();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// EndEdit commits any cell still being edited, so its value is included in what is
			// saved.
			gridSikyuu.EndEdit();
			gridKoujyo.EndEdit();
			SaveMeisai();
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			// The save prompt runs before switching to another employee.
			ConfirmClose();
			ShowDataBySno(prevEmp.sno);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			ConfirmClose();
			ShowDataBySno(nextEmp.sno);
		}

		private void ShouyoMeisaiForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Each shortcut works only while its button is enabled, so with no employee selected,
			// save, previous and next do nothing.
			if (IsShortcutRegister(e) && btnSave.Enabled)
				btnSave.PerformClick();
			else if (IsShortcutPrev(e) && btnPrev.Enabled)
				btnPrev.PerformClick();
			else if (IsShortcutNext(e) && btnNext.Enabled)
				btnNext.PerformClick();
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

		private EmployeeTree employeeTree1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblEmployee;
		private KyuyoDataGridView gridSikyuu;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSikyuuName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSikyuu;
		private KyuyoDataGridView gridKoujyo;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKoujyoName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKoujyo;
		private KyuyoDataGridView gridSyuukei;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSyuukeiName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSyuukei;
		private System.Windows.Forms.Label lblZengetsu;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnSave;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.employeeTree1 = new kyuyo.EmployeeTree();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.gridSikyuu = new kyuyo.KyuyoDataGridView();
			this.colSikyuuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSikyuu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridKoujyo = new kyuyo.KyuyoDataGridView();
			this.colKoujyoName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colKoujyo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridSyuukei = new kyuyo.KyuyoDataGridView();
			this.colSyuukeiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSyuukei = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblZengetsu = new System.Windows.Forms.Label();
			this.lblHint = new System.Windows.Forms.Label();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridSikyuu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridKoujyo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSyuukei)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewCellStyle1
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			// 
			// employeeTree1
			// 
			this.employeeTree1.Location = new System.Drawing.Point(0, 0);
			this.employeeTree1.Name = "employeeTree1";
			this.employeeTree1.Size = new System.Drawing.Size(263, 496);
			this.employeeTree1.TabIndex = 0;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(270, 13);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(730, 24);
			this.lblTitle.TabIndex = 10;
			// 
			// lblEmployee
			// 
			this.lblEmployee.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblEmployee.Location = new System.Drawing.Point(270, 46);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(730, 22);
			this.lblEmployee.TabIndex = 11;
			// 
			// gridSikyuu
			// 
			this.gridSikyuu.BackgroundColor = System.Drawing.SystemColors.Control;
			this.gridSikyuu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridSikyuu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colSikyuuName,
			this.colSikyuu});
			this.gridSikyuu.Location = new System.Drawing.Point(270, 78);
			this.gridSikyuu.Name = "gridSikyuu";
			this.gridSikyuu.RowHeadersVisible = false;
			this.gridSikyuu.RowTemplate.Height = 21;
			this.gridSikyuu.Size = new System.Drawing.Size(235, 405);
			this.gridSikyuu.TabIndex = 1;
			this.gridSikyuu.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSikyuu_CellValueChanged);
			// 
			// colSikyuuName
			// 
			this.colSikyuuName.HeaderText = "支給項目";
			this.colSikyuuName.Name = "colSikyuuName";
			this.colSikyuuName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colSikyuuName.Width = 130;
			// 
			// colSikyuu
			// 
			this.colSikyuu.DefaultCellStyle = dataGridViewCellStyle1;
			this.colSikyuu.HeaderText = "金額";
			this.colSikyuu.Name = "colSikyuu";
			this.colSikyuu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// gridKoujyo
			// 
			this.gridKoujyo.BackgroundColor = System.Drawing.SystemColors.Control;
			this.gridKoujyo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridKoujyo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colKoujyoName,
			this.colKoujyo});
			this.gridKoujyo.Location = new System.Drawing.Point(515, 78);
			this.gridKoujyo.Name = "gridKoujyo";
			this.gridKoujyo.RowHeadersVisible = false;
			this.gridKoujyo.RowTemplate.Height = 21;
			this.gridKoujyo.Size = new System.Drawing.Size(235, 216);
			this.gridKoujyo.TabIndex = 2;
			this.gridKoujyo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridKoujyo_CellValueChanged);
			// 
			// colKoujyoName
			// 
			this.colKoujyoName.HeaderText = "控除項目";
			this.colKoujyoName.Name = "colKoujyoName";
			this.colKoujyoName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colKoujyoName.Width = 130;
			// 
			// colKoujyo
			// 
			this.colKoujyo.DefaultCellStyle = dataGridViewCellStyle1;
			this.colKoujyo.HeaderText = "金額";
			this.colKoujyo.Name = "colKoujyo";
			this.colKoujyo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// gridSyuukei
			// 
			this.gridSyuukei.BackgroundColor = System.Drawing.SystemColors.Control;
			this.gridSyuukei.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridSyuukei.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colSyuukeiName,
			this.colSyuukei});
			this.gridSyuukei.Location = new System.Drawing.Point(760, 78);
			this.gridSyuukei.Name = "gridSyuukei";
			this.gridSyuukei.ReadOnly = true;
			this.gridSyuukei.RowHeadersVisible = false;
			this.gridSyuukei.RowTemplate.Height = 21;
			this.gridSyuukei.Size = new System.Drawing.Size(235, 132);
			this.gridSyuukei.TabIndex = 3;
			this.gridSyuukei.TabStop = false;
			// 
			// colSyuukeiName
			// 
			this.colSyuukeiName.HeaderText = "集計";
			this.colSyuukeiName.Name = "colSyuukeiName";
			this.colSyuukeiName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colSyuukeiName.Width = 130;
			// 
			// colSyuukei
			// 
			this.colSyuukei.DefaultCellStyle = dataGridViewCellStyle1;
			this.colSyuukei.HeaderText = "金額";
			this.colSyuukei.Name = "colSyuukei";
			this.colSyuukei.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// lblZengetsu
			// 
			this.lblZengetsu.Location = new System.Drawing.Point(760, 220);
			this.lblZengetsu.Name = "lblZengetsu";
			this.lblZengetsu.Size = new System.Drawing.Size(235, 40);
			this.lblZengetsu.TabIndex = 12;
			// 
			// lblHint
			// 
			this.lblHint.Location = new System.Drawing.Point(515, 310);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(480, 40);
			this.lblHint.TabIndex = 13;
			this.lblHint.Text = "支給額を入力すると、社会保険料と所得税を計算します。控除額は直接修正することもできます。項目名も変更できます。";
			// 
			// btnPrev
			// 
			this.btnPrev.Location = new System.Drawing.Point(270, 500);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(110, 30);
			this.btnPrev.TabIndex = 5;
			this.btnPrev.Text = "← 前の社員(F2)";
			this.btnPrev.UseVisualStyleBackColor = true;
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(390, 500);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(110, 30);
			this.btnNext.TabIndex = 6;
			this.btnNext.Text = "次の社員(F3) →";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(885, 500);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(110, 30);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "保存(Ctrl+S)";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// ShouyoMeisaiForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1010, 545);
			this.Controls.Add(this.employeeTree1);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblEmployee);
			this.Controls.Add(this.gridSikyuu);
			this.Controls.Add(this.gridKoujyo);
			this.Controls.Add(this.gridSyuukei);
			this.Controls.Add(this.lblZengetsu);
			this.Controls.Add(this.lblHint);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "ShouyoMeisaiForm";
			this.Text = "賞与明細";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShouyoMeisaiForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.gridSikyuu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridKoujyo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSyuukei)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
