/*
 * Lists the employees whose records call for year-end adjustment and edits one of them at a time,
 * with recalculation after every change. Selecting a list row loads that employee's record from
 * storage into `current` and fills the deduction grid and the date. Each edit copies the inputs
 * back into `current` and redraws the results grid. Only Save writes `current` to storage and into
 * `nenmatsuData`, which PrintNenmatsuData exposes. Changing rows goes through ConfirmClose first,
 * so unsaved edits can be registered before they are overwritten.
 */
using System;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// 年末調整の入力フォームです。
	/// 年末調整対象者ごとに保険料控除等を入力し、過不足額を計算して登録します。
	/// </summary>
	public class NenmatsuForm2 : MyForm
	{
		private System.Windows.Forms.DataGridView dgvEmployee;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSikyuu;
		private System.Windows.Forms.DataGridViewTextBoxColumn colShaho;
		private System.Windows.Forms.DataGridViewTextBoxColumn colZeigaku;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNenzei;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKahusoku;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSeisan;
		private System.Windows.Forms.Label lblEmployee;
		private KyuyoDataGridView dgvKoujyo;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKoujyoName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKoujyoValue;
		private System.Windows.Forms.Label label1;
		private DateControl dateKyojyukaishi;
		private System.Windows.Forms.Button btnHuyou;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.DataGridView dgvResult;
		private System.Windows.Forms.DataGridViewTextBoxColumn colResultName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colResultValue;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 全社員の年末調整データ（印刷はこの配列から行う）
		/// </summary>
		private NenmatsuData[] nenmatsuData;

		/// <summary>
		/// 入力中の社員の年末調整データ（登録するまで nenmatsuData には反映しない）
		/// </summary>
		private NenmatsuData current;

		/// <summary>
		/// 入力中の社員の nenmatsuData 内の位置と、その社員の一覧の行
		/// </summary>
		private int currentIndex = -1;
		/// <summary>
		/// The list row being edited; ShowEmployeeRow refreshes it after a save or a dependant
		/// change.
		/// </summary>
		private DataGridViewRow currentRow;

		/// <summary>
		/// True while ShowData fills the inputs, so the change events this raises are ignored.
		/// </summary>
		private bool bLoading = false;
		/// <summary>
		/// Set by user edits and by dependant changes; ConfirmClose prompts only while this is
		/// true.
		/// </summary>
		private bool bModified = false;

		/// <summary>
		/// Row order here must match the array order in ShowData and the GetKoujyo indices in
		/// Feedback, since rows are addressed by index only.
		/// </summary>
		private static readonly string[] koujyoNames = {
			"一般の生命保険料（新）", "一般の生命保険料（旧）", "介護医療保険料",
			"個人年金保険料（新）", "個人年金保険料（旧）", "地震保険料", "旧長期損害保険料",
			"国民健康保険料", "国民年金保険料", "その他の社会保険料", "小規模企業共済等掛金",
			"配偶者の合計所得金額", "住宅借入金等特別控除額",
			"前職分 支払金額", "前職分 社会保険料", "前職分 源泉徴収税額" };

		/// <summary>
		/// Row order must match the value array built in ShowResult.
		/// </summary>
		private static readonly string[] resultNames = {
			"給与・賞与の支払金額", "給与所得控除後の金額", "社会保険料控除（給与等から控除分）",
			"社会保険料控除（申告分）", "小規模企業共済等掛金控除", "生命保険料控除", "地震保険料控除",
			"配偶者特別控除", "配偶者・扶養・基礎控除等", "所得控除額の合計", "差引課税給与所得金額",
			"算出年税額", "住宅借入金等特別控除額", "年調年税額", "徴収税額",
			"過不足額（▲は超過額）", "本年の還付額（▲は徴収額）", "翌年の還付額（▲は徴収額）" };

		public NenmatsuForm2()
		{
			InitializeComponent();

			// Restricts the amount column to integers before the rows are added.
			dgvKoujyo.ColumnTypes[1] = KyuyoDataGridViewColumnType.IntegerOnly;
			foreach (string s in koujyoNames)
				dgvKoujyo.Rows.Add(s, 0);
			foreach (string s in resultNames)
				dgvResult.Rows.Add(s, "");

			// 年末調整対象者を一覧に表示する
			nenmatsuData = NenmatsuData.LoadAll();
			// Row.Tag keeps the array index because skipped employees make list and array
			// positions differ: if entry 0 is skipped, list row 0 carries Tag 1.
			for (int i = 0; i < nenmatsuData.Length; i++)
			{
				if (!nenmatsuData[i].Do年末調整()) continue;
				DataGridViewRow row = new DataGridViewRow();
				row.CreateCells(dgvEmployee);
				row.Tag = i;
				ShowEmployeeRow(row, nenmatsuData[i]);
				dgvEmployee.Rows.Add(row);
			}

			// The first row is loaded explicitly; when the list is empty the inputs are disabled,
			// so `current` stays null.
			if (dgvEmployee.Rows.Count > 0)
			{
				ShowData(dgvEmployee.Rows[0]);
			}
			else
			{
				lblEmployee.Text = "年末調整の対象者がいません。";
				dgvKoujyo.Enabled = false;
				dateKyojyukaishi.Enabled = false;
				btnHuyou.Enabled = false;
				btnSave.Enabled = false;
			}
		}

		/// <summary>
		/// 印刷する年末調整データ（登録済みの内容）
		/// </summary>
		public NenmatsuData[] PrintNenmatsuData { get { return nenmatsuData; } }

		/// <summary>
		/// 一覧の一行を表示する
		/// </summary>
		private void ShowEmployeeRow(DataGridViewRow row, NenmatsuData dat)
		{
			string seisan = "";
			// The current-year result takes precedence, and the next-year result is shown only
			// when it is zero; for example, nmt_result -500 shows 本年徴収.
			if (dat.nmt_result != 0)
				seisan = dat.nmt_result > 0 ? "本年還付" : "本年徴収";
			else if (dat.nmt_yokunenresult != 0)
				seisan = dat.nmt_yokunenresult > 0 ? "翌年還付" : "翌年徴収";

			// Values follow the designer column order: payment, social insurance, withheld tax,
			// annual tax, then the excess or shortfall.
			row.SetValues(dat.empData.code, dat.empData.FullName,
				Util.FormatMoney(dat.Calc7()), Util.FormatMoney(dat.Calc10()), Util.FormatMoney(dat.Calc8()),
				Util.FormatMoney(dat.Calc21()), Util.FormatMoney2(dat.Calc22()), seisan);
		}

		/// <summary>
		/// 社員の年末調整データを入力欄に表示する
		/// </summary>
		private void ShowData(DataGridViewRow row)
		{
			currentRow = row;
			currentIndex = (int)row.Tag;
			// Reloads from storage rather than reusing the array entry, so discarded edits never
			// leak into the next view; the employee and bonus data are taken from the array entry.
			current = NenmatsuData.Load(nenmatsuData[currentIndex].nmt_empsno);
			current.empData = nenmatsuData[currentIndex].empData;
			current.shouyoMeisaiData = nenmatsuData[currentIndex].shouyoMeisaiData;

			bLoading = true;
			lblEmployee.Text = current.empData.CodeAndFullname;
			long[] v = {
				current.nmt_seimei_shin, current.nmt_seimei, current.nmt_kaigo_iryou,
				current.nmt_kojinnenkin_shin, current.nmt_kojinnenkin, current.nmt_jisin, current.nmt_tyoukisongai,
				current.nmt_kenkuhoken, current.nmt_kokuminnenkin, current.nmt_sonota, current.nmt_shoukibo,
				current.nmt_haiguushashotoku, current.nmt_jyuutakukariire,
				current.nmt_zensousikyuu, current.nmt_zenshahokoujyo, current.nmt_zenshotokuzei };
			// Index i fills deduction row i, in koujyoNames order.
			for (int i = 0; i < v.Length; i++)
				dgvKoujyo[1, i].Value = v[i];
			dateKyojyukaishi.SetDateTime(current.nmt_kyojyukaishi);
			dgvKoujyo.CurrentCell = dgvKoujyo[1, 0];
			bLoading = false;

			// Cleared after loading so a freshly shown record counts as unchanged.
			bModified = false;
			ShowResult();
		}

		/// <summary>
		/// 入力欄の内容を入力中のデータにセットする
		/// </summary>
		private void Feedback()
		{
			// Each index is the deduction row in koujyoNames order; reordering either side
			// silently swaps amounts.
			current.nmt_seimei_shin			= GetKoujyo(0);
			current.nmt_seimei				= GetKoujyo(1);
			current.nmt_kaigo_iryou			= GetKoujyo(2);
			current.nmt_kojinnenkin_shin	= GetKoujyo(3);
			current.nmt_kojinnenkin			= GetKoujyo(4);
			current.nmt_jisin				= GetKoujyo(5);
			current.nmt_tyoukisongai		= GetKoujyo(6);
			current.nmt_kenkuhoken			= GetKoujyo(7);
			current.nmt_kokuminnenkin		= GetKoujyo(8);
			current.nmt_sonota				= GetKoujyo(9);
			current.nmt_shoukibo			= GetKoujyo(10);
			current.nmt_haiguushashotoku	= GetKoujyo(11);
			current.nmt_jyuutakukariire		= GetKoujyo(12);
			current.nmt_zensousikyuu		= GetKoujyo(13);
			current.nmt_zenshahokoujyo		= GetKoujyo(14);
			current.nmt_zenshotokuzei		= GetKoujyo(15);
			current.nmt_kyojyukaishi		= dateKyojyukaishi.GetDateTime();
		}

		private long GetKoujyo(int row)
		{
			return Util.ParseLong(dgvKoujyo[1, row].Value);
		}

		/// <summary>
		/// 過不足額を計算して表示する
		/// </summary>
		private void ShowResult()
		{
			// CalcResult must run first so the Calc values and the two result fields reflect the
			// current inputs.
			current.CalcResult();
			long[] v = {
				current.Calc7(), current.Calc9(), current.Calc10(), current.Calc11(), current.Calc12(),
				current.Calc13(), current.Calc14(), current.Calc15(), current.Calc16(), current.Calc17(),
				current.Calc18(), current.Calc19(), current.Calc20(), current.Calc21(), current.Calc8(),
				current.Calc22(), current.nmt_result, current.nmt_yokunenresult };
			for (int i = 0; i < v.Length; i++)
				dgvResult[1, i].Value = Util.FormatMoney2(v[i]);
		}

		private void Modified(object sender, EventArgs e)
		{
			// Skips programmatic fills, and events that arrive before any employee is loaded.
			if (bLoading || current == null) return;
			bModified = true;
			Feedback();
			ShowResult();
		}

		private void dgvKoujyo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			Modified(sender, e);
		}

		/// <summary>
		/// 登録する
		/// </summary>
		private void Save()
		{
			// Commits a cell still in edit mode so Feedback reads its typed value.
			dgvKoujyo.EndEdit();
			Feedback();
			current.CalcResult();
			current.Save();
			// Replacing the array entry makes printing use the registered content.
			nenmatsuData[currentIndex] = current;
			ShowEmployeeRow(currentRow, current);
			// Reloads the saved record, which also clears bModified and redraws the results.
			ShowData(currentRow);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			Save();
		}

		/// <summary>
		/// 本人・扶養親族情報を入力する（HuyouForm が社員データに登録する）
		/// </summary>
		private void btnHuyou_Click(object sender, EventArgs e)
		{
			using (HuyouForm f = new HuyouForm(current.nmt_empsno))
			{
				if (f.ShowDialog() != DialogResult.OK) return;

				// Keeps the modifyData value from the record already held.
				f.empData.modifyData = current.empData.modifyData;
				// Both the working copy and the array entry take the new employee data, so the
				// list row and a later ShowData agree.
				current.empData = nenmatsuData[currentIndex].empData = f.empData;
			}
			App.ReloadEmployeeData(current.nmt_empsno);
			ShowEmployeeRow(currentRow, nenmatsuData[currentIndex]);

			// 人的控除が変わるので再計算した結果を登録してもらう
			bModified = true;
			ShowResult();
		}

		private void dgvEmployee_SelectionChanged(object sender, EventArgs e)
		{
			// Returns when the selection lands on the row already shown, as it does for the row
			// loaded in the constructor.
			if (dgvEmployee.CurrentRow == null || dgvEmployee.CurrentRow == currentRow) return;
			// Must run before ShowData, which replaces `current` and would lose the pending edits.
			ConfirmClose();
			ShowData(dgvEmployee.CurrentRow);
		}

		/// <summary>
		/// 未登録の変更があれば登録するかどうかを確認する
		/// </summary>
		public override bool ConfirmClose()
		{
			// Answering No discards the edits, and the method returns true either way, so closing
			// or switching is never blocked.
			if (bModified && Util.DialogYesNo(current.empData.FullName + " の年末調整の変更が登録されていません。登録しますか？") == DialogResult.Yes)
			{
				Save();
			}
			bModified = false;
			return true;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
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
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvEmployee = new System.Windows.Forms.DataGridView();
			this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSikyuu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colShaho = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colZeigaku = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNenzei = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colKahusoku = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSeisan = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.dgvKoujyo = new kyuyo.KyuyoDataGridView();
			this.colKoujyoName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colKoujyoValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.dateKyojyukaishi = new kyuyo.DateControl();
			this.btnHuyou = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.dgvResult = new System.Windows.Forms.DataGridView();
			this.colResultName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colResultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvEmployee)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvKoujyo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewCellStyle1
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			// 
			// dgvEmployee
			// 
			this.dgvEmployee.AllowUserToAddRows = false;
			this.dgvEmployee.AllowUserToDeleteRows = false;
			this.dgvEmployee.AllowUserToResizeRows = false;
			this.dgvEmployee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colCode,
			this.colName,
			this.colSikyuu,
			this.colShaho,
			this.colZeigaku,
			this.colNenzei,
			this.colKahusoku,
			this.colSeisan});
			this.dgvEmployee.Location = new System.Drawing.Point(8, 8);
			this.dgvEmployee.MultiSelect = false;
			this.dgvEmployee.Name = "dgvEmployee";
			this.dgvEmployee.ReadOnly = true;
			this.dgvEmployee.RowHeadersVisible = false;
			this.dgvEmployee.RowTemplate.Height = 21;
			this.dgvEmployee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvEmployee.Size = new System.Drawing.Size(994, 160);
			this.dgvEmployee.TabIndex = 0;
			this.dgvEmployee.SelectionChanged += new System.EventHandler(this.dgvEmployee_SelectionChanged);
			// 
			// colCode
			// 
			this.colCode.HeaderText = "コード";
			this.colCode.Name = "colCode";
			this.colCode.Width = 90;
			// 
			// colName
			// 
			this.colName.HeaderText = "氏名";
			this.colName.Name = "colName";
			this.colName.Width = 160;
			// 
			// colSikyuu
			// 
			this.colSikyuu.DefaultCellStyle = dataGridViewCellStyle1;
			this.colSikyuu.HeaderText = "支払金額";
			this.colSikyuu.Name = "colSikyuu";
			this.colSikyuu.Width = 120;
			// 
			// colShaho
			// 
			this.colShaho.DefaultCellStyle = dataGridViewCellStyle1;
			this.colShaho.HeaderText = "社会保険料等";
			this.colShaho.Name = "colShaho";
			this.colShaho.Width = 120;
			// 
			// colZeigaku
			// 
			this.colZeigaku.DefaultCellStyle = dataGridViewCellStyle1;
			this.colZeigaku.HeaderText = "徴収税額";
			this.colZeigaku.Name = "colZeigaku";
			this.colZeigaku.Width = 110;
			// 
			// colNenzei
			// 
			this.colNenzei.DefaultCellStyle = dataGridViewCellStyle1;
			this.colNenzei.HeaderText = "年調年税額";
			this.colNenzei.Name = "colNenzei";
			this.colNenzei.Width = 110;
			// 
			// colKahusoku
			// 
			this.colKahusoku.DefaultCellStyle = dataGridViewCellStyle1;
			this.colKahusoku.HeaderText = "過不足額";
			this.colKahusoku.Name = "colKahusoku";
			this.colKahusoku.Width = 110;
			// 
			// colSeisan
			// 
			this.colSeisan.HeaderText = "精算";
			this.colSeisan.Name = "colSeisan";
			this.colSeisan.Width = 100;
			// 
			// lblEmployee
			// 
			this.lblEmployee.AutoSize = true;
			this.lblEmployee.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblEmployee.Location = new System.Drawing.Point(8, 175);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(0, 16);
			this.lblEmployee.TabIndex = 1;
			// 
			// dgvKoujyo
			// 
			this.dgvKoujyo.AllowUserToAddRows = false;
			this.dgvKoujyo.AllowUserToDeleteRows = false;
			this.dgvKoujyo.AllowUserToResizeRows = false;
			this.dgvKoujyo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colKoujyoName,
			this.colKoujyoValue});
			this.dgvKoujyo.Location = new System.Drawing.Point(8, 198);
			this.dgvKoujyo.Name = "dgvKoujyo";
			this.dgvKoujyo.RowHeadersVisible = false;
			this.dgvKoujyo.RowTemplate.Height = 21;
			this.dgvKoujyo.Size = new System.Drawing.Size(340, 347);
			this.dgvKoujyo.TabIndex = 2;
			this.dgvKoujyo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKoujyo_CellValueChanged);
			// 
			// colKoujyoName
			// 
			this.colKoujyoName.HeaderText = "保険料控除等";
			this.colKoujyoName.Name = "colKoujyoName";
			this.colKoujyoName.ReadOnly = true;
			this.colKoujyoName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colKoujyoName.Width = 200;
			// 
			// colKoujyoValue
			// 
			this.colKoujyoValue.DefaultCellStyle = dataGridViewCellStyle1;
			this.colKoujyoValue.HeaderText = "金額";
			this.colKoujyoValue.Name = "colKoujyoValue";
			this.colKoujyoValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colKoujyoValue.Width = 120;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(360, 202);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(137, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "住宅借入金等 居住開始年月日";
			// 
			// dateKyojyukaishi
			// 
			this.dateKyojyukaishi.BackColor = System.Drawing.Color.White;
			this.dateKyojyukaishi.Location = new System.Drawing.Point(360, 220);
			this.dateKyojyukaishi.Name = "dateKyojyukaishi";
			this.dateKyojyukaishi.Size = new System.Drawing.Size(189, 24);
			this.dateKyojyukaishi.TabIndex = 4;
			this.dateKyojyukaishi.UserChanged += new System.EventHandler(this.Modified);
			// 
			// btnHuyou
			// 
			this.btnHuyou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnHuyou.Location = new System.Drawing.Point(360, 260);
			this.btnHuyou.Name = "btnHuyou";
			this.btnHuyou.Size = new System.Drawing.Size(189, 28);
			this.btnHuyou.TabIndex = 5;
			this.btnHuyou.Text = "本人・扶養親族(&H)...";
			this.btnHuyou.UseVisualStyleBackColor = true;
			this.btnHuyou.Click += new System.EventHandler(this.btnHuyou_Click);
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSave.Location = new System.Drawing.Point(360, 517);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(100, 28);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "登録(&S)";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// dgvResult
			// 
			this.dgvResult.AllowUserToAddRows = false;
			this.dgvResult.AllowUserToDeleteRows = false;
			this.dgvResult.AllowUserToResizeRows = false;
			this.dgvResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colResultName,
			this.colResultValue});
			this.dgvResult.Location = new System.Drawing.Point(562, 198);
			this.dgvResult.Name = "dgvResult";
			this.dgvResult.ReadOnly = true;
			this.dgvResult.RowHeadersVisible = false;
			this.dgvResult.RowTemplate.Height = 21;
			this.dgvResult.Size = new System.Drawing.Size(440, 387);
			this.dgvResult.TabIndex = 7;
			this.dgvResult.TabStop = false;
			// 
			// colResultName
			// 
			this.colResultName.HeaderText = "計算結果";
			this.colResultName.Name = "colResultName";
			this.colResultName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colResultName.Width = 290;
			// 
			// colResultValue
			// 
			this.colResultValue.DefaultCellStyle = dataGridViewCellStyle1;
			this.colResultValue.HeaderText = "金額";
			this.colResultValue.Name = "colResultValue";
			this.colResultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colResultValue.Width = 120;
			// 
			// NenmatsuForm2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1010, 595);
			this.Controls.Add(this.dgvResult);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnHuyou);
			this.Controls.Add(this.dateKyojyukaishi);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dgvKoujyo);
			this.Controls.Add(this.lblEmployee);
			this.Controls.Add(this.dgvEmployee);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "NenmatsuForm2";
			this.Text = "年末調整";
			((System.ComponentModel.ISupportInitialize)(this.dgvEmployee)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvKoujyo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
