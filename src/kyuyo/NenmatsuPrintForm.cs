/*
 * Prints year-end adjustment reports through a single VBReport spreadsheet control: a withholding
 * ledger for each employee, payment reports in four copies, a ten-column summary list with running
 * totals, an over/under list, a summary sheet built from stored records, and a combined ledger.
 * SetNenmatsuForm must be called first. It supplies the NenmatsuData array that every report
 * except the summary sheet reads, and it fills the shared employee-selection dialog. Each Print
 * method points the control at App.FormatFilePath and starts a new output. It then opens and
 * closes pages on a named sheet while Set* helpers write cells by address or by name. Finally it
 * previews or prints according to its flag. The selection dialog decides which employees are
 * included, and Print All runs the reports in sequence, depending on the edition.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace kyuyo
{
	/// <summary>
	/// 年末調整の帳票を印刷するフォームです。
	/// </summary>
	public class NenmatsuPrintForm : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Number of employee columns on one page of the summary list. It must equal the ten
		/// letters in the cell arrays of SetIchiranhyouDataColumn and
		/// SetIchiranhyouDataColumnTotal, because col indexes those arrays directly; a larger value
		/// would index past their end.
		/// </summary>
		public const int ICHIRANHYOU_COLUMN_COUNT = 10;
		/// <summary>
		/// Employee rows per page of the over/under list. Rows are written from sheet row 10, so a
		/// full page fills rows 10 through 59 before the page is closed and the next one begins.
		/// </summary>
		private const int KAHUSOKUHYOU_ROW_COUNT = 50;
		
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSelectEmployee;
		private System.Windows.Forms.Label lblEmployeeCount;
		private System.Windows.Forms.Button btnPreviewGensenTyoushuubo;
		private System.Windows.Forms.Label label_2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnPreviewKyuyoShiharaiHoukokusho;
		private System.Windows.Forms.Label label_1;
		private System.Windows.Forms.Button btnPreviewIchiranhyou;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label_3;
		private System.Windows.Forms.Label label_4;
		private System.Windows.Forms.Button btnPreviewKahusokuhyou;
		private System.Windows.Forms.Button btnPrintAll;
		private System.Windows.Forms.Label label_5;
		private System.Windows.Forms.Button btnPreviewSoukatsuhyou;
		private System.Windows.Forms.Label label_6;
		private System.Windows.Forms.Button btnPreviewGoukei;
		private System.Windows.Forms.CheckBox chkPreview;
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent. All reports share this
		/// one control, so each Print method calls Start.File on it again before writing any page.
		/// </summary>
		private VBReport.XlsReportCtrl.XlsReportCtrl xlsReportCtrl1;
		/// <summary>
		/// Source of PrintNenmatsuData. It stays null until SetNenmatsuForm runs, so any print
		/// attempted before that call dereferences null and throws.
		/// </summary>
		private NenmatsuForm2 NenmatsuForm;

		/// <summary>
		/// Static, so the dialog and the checks the user made in it outlive this form; the next
		/// instance of this form reuses the same dialog and the same selection.
		/// </summary>
		public static SelectEmployeeForm SelectEmployeeForm = null;
		/// <summary>
		/// Instance alias of the static dialog. IsChecked on it, keyed by the employee's sno,
		/// decides which employees each report includes.
		/// </summary>
		private SelectEmployeeForm selectEmployeeForm;

		// 追加データ
		private ArrayList goukeiTarget;
		/// <summary>
		/// Running totals for the summary list, indexed by sheet row and rebuilt with 59 slots on
		/// each run. Slots 8–52 and 55–56 add up the per-employee rows. Slots 53/54 and 57/58 hold
		/// refund and collection sums and head counts. Slots 0–7 stay zero and are never written.
		/// </summary>
		private long[] totalColumn;
		/// <summary>
		/// Set by SetSoukatsuhyouData when no stored summary records exist. PrintSoukatsuhyou reads
		/// it after that call to show a message instead of previewing or printing.
		/// </summary>
		private bool isSoukatsuhyouDataEmpty = false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSelectEmployee = new System.Windows.Forms.Button();
			this.lblEmployeeCount = new System.Windows.Forms.Label();
			this.btnPreviewGensenTyoushuubo = new System.Windows.Forms.Button();
			this.label_2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnPreviewKyuyoShiharaiHoukokusho = new System.Windows.Forms.Button();
			this.label_1 = new System.Windows.Forms.Label();
			this.btnPreviewIchiranhyou = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label_3 = new System.Windows.Forms.Label();
			this.label_4 = new System.Windows.Forms.Label();
			this.btnPreviewKahusokuhyou = new System.Windows.Forms.Button();
			this.btnPrintAll = new System.Windows.Forms.Button();
			this.label_5 = new System.Windows.Forms.Label();
			this.btnPreviewSoukatsuhyou = new System.Windows.Forms.Button();
			this.label_6 = new System.Windows.Forms.Label();
			this.btnPreviewGoukei = new System.Windows.Forms.Button();
			this.chkPreview = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnCancel.Location = new System.Drawing.Point(260, 265);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(86, 28);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSelectEmployee
			// 
			this.btnSelectEmployee.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnSelectEmployee.Location = new System.Drawing.Point(18, 243);
			this.btnSelectEmployee.Name = "btnSelectEmployee";
			this.btnSelectEmployee.Size = new System.Drawing.Size(108, 28);
			this.btnSelectEmployee.TabIndex = 0;
			this.btnSelectEmployee.Text = "対象社員(&S)";
			this.btnSelectEmployee.UseVisualStyleBackColor = true;
			this.btnSelectEmployee.Click += new System.EventHandler(this.btnSelectEmployee_Click);
			// 
			// lblEmployeeCount
			// 
			this.lblEmployeeCount.AutoSize = true;
			this.lblEmployeeCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblEmployeeCount.Location = new System.Drawing.Point(17, 277);
			this.lblEmployeeCount.Name = "lblEmployeeCount";
			this.lblEmployeeCount.Size = new System.Drawing.Size(157, 16);
			this.lblEmployeeCount.TabIndex = 9;
			this.lblEmployeeCount.Text = "選択中： 9999/9999人";
			// 
			// btnPreviewGensenTyoushuubo
			// 
			this.btnPreviewGensenTyoushuubo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnPreviewGensenTyoushuubo.Location = new System.Drawing.Point(259, 13);
			this.btnPreviewGensenTyoushuubo.Name = "btnPreviewGensenTyoushuubo";
			this.btnPreviewGensenTyoushuubo.Size = new System.Drawing.Size(87, 28);
			this.btnPreviewGensenTyoushuubo.TabIndex = 1;
			this.btnPreviewGensenTyoushuubo.Text = "印刷";
			this.btnPreviewGensenTyoushuubo.UseVisualStyleBackColor = true;
			this.btnPreviewGensenTyoushuubo.Click += new System.EventHandler(this.btnPreviewGensenTyoushuubo_Click);
			// 
			// label_2
			// 
			this.label_2.AutoSize = true;
			this.label_2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_2.Location = new System.Drawing.Point(16, 51);
			this.label_2.Name = "label_2";
			this.label_2.Size = new System.Drawing.Size(230, 16);
			this.label_2.TabIndex = 13;
			this.label_2.Text = "２．源泉徴収票・給与支払報告書";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.Location = new System.Drawing.Point(132, 53);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(0, 16);
			this.label4.TabIndex = 14;
			// 
			// btnPreviewKyuyoShiharaiHoukokusho
			// 
			this.btnPreviewKyuyoShiharaiHoukokusho.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnPreviewKyuyoShiharaiHoukokusho.Location = new System.Drawing.Point(259, 45);
			this.btnPreviewKyuyoShiharaiHoukokusho.Name = "btnPreviewKyuyoShiharaiHoukokusho";
			this.btnPreviewKyuyoShiharaiHoukokusho.Size = new System.Drawing.Size(87, 28);
			this.btnPreviewKyuyoShiharaiHoukokusho.TabIndex = 2;
			this.btnPreviewKyuyoShiharaiHoukokusho.Text = "印刷";
			this.btnPreviewKyuyoShiharaiHoukokusho.UseVisualStyleBackColor = true;
			this.btnPreviewKyuyoShiharaiHoukokusho.Click += new System.EventHandler(this.btnPreviewKyuyoShiharaiHoukokusho_Click);
			// 
			// label_1
			// 
			this.label_1.AutoSize = true;
			this.label_1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_1.Location = new System.Drawing.Point(16, 19);
			this.label_1.Name = "label_1";
			this.label_1.Size = new System.Drawing.Size(110, 16);
			this.label_1.TabIndex = 18;
			this.label_1.Text = "１．源泉徴収簿";
			// 
			// btnPreviewIchiranhyou
			// 
			this.btnPreviewIchiranhyou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnPreviewIchiranhyou.Location = new System.Drawing.Point(259, 77);
			this.btnPreviewIchiranhyou.Name = "btnPreviewIchiranhyou";
			this.btnPreviewIchiranhyou.Size = new System.Drawing.Size(87, 28);
			this.btnPreviewIchiranhyou.TabIndex = 3;
			this.btnPreviewIchiranhyou.Text = "印刷";
			this.btnPreviewIchiranhyou.UseVisualStyleBackColor = true;
			this.btnPreviewIchiranhyou.Click += new System.EventHandler(this.btnPreviewIchiranhyou_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.Location = new System.Drawing.Point(132, 83);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(0, 16);
			this.label6.TabIndex = 20;
			// 
			// label_3
			// 
			this.label_3.AutoSize = true;
			this.label_3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_3.Location = new System.Drawing.Point(16, 83);
			this.label_3.Name = "label_3";
			this.label_3.Size = new System.Drawing.Size(142, 16);
			this.label_3.TabIndex = 19;
			this.label_3.Text = "３．年末調整一覧表";
			// 
			// label_4
			// 
			this.label_4.AutoSize = true;
			this.label_4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_4.Location = new System.Drawing.Point(16, 116);
			this.label_4.Name = "label_4";
			this.label_4.Size = new System.Drawing.Size(126, 16);
			this.label_4.TabIndex = 23;
			this.label_4.Text = "４．過不足一覧表";
			// 
			// btnPreviewKahusokuhyou
			// 
			this.btnPreviewKahusokuhyou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnPreviewKahusokuhyou.Location = new System.Drawing.Point(259, 110);
			this.btnPreviewKahusokuhyou.Name = "btnPreviewKahusokuhyou";
			this.btnPreviewKahusokuhyou.Size = new System.Drawing.Size(87, 28);
			this.btnPreviewKahusokuhyou.TabIndex = 4;
			this.btnPreviewKahusokuhyou.Text = "印刷";
			this.btnPreviewKahusokuhyou.UseVisualStyleBackColor = true;
			this.btnPreviewKahusokuhyou.Click += new System.EventHandler(this.btnPreviewKahusokuhyou_Click);
			// 
			// btnPrintAll
			// 
			this.btnPrintAll.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnPrintAll.Location = new System.Drawing.Point(259, 231);
			this.btnPrintAll.Name = "btnPrintAll";
			this.btnPrintAll.Size = new System.Drawing.Size(85, 28);
			this.btnPrintAll.TabIndex = 7;
			this.btnPrintAll.Text = "全印刷";
			this.btnPrintAll.UseVisualStyleBackColor = true;
			this.btnPrintAll.Click += new System.EventHandler(this.btnPrintAll_Click);
			// 
			// label_5
			// 
			this.label_5.AutoSize = true;
			this.label_5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_5.Location = new System.Drawing.Point(16, 150);
			this.label_5.Name = "label_5";
			this.label_5.Size = new System.Drawing.Size(206, 16);
			this.label_5.TabIndex = 26;
			this.label_5.Text = "５．給与支払報告書（総括表）";
			// 
			// btnPreviewSoukatsuhyou
			// 
			this.btnPreviewSoukatsuhyou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnPreviewSoukatsuhyou.Location = new System.Drawing.Point(259, 144);
			this.btnPreviewSoukatsuhyou.Name = "btnPreviewSoukatsuhyou";
			this.btnPreviewSoukatsuhyou.Size = new System.Drawing.Size(87, 28);
			this.btnPreviewSoukatsuhyou.TabIndex = 5;
			this.btnPreviewSoukatsuhyou.Text = "印刷";
			this.btnPreviewSoukatsuhyou.UseVisualStyleBackColor = true;
			this.btnPreviewSoukatsuhyou.Click += new System.EventHandler(this.btnPreviewSoukatsuhyou_Click);
			// 
			// label_6
			// 
			this.label_6.AutoSize = true;
			this.label_6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_6.Location = new System.Drawing.Point(16, 184);
			this.label_6.Name = "label_6";
			this.label_6.Size = new System.Drawing.Size(158, 16);
			this.label_6.TabIndex = 28;
			this.label_6.Text = "６．源泉徴収簿（合計）";
			// 
			// btnPreviewGoukei
			// 
			this.btnPreviewGoukei.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnPreviewGoukei.Location = new System.Drawing.Point(259, 178);
			this.btnPreviewGoukei.Name = "btnPreviewGoukei";
			this.btnPreviewGoukei.Size = new System.Drawing.Size(87, 28);
			this.btnPreviewGoukei.TabIndex = 6;
			this.btnPreviewGoukei.Text = "印刷";
			this.btnPreviewGoukei.UseVisualStyleBackColor = true;
			this.btnPreviewGoukei.Click += new System.EventHandler(this.btnPreviewGoukei_Click);
			// 
			// chkPreview
			// 
			this.chkPreview.AutoSize = true;
			this.chkPreview.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.chkPreview.Location = new System.Drawing.Point(19, 217);
			this.chkPreview.Name = "chkPreview";
			this.chkPreview.Size = new System.Drawing.Size(130, 20);
			this.chkPreview.TabIndex = 29;
			this.chkPreview.Text = "プレビューを表示";
			this.chkPreview.UseVisualStyleBackColor = true;
			// 
			// NenmatsuPrintForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(358, 310);
			this.Controls.Add(this.chkPreview);
			this.Controls.Add(this.btnPreviewGoukei);
			this.Controls.Add(this.label_6);
			this.Controls.Add(this.btnPreviewSoukatsuhyou);
			this.Controls.Add(this.label_5);
			this.Controls.Add(this.btnPrintAll);
			this.Controls.Add(this.btnPreviewKahusokuhyou);
			this.Controls.Add(this.label_4);
			this.Controls.Add(this.btnPreviewIchiranhyou);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label_3);
			this.Controls.Add(this.label_1);
			this.Controls.Add(this.btnPreviewKyuyoShiharaiHoukokusho);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label_2);
			this.Controls.Add(this.btnPreviewGensenTyoushuubo);
			this.Controls.Add(this.lblEmployeeCount);
			this.Controls.Add(this.btnSelectEmployee);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NenmatsuPrintForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "年末調整-印刷";
			this.Load += new System.EventHandler(this.NenmatsuPrintForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Runs the designer setup, then attaches the shared selection dialog, creating it the
		/// first time any instance of this form is built. After that it adds the report control.
		/// </summary>
		public NenmatsuPrintForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Both branches leave selectEmployeeForm pointing at the static dialog. Only the first
			// construction creates it, so later forms keep earlier checks.
			if (SelectEmployeeForm == null)
			{
				SelectEmployeeForm = new SelectEmployeeForm();
				this.selectEmployeeForm = SelectEmployeeForm;
			}
			else
			{
				this.selectEmployeeForm = SelectEmployeeForm;
			}
			// The control is placed at y=523, below the form's 310-pixel client height, so it is
			// added to Controls but sits outside the visible area.
			xlsReportCtrl1 = new VBReport.XlsReportCtrl.XlsReportCtrl();

			xlsReportCtrl1.BackColor = System.Drawing.SystemColors.Window;
			xlsReportCtrl1.CtrlMode = VBReport.XlsReportCtrl.xlCtrlMode.xlCtrlModeNormal;
			xlsReportCtrl1.Location = new System.Drawing.Point(5, 523);
			xlsReportCtrl1.Name = "xlsReportCtrl1";
			xlsReportCtrl1.Size = new System.Drawing.Size(102, 32);

			this.Controls.Add(xlsReportCtrl1);

		}

		/// <summary>
		/// Runs on every load. It turns preview on, then passes the labels and buttons of items two
		/// to six to MyForm.DisableByEdition. The first report's controls and Print All are not
		/// passed.
		/// </summary>
		private void NenmatsuPrintForm_Load(object sender, System.EventArgs e)
		{
			this.chkPreview.Checked = true;
			MyForm.DisableByEdition(this.label_2);
			MyForm.DisableByEdition(this.label_3);
			MyForm.DisableByEdition(this.label_4);
			MyForm.DisableByEdition(this.label_5);
			MyForm.DisableByEdition(this.label_6);
			MyForm.DisableByEdition(this.btnPreviewKyuyoShiharaiHoukokusho);
			MyForm.DisableByEdition(this.btnPreviewIchiranhyou);
			MyForm.DisableByEdition(this.btnPreviewKahusokuhyou);
			MyForm.DisableByEdition(this.btnPreviewSoukatsuhyou);
			MyForm.DisableByEdition(this.btnPreviewGoukei);
		}
		/// <summary>
		/// Must be called before any print. It keeps the data source and copies the employee record
		/// of each entry in PrintNenmatsuData, in the same order, into the dialog's list. It then
		/// refreshes the count label so it matches the new list.
		/// </summary>
		public void SetNenmatsuForm(NenmatsuForm2 nf2)
		{
			NenmatsuForm = nf2;
			EmployeeData[] empList = new EmployeeData[nf2.PrintNenmatsuData.Length];
			for (int i = 0; i < nf2.PrintNenmatsuData.Length; ++i)
			{
				empList[i] = nf2.PrintNenmatsuData[i].empData;
			}
			selectEmployeeForm.SetEmployeeList(empList);
			UpdateLblEmployeeCount();
		}
		
		/// <summary>
		/// The ledger is always printed. The other five reports follow in this order only when the
		/// edition is not Light. Each one receives the same preview flag from the checkbox.
		/// </summary>
		private void btnPrintAll_Click(object sender, System.EventArgs e)
		{
			// 源泉徴収簿
			PrintGensenTyoushuubo(this.chkPreview.Checked);
			if (App.Edition != App.ApplicationEdition.Light)
			{
				// 給与支払報告書
				PrintKyuyoShiharaiHoukokusho(this.chkPreview.Checked);
				// 年末調整一覧表
				PrintIchiranhyou(this.chkPreview.Checked);
				// 過不足一覧表
				PrintKahusokuhyou(this.chkPreview.Checked);
				// 総括表
				PrintSoukatsuhyou(this.chkPreview.Checked);
				// 源泉徴収簿（合計）
				PrintGoukei(this.chkPreview.Checked);
			}
		}

		/// <summary>
		/// Shows the selection dialog modally and refreshes the count afterwards, whatever result
		/// the dialog returns.
		/// </summary>
		private void btnSelectEmployee_Click(object sender, System.EventArgs e)
		{
			selectEmployeeForm.ShowDialog();
			UpdateLblEmployeeCount();
		}
		/// <summary>
		/// Replaces the designer's placeholder text. For example, 3 checked out of 12 employees
		/// shows as 選択中：3/12人.
		/// </summary>
		private void UpdateLblEmployeeCount()
		{
			this.lblEmployeeCount.Text = string.Format("選択中：{0}/{1}人", selectEmployeeForm.CheckedCount, selectEmployeeForm.EmployeeCount);
		}
		private void btnPrintGensenTyoushuubo_Click(object sender, System.EventArgs e)
		{// 印刷[源泉徴収簿]
			// プレビューはしない
			PrintGensenTyoushuubo(false);
		}
		private void btnPreviewGensenTyoushuubo_Click(object sender, System.EventArgs e)
		{// 印刷[源泉徴収簿]
			// プレビューの有無はチェックボックスに従う
			PrintGensenTyoushuubo(chkPreview.Checked);
		}
		/// <summary>
		/// 源泉徴収簿印刷
		/// </summary>
		/// <param name="isPreview">プレビューを行うかどうか</param>
		private void PrintGensenTyoushuubo(bool isPreview)
		{
			// Points the shared control at the template and starts a new output. Every report
			// begins this way because the same control is reused for all of them.
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();

			// One page of sheet 源泉徴収簿 per checked employee. The index, not the record, is passed
			// on, so SetGensenTyoushuuboData reads the same array entry.
			for (int i = 0; i < NenmatsuForm.PrintNenmatsuData.Length; ++i)
			{
				if (selectEmployeeForm.IsChecked(NenmatsuForm.PrintNenmatsuData[i].empData.sno))
				{
					xlsReportCtrl1.Page.Begin("源泉徴収簿", "1");
					SetGensenTyoushuuboData(i);
					xlsReportCtrl1.Page.End();
				}
			}

			if (isPreview)
			{
				xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
			}
			else
			{
				// Only this report sets the printer to monochrome before printing.
				xlsReportCtrl1.Printer.ColorMode = false;
				xlsReportCtrl1.Out.DoPrint();
			}
		}

		/// <summary>
		/// 源泉徴収簿データセット
		/// </summary>
		/// <param name="idx">社員データの位置</param>
		private void SetGensenTyoushuuboData(int idx)
		{
			// Fills one ledger page for PrintNenmatsuData[idx]. It must run between Page.Begin and
			// Page.End, because its cell writes go to the page that is open.
			NenmatsuData dat = NenmatsuForm.PrintNenmatsuData[idx];

			// 甲欄、乙欄
			if (dat.empData.Kouran)
			{
				// Only one of B2 or B3 is written, so the other keeps what the template holds.
				xlsReportCtrl1.Cell("B2").Value = "甲欄";
			}
			else
			{
				xlsReportCtrl1.Cell("B3").Value = "乙欄";
			}
			// 年
			xlsReportCtrl1.Cell("B12").Value = App.ProcessYearWareki;

			// 所属
			xlsReportCtrl1.Cell("E1").Value = dat.empData.GetDepartmentName();
			// 役職
			xlsReportCtrl1.Cell("J1").Value = dat.empData.GetClassName();
			// 〒
			xlsReportCtrl1.Cell("M1").Value = string.Format("（郵便番号 {0}）", dat.empData.postno);
			// 住所
			xlsReportCtrl1.Cell("M2").Value = dat.empData.address1 + "\n" + dat.empData.address2;
			// フリガナ
			xlsReportCtrl1.Cell("Y1").Value = dat.empData.lkana + "　" + dat.empData.fkana;
			// 氏名
			xlsReportCtrl1.Cell("Y2").Value = dat.empData.FullName;
			// 生年月日
			xlsReportCtrl1.Cell("Y3").Value = string.Format("（生年月日  {0} {1} 年 {2} 月 {3} 日）",
				Util.WarekiGengou(dat.empData.birthdate.Year), Util.WarekiYear(dat.empData.birthdate.Year), dat.empData.birthdate.Month, dat.empData.birthdate.Day);
			// 社員CD
			xlsReportCtrl1.Cell("AL1").Value = dat.empData.code;

			// 年末調整対象者のみ
			if (dat.empData.nenmatsutaishou)
			{
				// Row 8 carries prior-period amounts only for adjustment targets. K8 is prior
				// gross minus prior insurance, passed through Util.ToNonNegative, and M8 and P8
				// both show prior tax.
				xlsReportCtrl1.Cell("G8").Value		= Util.FormatMoney2(dat.nmt_zensousikyuu);
				xlsReportCtrl1.Cell("I8").Value		= Util.FormatMoney2(dat.nmt_zenshahokoujyo);
				xlsReportCtrl1.Cell("K8").Value		= Util.FormatMoney2(Util.ToNonNegative(dat.nmt_zensousikyuu - dat.nmt_zenshahokoujyo));
				xlsReportCtrl1.Cell("M8").Value		= Util.FormatMoney2(dat.nmt_zenshotokuzei);
				xlsReportCtrl1.Cell("P8").Value		= Util.FormatMoney2(dat.nmt_zenshotokuzei);
			}

			string shiharaiMonth, shiharaiDay;
			// Monthly rows use 9+2*i, so January lands on row 11 and December on row 33; each
			// month takes two sheet rows.
			for (int i = 1; i <= 12; ++i)
			{
				// 給与支払額および社会保険料等の金額（支給月）
				dat.GetSikyuubi(i, out shiharaiMonth, out shiharaiDay);
				xlsReportCtrl1.Cell("E"+(9+2*i)).Value = shiharaiMonth;
				xlsReportCtrl1.Cell("F"+(9+2*i)).Value = shiharaiDay;
				// 給与支払額および社会保険料等の金額（総支給金額）
				xlsReportCtrl1.Cell("G"+(9+2*i)).Value = Util.FormatMoney2(dat.Sousikyuugaku(i));
				// 給与支払額および社会保険料等の金額（控除額合計）
				xlsReportCtrl1.Cell("I"+(9+2*i)).Value = Util.FormatMoney2(dat.Koujyogaku(i));
				// 給与支払額および社会保険料等の金額（控除後の支給金額）
				xlsReportCtrl1.Cell("K"+(9+2*i)).Value = Util.FormatMoney2(dat.KoujyogoKyuuyo(i));

				// 扶養親族等の数
				xlsReportCtrl1.Cell("L"+(9+2*i)).Value = dat.HuyouShinzoku(i);
				// 算出税額
				xlsReportCtrl1.Cell("M"+(9+2*i)).Value = Util.FormatMoney2(dat.SanshutuZeigaku(i));

				// 差引徴収税額
				xlsReportCtrl1.Cell("P"+(9+2*i)).Value = Util.FormatMoney2(dat.SashihikiTyoushuugaku(i));

				// December also writes row 32 (8+2*12), one row above its normal row, in columns O
				// and P, using Calc22. Employees who are not targets get explicit empty strings
				// there.
				if (i == 12)
				{
					if (dat.empData.nenmatsutaishou)
					{
						xlsReportCtrl1.Cell("O"+(8+2*i)).Value = Util.FormatMoney2(dat.Calc22());
						xlsReportCtrl1.Cell("P"+(8+2*i)).Value = Util.FormatMoney2(dat.Calc22());
					}
					else
					{
						xlsReportCtrl1.Cell("O"+(8+2*i)).Value = "";
						xlsReportCtrl1.Cell("P"+(8+2*i)).Value = "";
					}
				}
			}
			// 給与支払額および社会保険料等の金額（給与支払合計額）
			xlsReportCtrl1.Cell("AB19").Value = Util.FormatMoney2(dat.Calc1());
			// 給与支払額および社会保険料等の金額（(11)の金額控除後の給与金額の合計金額）
			xlsReportCtrl1.Cell("AK19").Value = Util.FormatMoney2(dat.Calc3());
			// 給与所得控除を差し引いた残額等（合計欄 給与支払合計額）
			xlsReportCtrl1.Cell("H34").Value = Util.FormatMoney2(dat.Calc1());
			// 給与所得控除を差し引いた残額等（給与所得控除額）
			xlsReportCtrl1.Cell("J34").Value = Util.FormatMoney2(dat.Calc2());
			// 給与所得控除を差し引いた残額等（控除後の給与等の金額）
			xlsReportCtrl1.Cell("K34").Value = Util.FormatMoney2(dat.TotalKoujyogoKyuuyo());
			// 給与所得控除を差し引いた残額等（差引後の給与金額）
			xlsReportCtrl1.Cell("N34").Value = Util.FormatMoney2(dat.Calc3());

			#region 賞与
			// Up to four bonus rounds go on rows 35+2*i, which are rows 37, 39, 41 and 43. A round
			// not registered in App is skipped entirely, so its row keeps the template content.
			for (int i = 1; i <= 4; ++i)
			{
				if (!App.GetShouyoData(i).sml_registered) continue;

				// Looks up this employee's detail for round i by sms_kaisuu, and the first match
				// wins. When nothing matches, the pay date and the rate label stay blank, but the
				// amount cells are still written.
				ShouyoMeisaiData meisai = null;
				foreach (ShouyoMeisaiData dat2 in dat.shouyoMeisaiData)
				{
					if (dat2.sms_kaisuu == i)
					{
						meisai = dat2;
						break;
					}
				}
				if (meisai != null)
				{
					// 給与支払額および社会保険料等の金額（支給月）
					xlsReportCtrl1.Cell("E" + (35+2*i)).Value = App.GetShouyoData(i).Sikyuubi.Month.ToString();
					xlsReportCtrl1.Cell("F" + (35+2*i)).Value = App.GetShouyoData(i).Sikyuubi.Day.ToString();
				}
				// 給与支払額および社会保険料等の金額（総支給金額）
				xlsReportCtrl1.Cell("G" + (35+2*i)).Value = Util.FormatMoney2(dat.ShouyoSousikyuugaku(i));
				// 給与支払額および社会保険料等の金額（控除額合計）
				xlsReportCtrl1.Cell("I" + (35+2*i)).Value = Util.FormatMoney2(dat.ShouyoKoujyogaku(i));
				// 給与支払額および社会保険料等の金額（控除後の支給金額）
				xlsReportCtrl1.Cell("K" + (35+2*i)).Value = Util.FormatMoney2(dat.ShouyoKoujyogoShouyo(i));

				// 扶養親族等の数
				xlsReportCtrl1.Cell("L" + (35+2*i)).Value = dat.ShouyoHuyouShinzoku(i);
				// 算出税額
				xlsReportCtrl1.Cell("M" + (35+2*i)).Value = Util.FormatMoney2(dat.ShouyoSanshutuZeigaku(i));
				// The rate label goes one row above the bonus row (34+2*i). ToString("0.000")
				// fixes three decimals, so a rate of 2.5 prints as （税率2.500%).
				if (meisai != null)
					xlsReportCtrl1.Cell("M" + (34+2*i)).Value = string.Format("（税率{0,3}%)", meisai.sms_zeiritsu.ToString("0.000"));

				// 差引徴収税額
				xlsReportCtrl1.Cell("P" + (35+2*i)).Value = Util.FormatMoney2(dat.ShouyoSashihikiTyoushuugaku(i));
			}
			#endregion
			// 源泉徴収税額計算用データ
			xlsReportCtrl1.Cell("H46").Value = Util.FormatMoney2(dat.Calc4());
			// Row 46 sums the bonus part in the same column layout as row 34 does for salary.
			xlsReportCtrl1.Cell("J46").Value = Util.FormatMoney2(dat.Calc5());
			xlsReportCtrl1.Cell("K46").Value = Util.FormatMoney2(dat.ShouyoTotalKoujyogoKyuuyo());
			xlsReportCtrl1.Cell("N46").Value = Util.FormatMoney2(dat.Calc6());
			// Calc4 and Calc6 appear twice: in the bonus summary row 46 and in row 20 of the
			// top-right block, columns AB and AK.
			xlsReportCtrl1.Cell("AB20").Value = Util.FormatMoney2(dat.Calc4());
			xlsReportCtrl1.Cell("AK20").Value = Util.FormatMoney2(dat.Calc6());

			// S13 is always marked. The pairs T11/U11 and V11/W11 each receive exactly one mark,
			// chosen by the two spouse predicates.
			xlsReportCtrl1.Cell("S13").Value = "＊";
			if (dat.IsIppanKoujyoTaishouHaiguusha())
			{
				xlsReportCtrl1.Cell("T11").Value = "＊";
			}
			else
			{
				xlsReportCtrl1.Cell("U11").Value = "＊";
			}
			if (dat.IsRoujinKoujyoTaishouHaiguusha())
			{
				xlsReportCtrl1.Cell("V11").Value = "＊";
			}
			else
			{
				xlsReportCtrl1.Cell("W11").Value = "＊";
			}
			// Counts are written as raw numbers, without FormatMoney2.
			xlsReportCtrl1.Cell("Z11").Value = dat.控除対象一般扶養親族数(false);
			xlsReportCtrl1.Cell("AD11").Value = dat.CountTokuteiHuyouShinzoku();
			xlsReportCtrl1.Cell("AG11").Value = dat.CountDoukyoRoushin();
			xlsReportCtrl1.Cell("AK11").Value = dat.CountSonotaRoujin();

			// 本人
				// 寡婦控除
			xlsReportCtrl1.Cell("AF14").Value = dat.IsKahu()?"＊":"";
				// 特別の寡婦控除
			xlsReportCtrl1.Cell("AF15").Value = dat.IsTokubetsuKahu()?"＊":"";
				// 勤労学生控除
			xlsReportCtrl1.Cell("AF17").Value = dat.IsKinrouGakusei()?"＊":"";
				// 寡夫控除
			xlsReportCtrl1.Cell("AF16").Value = dat.IsKaotto()?"＊":"";
				// 一般障害者
			xlsReportCtrl1.Cell("T14").Value = dat.IsHonninShougaisha()?"＊":"";
				// 特別障害者
			xlsReportCtrl1.Cell("X14").Value = dat.IsHonninTokubetsuShougaisha()?"＊":"";
			// 配偶者
				// 一般障害者
			xlsReportCtrl1.Cell("T15").Value = dat.empData.HasHaiguusha() && dat.empData.Haiguusha.IsShougaisha() ? "＊" : "";
				// 同居特別障害者
			xlsReportCtrl1.Cell("X15").Value = dat.empData.HasHaiguusha() && dat.empData.Haiguusha.IsDoukyoTokubetsuShougaisha() ? "＊" : "";
				// 非同居特別障害者
			xlsReportCtrl1.Cell("AB15").Value = dat.empData.HasHaiguusha() && dat.empData.Haiguusha.IsTokubetsuShougaisha() && !dat.empData.Haiguusha.hsz_doukyo ? "＊" : "";
			// 扶養親族
				// 一般障害者
			xlsReportCtrl1.Cell("T16").Value = dat.CountHuyouShinzokuShougaisha(false)!=0 ? "＊" : "";
				// 人数
			xlsReportCtrl1.Cell("U17").Value = "(   " + Util.ZeroToBlank(dat.CountHuyouShinzokuShougaisha(false).ToString()) + " 人)";
				// 同居特別障害者
			xlsReportCtrl1.Cell("X16").Value = dat.CountDoukyoTokubetsuShougaisha(false) != 0 ? "＊" : "";
				// 非同居特別障害者
			xlsReportCtrl1.Cell("AB16").Value = dat.CountHidoukyoTokubetsuShougaisha(false, false) != 0 ? "＊" : "";
				// 人数
			xlsReportCtrl1.Cell("Y17").Value = "(   " + Util.ZeroToBlank(dat.CountTokubetsuShougaisha(false, false).ToString()) + " 人)";
				// 人数（同居特別障害者）
			xlsReportCtrl1.Cell("AC17").Value = "(   " + Util.ZeroToBlank(dat.CountDoukyoTokubetsuShougaisha(false).ToString()) + " 人)";


			// 配偶者の有無
			if (dat.empData.HasHaiguusha())
			{
				// Exactly one of AN11 and AO11 gets the mark and the other is cleared. The spouse
				// flag cells above test HasHaiguusha before touching Haiguusha, so a missing
				// spouse is never dereferenced.
				xlsReportCtrl1.Cell("AN11").Value = "＊";
				xlsReportCtrl1.Cell("AO11").Value = "";
			}
			else
			{
				xlsReportCtrl1.Cell("AN11").Value = "";
				xlsReportCtrl1.Cell("AO11").Value = "＊";
			}
			// Calc7 and Calc8 fill row 21 for every employee, target or not.
			xlsReportCtrl1.Cell("AB21").Value = Util.FormatMoney2(dat.Calc7());
			xlsReportCtrl1.Cell("AK21").Value = Util.FormatMoney2(dat.Calc8());

			// 年調データ
			if (dat.empData.nenmatsutaishou)
			{
				// 配偶者の合計所得金額
				xlsReportCtrl1.Cell("AK25").Value = Util.FormatMoney2(dat.nmt_haiguushashotoku);
				// 旧個人年金保険料の金額
				xlsReportCtrl1.Cell("AK27").Value = Util.FormatMoney2(dat.nmt_kojinnenkin);
				// 旧長期損害保険料の金額
				xlsReportCtrl1.Cell("AK29").Value = Util.FormatMoney2(dat.nmt_tyoukisongai);
				// 小規模企業共済等掛金
				xlsReportCtrl1.Cell("AK31").Value = Util.FormatMoney2(dat.nmt_shoukibo);
				// 国民年金保険料等の金額
				xlsReportCtrl1.Cell("AK33").Value = Util.FormatMoney2(dat.nmt_kokuminnenkin);


				// The calculation block from row 23 down is written only for adjustment targets;
				// for others these cells stay as in the template.
				xlsReportCtrl1.Cell("AB23").Value = Util.FormatMoney2(dat.Calc9());
				xlsReportCtrl1.Cell("AB25").Value = Util.FormatMoney2(dat.Calc10());
				xlsReportCtrl1.Cell("AB26").Value = Util.FormatMoney2(dat.Calc11());
				xlsReportCtrl1.Cell("AB27").Value = Util.FormatMoney2(dat.Calc12());
				xlsReportCtrl1.Cell("AB28").Value = Util.FormatMoney2(dat.Calc13());
				xlsReportCtrl1.Cell("AB29").Value = Util.FormatMoney2(dat.Calc14());
				xlsReportCtrl1.Cell("AB30").Value = Util.FormatMoney2(dat.Calc15());
				xlsReportCtrl1.Cell("AB31").Value = Util.FormatMoney2(dat.Calc16());
				xlsReportCtrl1.Cell("AB33").Value = Util.FormatMoney2(dat.Calc17());
				xlsReportCtrl1.Cell("AB36").Value = Util.FormatMoney2(dat.Calc18());
				xlsReportCtrl1.Cell("AK35").Value = Util.FormatMoney2(dat.Calc19());
				xlsReportCtrl1.Cell("AK37").Value = Util.FormatMoney2(dat.Calc20());
				xlsReportCtrl1.Cell("AK38").Value = Util.FormatMoney2(dat.Calc21());
				xlsReportCtrl1.Cell("AK40").Value = Util.FormatMoney2(dat.Calc22());
				xlsReportCtrl1.Cell("AK41").Value = Util.FormatMoney2(dat.Calc23());
				xlsReportCtrl1.Cell("AK42").Value = Util.FormatMoney2(dat.Calc24());
				xlsReportCtrl1.Cell("AK43").Value = Util.FormatMoney2(dat.Calc25());
				xlsReportCtrl1.Cell("AK44").Value = Util.FormatMoney2(dat.Calc26());

				xlsReportCtrl1.Cell("AK45").Value = Util.FormatMoney2(dat.Calc27());
				xlsReportCtrl1.Cell("AK46").Value = Util.FormatMoney2(dat.Calc28());
				xlsReportCtrl1.Cell("AK47").Value = Util.FormatMoney2(dat.Calc29());
			}
		}

		/// <summary>
		/// Passes false, so it prints directly and ignores the preview checkbox.
		/// </summary>
		private void btnPrintKyuyoShiharaiHoukokusho_Click(object sender, System.EventArgs e)
		{
			PrintKyuyoShiharaiHoukokusho(false);
		}
		/// <summary>
		/// Follows the preview checkbox.
		/// </summary>
		private void btnPreviewKyuyoShiharaiHoukokusho_Click(object sender, System.EventArgs e)
		{
			PrintKyuyoShiharaiHoukokusho(chkPreview.Checked);
		}
		/// <summary>
		/// 給与支払報告書印刷
		/// </summary>
		/// <param name="isPreview">プレビューを行うかどうか</param>
		private void PrintKyuyoShiharaiHoukokusho(bool isPreview)
		{
			// Restarts the shared control on the template, as every report does.
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();

			for (int i = 0; i < NenmatsuForm.PrintNenmatsuData.Length; ++i)
			{
				if (selectEmployeeForm.IsChecked(NenmatsuForm.PrintNenmatsuData[i].empData.sno))
				{
					// Each checked employee gets one page of sheet 給与支払報告書 holding four copies,
					// positions 1 to 4, all of the same employee.
					xlsReportCtrl1.Page.Begin("給与支払報告書", "1");
					for (int pos=1; pos<=4; pos++)
						this.SetKyuyoShiharaiHoukokusho(i, pos);
					xlsReportCtrl1.Page.End();
				}
			}

			if (isPreview)
			{
				xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
			}
			else
			{
				xlsReportCtrl1.Out.DoPrint();
			}
		}

		/// <summary>
		/// 給与支払報告書書出し
		/// </summary>
		/// <param name="idx">社員データの位置</param>
		/// <param name="pos">書き込む位置</param>
		private void SetKyuyoShiharaiHoukokusho(int idx, int pos)
		{
			// Writes one copy at position pos (1–4) for PrintNenmatsuData[idx]. Nearly every named
			// cell carries pos as a suffix, so the four copies don't overwrite each other.
			NenmatsuData dat = NenmatsuForm.PrintNenmatsuData[idx];

			//全部まとめたので書式に「**」をつけ区別している
			xlsReportCtrl1.Cell("**nendo1").Value = Util.WarekiYear((int)App.ProcessYear);
			// These year cells have no pos suffix, so each of the four calls writes them again
			// with the same value.
			xlsReportCtrl1.Cell("**nendo2").Value = Util.WarekiYear((int)App.ProcessYear);
			xlsReportCtrl1.Cell("nendo3").Value = string.Format("{0}{1}年分", Util.WarekiGengou((int)App.ProcessYear), Util.WarekiYear((int)App.ProcessYear));
			xlsReportCtrl1.Cell("nendo4").Value = string.Format("{0}{1}年分", Util.WarekiGengou((int)App.ProcessYear), Util.WarekiYear((int)App.ProcessYear));
			xlsReportCtrl1.Cell("bangou"+pos).Value = dat.empData.code;
			xlsReportCtrl1.Cell("shimei"+pos).Value = dat.empData.FullName;
			xlsReportCtrl1.Cell("kana"+pos).Value = dat.empData.lkana + "　" + dat.empData.fkana;
			xlsReportCtrl1.Cell("yakushoku"+pos).Value = dat.empData.GetClassName();
			// The employee address uses the odd suffix pos*2-1, and the payer address later uses
			// the even suffix pos*2. For example, pos 3 writes jyuusho5 for the employee and
			// jyuusho6 for the payer.
			xlsReportCtrl1.Cell("jyuusho"+(pos*2-1)).Value = dat.empData.Address;
			xlsReportCtrl1.Cell("siharaikingaku"+pos).Value = dat.Calc1();
			xlsReportCtrl1.Cell("koujyogo"+pos).Value = dat.TotalKoujyogoKyuuyo();
			xlsReportCtrl1.Cell("koujyogoukei"+pos).Value = dat.Calc2();
			xlsReportCtrl1.Cell("siharaikingaku"+pos).Value = dat.Calc7();

			// For adjustment targets who are still employed, the three cells come from Calc9,
			// Calc17 and Calc21. Otherwise the two deduction cells are blanked and the withheld
			// tax comes from modifyData.年間源泉徴収税額計.
			if (dat.Do年末調整() && dat.empData.IsZaishoku())
			{
				xlsReportCtrl1.Cell("koujyogo"+pos).Value = dat.Calc9();
				xlsReportCtrl1.Cell("koujyogoukei"+pos).Value = dat.Calc17();
				xlsReportCtrl1.Cell("gensentyousyu"+pos).Value = dat.Calc21();
			}
			else
			{
				xlsReportCtrl1.Cell("koujyogo"+pos).Value = "";
				xlsReportCtrl1.Cell("koujyogoukei"+pos).Value = "";
				xlsReportCtrl1.Cell("gensentyousyu"+pos).Value = dat.empData.modifyData.年間源泉徴収税額計;
			}
			// A spouse whose income is at or below the NenmatsuData limit marks ari for 甲欄
			// employees and jyuari otherwise. No spouse, or a higher income, marks nasi or jyunasi
			// in the same way.
			if (dat.empData.HasHaiguusha() && dat.nmt_haiguushashotoku <= NenmatsuData.配偶者が控除対象となる配偶者所得の最大つまり380000)
			{
				if (dat.empData.Kouran)
					xlsReportCtrl1.Cell("ari"+pos).Value = "＊";
				else
					xlsReportCtrl1.Cell("jyuari"+pos).Value = "＊";
			}
			else
			{
				if (dat.empData.Kouran)
					xlsReportCtrl1.Cell("nasi"+pos).Value = "＊";
				else
					xlsReportCtrl1.Cell("jyunasi"+pos).Value = "＊";
			}
			if (dat.empData.HasHaiguusha() && dat.empData.Haiguusha.IsRoujin())
			{
				xlsReportCtrl1.Cell("roujin"+pos).Value = "＊";
			}
			xlsReportCtrl1.Cell("haigutoku"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.Calc15()));
			// 乙欄 employees use sitabito with indices 3*(pos-1)+1 to 3*(pos-1)+3, so pos 2 writes
			// sitabito4, 5 and 6. Their two elder counts are summed into the middle cell, while 甲欄
			// employees get them split into Hutchi and Ihito.
			if (dat.empData.Kouran)
				xlsReportCtrl1.Cell("Ghito"+pos).Value = Util.ZeroToBlank(dat.CountTokuteiHuyouShinzoku());
			else
				xlsReportCtrl1.Cell("sitabito"+(3*(pos-1)+1)).Value = Util.ZeroToBlank(dat.CountTokuteiHuyouShinzoku());
			if (dat.empData.Kouran)
			{
				xlsReportCtrl1.Cell("Hutchi"+pos).Value = Util.ZeroToBlank(dat.CountDoukyoRoushin());
				xlsReportCtrl1.Cell("Ihito"+pos).Value = Util.ZeroToBlank(dat.CountSonotaRoujin());
			}
			else
				xlsReportCtrl1.Cell("sitabito"+(3*(pos-1)+2)).Value = Util.ZeroToBlank(dat.CountDoukyoRoushin()+dat.CountSonotaRoujin());
				
			if (dat.empData.Kouran)
			{
				xlsReportCtrl1.Cell("Jhito"+pos).Value = Util.ZeroToBlank(dat.控除対象一般扶養親族数(false));
			}
			else
			{
				xlsReportCtrl1.Cell("sitabito"+(3*(pos-1)+3)).Value = Util.ZeroToBlank(dat.控除対象一般扶養親族数(false));
			}
			// Lhito adds the cohabiting and non-cohabiting special-disability counts. Kutchi holds
			// only the cohabiting part.
			xlsReportCtrl1.Cell("Kutchi"+pos).Value = Util.ZeroToBlank(dat.CountDoukyoTokubetsuShougaisha(true));
			xlsReportCtrl1.Cell("Lhito"+pos).Value = Util.ZeroToBlank(dat.CountDoukyoTokubetsuShougaisha(true)+dat.CountHidoukyoTokubetsuShougaisha(false, true));
			xlsReportCtrl1.Cell("Mhito"+pos).Value = Util.ZeroToBlank(dat.CountShougaisha(false, true, true));
			xlsReportCtrl1.Cell("shakaisen"+pos).Value = Util.FormatMoney(dat.Calc10()+dat.Calc11()+dat.Calc12());
			xlsReportCtrl1.Cell("seiho"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.Calc13()));
			xlsReportCtrl1.Cell("jishin"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.Calc14()));
			// Uses the smaller of Calc20 and Calc19, the same pairing the summary list uses in row
			// 44.
			xlsReportCtrl1.Cell("jyuutakusen"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(Math.Min(dat.Calc20(), dat.Calc19())));
			xlsReportCtrl1.Cell("nentyo"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.Calc20()));
			xlsReportCtrl1.Cell("kokuminnenkin"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.nmt_kokuminnenkin));
			xlsReportCtrl1.Cell("tekiyou"+pos).Value = Util.FormatMoney(dat.GetTekiyouString());
			// 「外部印刷」用追加
			xlsReportCtrl1.Cell("**haiguusha_shotoku"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.nmt_haiguushashotoku));
			xlsReportCtrl1.Cell("**shinseimeihoken"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.nmt_seimei_shin));
			xlsReportCtrl1.Cell("**kyuuseimeihoken"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.nmt_seimei));
			xlsReportCtrl1.Cell("**kaigoiryouhoken"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.nmt_kaigo_iryou));
			xlsReportCtrl1.Cell("**shinkojinnenkin"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.nmt_kojinnenkin_shin));
			xlsReportCtrl1.Cell("**kyuukojinnenkin"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.nmt_kojinnenkin));
			xlsReportCtrl1.Cell("**kyuutyouki"+pos).Value = Util.ZeroToBlank(Util.FormatMoney(dat.nmt_tyoukisongai));
			// Age comes from AgeForKyuyoShiharaiHoukokusho, and under 20 marks miseinen. The flag
			// cells from here on are written only when true, except siboutaishoku, saigaisha and
			// gaikokujin, which get an empty string when false.
			if (dat.empData.AgeForKyuyoShiharaiHoukokusho() < 20)
				xlsReportCtrl1.Cell("**miseinen"+pos).Value = "＊";
			if (dat.empData.Otsuran)
				xlsReportCtrl1.Cell("**otsu"+pos).Value = "＊";
			if (dat.IsHonninTokubetsuShougaisha())
				xlsReportCtrl1.Cell("**honnin_shougai_tokubetsu"+pos).Value = "＊";
			if (dat.IsHonninShougaisha())
				xlsReportCtrl1.Cell("**honnin_shougai_sonota"+pos).Value = "＊";
			if (dat.IsKahu())
				xlsReportCtrl1.Cell("**kahu_ippan"+pos).Value = "＊";
			if (dat.IsTokubetsuKahu())
				xlsReportCtrl1.Cell("**kahu_tokubetsu"+pos).Value = "＊";
			if (dat.IsKaotto())
				xlsReportCtrl1.Cell("**kaotto"+pos).Value = "＊";
			if (dat.IsKinrouGakusei())
				xlsReportCtrl1.Cell("**kinrougakusei"+pos).Value = "＊";
			xlsReportCtrl1.Cell("**siboutaishoku"+pos).Value = dat.empData.IsSibouTaishoku() ? "＊" : "";
			xlsReportCtrl1.Cell("**saigaisha"+pos).Value = dat.empData.saigaishakubun ? "＊" : "";
			xlsReportCtrl1.Cell("**gaikokujin"+pos).Value = dat.empData.gaikokujinkubun ? "＊" : "";
			xlsReportCtrl1.Cell("**miman16_"+pos).Value = dat.empData.GetMiman16HuyouCount();
			// 就職、退職
			string s1="", s2="", s3="";
			// Hire and quit dates are appended with trailing newlines, so a mid-year hire who has
			// also left shows two lines per cell. Trim then drops the final newline; for example,
			// s2 becomes 4, a newline, and 9.
			if (dat.empData.IsTyutoNyusha())
			{
				xlsReportCtrl1.Cell("syushoku"+pos).Value = "＊";
				s1 +=  Util.WarekiYear(dat.empData.enterdate.Year).ToString()+"\n";
				s2 += dat.empData.enterdate.Month.ToString()+"\n";
				s3 += dat.empData.enterdate.Day.ToString()+"\n";
			}
			if (!dat.empData.IsZaishoku())
			{
				// Any exception while writing the quit mark or reading quitdate is discarded.
				// Whatever was appended to the strings before the throw stays in them.
				try
				{
				xlsReportCtrl1.Cell("taishoku"+pos).Value = "＊";
				s1 +=  Util.WarekiYear(dat.empData.quitdate.Year).ToString()+"\n";
				s2 += dat.empData.quitdate.Month.ToString()+"\n";
				s3 += dat.empData.quitdate.Day.ToString()+"\n";
				}
				catch
				{
				}
			}
			xlsReportCtrl1.Cell("tyutonen"+pos).Value = s1.Trim();
			xlsReportCtrl1.Cell("tyototuki"+pos).Value = s2.Trim();
			xlsReportCtrl1.Cell("tyutoniti"+pos).Value = s3.Trim();
			// 生年月日
			switch (Util.WarekiGengouInt(dat.empData.birthdate))
			{
				// WarekiGengouInt values outside 0–3 mark no era cell. The year, month and day
				// below are still written.
				case 0:
					xlsReportCtrl1.Cell("meiji"+pos).Value = "＊";
					break;
				case 1:
					xlsReportCtrl1.Cell("taisho"+pos).Value = "＊";
					break;
				case 2:
					xlsReportCtrl1.Cell("showa"+pos).Value = "＊";
					break;
				case 3:
					xlsReportCtrl1.Cell("heisei"+pos).Value = "＊";
					break;
			}
			xlsReportCtrl1.Cell("birthnen"+pos).Value = Util.WarekiYear(dat.empData.birthdate);
			xlsReportCtrl1.Cell("birthtuki"+pos).Value = dat.empData.birthdate.Month;
			xlsReportCtrl1.Cell("birthniti"+pos).Value = dat.empData.birthdate.Day;
			// 支払者
			xlsReportCtrl1.Cell("jyuusho"+(pos*2)).Value = " " + App.Company.cmp_address;
			xlsReportCtrl1.Cell("simei"+pos).Value = " " + App.Company.cmp_name;
			xlsReportCtrl1.Cell("CmpTel"+pos).Value = App.Company.cmp_telno;
		}

		/// <summary>
		/// 年末調整一覧表データセット
		/// </summary>
		private void SetIchiranhyouData()
		{
			// Rebuilds totalColumn on each run, so totals never carry over from an earlier print.
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();

			// 合計データ
			totalColumn = new long[59];

			// idxColumn is the slot (0–9) on the current page, and pageOpen tracks whether
			// Page.Begin has been called without a matching End.
			int idxColumn = 0;
			bool pageOpen=false;
			for (int i = 0; i < NenmatsuForm.PrintNenmatsuData.Length; ++i)
			{
				if (selectEmployeeForm.IsChecked(NenmatsuForm.PrintNenmatsuData[i].empData.sno))
				{
					// A page is opened only when an employee needs a slot, and the company name
					// and title are written at that point.
					if (!pageOpen)
					{
					xlsReportCtrl1.Page.Begin("年末調整一覧表", "1");
					xlsReportCtrl1.Cell("**CompanyName").Value = App.Company.cmp_name;
					xlsReportCtrl1.Cell("**Nendo").Value = string.Format("年末調整一覧表 ({0}{1}年分）", App.ProcessYearGengou, App.ProcessYearWareki);
					pageOpen=true;
					}
					SetIchiranhyouDataColumn(idxColumn, NenmatsuForm.PrintNenmatsuData[i]);
					++idxColumn;
					// After the tenth column the page closes and the slot resets. The total then
					// takes the next free slot, opening a fresh page itself when idxColumn is 0,
					// which is why the final End runs when pageOpen is true or idxColumn is 0.
					// With 23 employees, pages hold 10, 10 and 3, and the total goes in slot 3,
					// column L.
					if (idxColumn >= ICHIRANHYOU_COLUMN_COUNT)
					{
						xlsReportCtrl1.Page.End();
						idxColumn = 0;
						pageOpen=false;
					}
				}			
			}
			// 総計の出力
			SetIchiranhyouDataColumnTotal(idxColumn);

			// 総計のために新しいページを開いた場合も閉じる
			if (pageOpen || idxColumn == 0)
				xlsReportCtrl1.Page.End();
		}

		/// <summary>
		/// Excel の列名を返す
		/// 0-25:A-Z,[A]+1-25:AA-AZ,[AA]+1-xx:BA-
		/// </summary>
		/// <param name="column">0始まりの列位置</param>
		/// <returns>Excelの列名</returns>
		public static string GetExcelColumnName(int column)
		{
			// For 0–25 it returns one letter. Above that, the first letter is column/26-1 and the
			// second is column%26, so 26 gives AA, 27 AB, 52 BA and 701 ZZ. At 702 or more, or for
			// a negative column, the index falls outside the alphabet and throws.
			string s = "";
			string alpha="ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			if (column <= 25)
			{
				s = alpha[column].ToString();
			}
			else
			{
				s = alpha[(column/26)-1].ToString() + alpha[column%26].ToString();
			}
			return s;
		}

		/// <summary>
		/// 年末調整一覧表の列データセット
		/// </summary>
		/// <param name="col">エクセルの列数</param>
		/// <param name="dat">年末調整データ</param>
		private void SetIchiranhyouDataColumn(int col, NenmatsuData dat)
		{
			// cno is the left cell of the employee's column pair and cno1 the next letter, so col
			// 2 gives J and K. cno1 is used only for the target flag on row 6.
			string[] cell = new string[] {"F", "H", "J", "L", "N", "P", "R", "T", "V", "X"};
			long amount;
			string cno = cell[col];
			string cno1 = char.ConvertFromUtf32(char.ConvertToUtf32(cno,0)+1);

			xlsReportCtrl1.Cell(cno+"3").Value = dat.empData.GetDepartmentName();
			xlsReportCtrl1.Cell(cno+"4").Value = dat.empData.code.ToString();
			xlsReportCtrl1.Cell(cno+"5").Value = dat.empData.FullName;
			xlsReportCtrl1.Cell(cno+"6").Value = dat.empData.Kouran ? "甲欄" : "乙欄";
			xlsReportCtrl1.Cell(cno1+"6").Value = dat.empData.nenmatsutaishou ? "対象" : "非対象";
			xlsReportCtrl1.Cell(cno+"7").Value = EmployeeData.GetZaishokukubunString(dat.empData.zaishokukubun);

			// Each amount row writes the value and adds the same value into totalColumn at its row
			// number, so the total column repeats this layout. Rows 8–16 use FormatMoney and the
			// later rows use FormatMoney2.
			xlsReportCtrl1.Cell(cno+"8").Value = Util.FormatMoney(amount = dat.Calc1());
			totalColumn[8] += amount;
			xlsReportCtrl1.Cell(cno+"9").Value = Util.FormatMoney(amount = dat.Calc2());
			totalColumn[9] += amount;
			xlsReportCtrl1.Cell(cno+"10").Value = Util.FormatMoney(amount = dat.Calc3());
			totalColumn[10] += amount;
			xlsReportCtrl1.Cell(cno+"11").Value = Util.FormatMoney(amount = dat.Calc4());
			totalColumn[11] += amount;
			xlsReportCtrl1.Cell(cno+"12").Value = Util.FormatMoney(amount = dat.Calc5());
			totalColumn[12] += amount;
			xlsReportCtrl1.Cell(cno+"13").Value = Util.FormatMoney(amount = dat.Calc6());
			totalColumn[13] += amount;

			// 前年までの分との差額（支給分）
			xlsReportCtrl1.Cell(cno+"14").Value = Util.FormatMoney(amount = dat.Calc7() - dat.nmt_zensousikyuu);
			// Row 14 is Calc7 minus prior gross. Rows 15 and 16 below pair Calc10 and Calc8 with
			// prior insurance and prior tax in the same way, and rows 17–22 show each side on its
			// own.
			totalColumn[14] += amount;
			// 前年までの分との差額（控除対象保険料分）
			xlsReportCtrl1.Cell(cno+"15").Value = Util.FormatMoney(amount = dat.Calc10() - dat.nmt_zenshahokoujyo);
			totalColumn[15] += amount;
			// 前年までの分との差額（所得税分）
			xlsReportCtrl1.Cell(cno+"16").Value = Util.FormatMoney(amount = dat.Calc8() - dat.nmt_zenshotokuzei);
			totalColumn[16] += amount;
			// 前年までの過不足額 差引支給額（支給分）
			xlsReportCtrl1.Cell(cno+"17").Value = Util.FormatMoney2(amount = dat.nmt_zensousikyuu);
			totalColumn[17] += amount;
			// 前年までの過不足額 控除金額（控除対象保険料分）
			xlsReportCtrl1.Cell(cno+"18").Value = Util.FormatMoney2(amount = dat.nmt_zenshahokoujyo);
			totalColumn[18] += amount;
			// 前年までの過不足額 徴収税額（所得税分）
			xlsReportCtrl1.Cell(cno+"19").Value = Util.FormatMoney2(amount = dat.nmt_zenshotokuzei);
			totalColumn[19] += amount;
			// 本年分 差引支給額（支給分）
			xlsReportCtrl1.Cell(cno+"20").Value = Util.FormatMoney2(amount = dat.Calc7());
			totalColumn[20] += amount;
			// 本年分 控除金（控除対象保険料分）
			xlsReportCtrl1.Cell(cno+"21").Value = Util.FormatMoney2(amount = dat.Calc10());
			totalColumn[21] += amount;
			// 本年分 差引徴収税額
			xlsReportCtrl1.Cell(cno+"22").Value = Util.FormatMoney2(amount = dat.Calc8());
			totalColumn[22] += amount;

			// From row 23 on, most values are forced to 0 for employees who are not targets, so
			// they add nothing to the totals. Rows 24 and 42 are written and summed for everyone.
			xlsReportCtrl1.Cell(cno+"23").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc9() : 0);
			totalColumn[23] += amount;
			xlsReportCtrl1.Cell(cno+"24").Value = Util.FormatMoney2(amount = dat.Calc10());
			totalColumn[24] += amount;
			xlsReportCtrl1.Cell(cno+"25").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc11() : 0);
			totalColumn[25] += amount;
			xlsReportCtrl1.Cell(cno+"26").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc12() : 0);
			totalColumn[26] += amount;
			// 旧生命保険料の金額
			xlsReportCtrl1.Cell(cno+"27").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.nmt_seimei : 0);
			totalColumn[27] += amount;
			// 旧個人年金保険料の金額
			xlsReportCtrl1.Cell(cno+"28").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.nmt_kojinnenkin : 0);
			totalColumn[28] += amount;
			xlsReportCtrl1.Cell(cno+"29").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc13() : 0);
			totalColumn[29] += amount;
			// 地震保険料の金額
			xlsReportCtrl1.Cell(cno+"30").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.nmt_jisin : 0);
			totalColumn[30] += amount;
			// 旧長期損害保険料の金額
			xlsReportCtrl1.Cell(cno+"31").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.nmt_tyoukisongai : 0);
			totalColumn[31] += amount;
			xlsReportCtrl1.Cell(cno+"32").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc14() : 0);
			totalColumn[32] += amount;
			// 配偶者の合計所得金額
			xlsReportCtrl1.Cell(cno+"33").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.nmt_haiguushashotoku : 0);
			totalColumn[33] += amount;
			xlsReportCtrl1.Cell(cno+"34").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc15() : 0);
			totalColumn[34] += amount;
			// 障害者控除額等 本人
			xlsReportCtrl1.Cell(cno+"35").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc16_Honnin() : 0);
			totalColumn[35] += amount;
			// 障害者控除額等 配偶者
			xlsReportCtrl1.Cell(cno+"36").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc16_Haiguusha() : 0);
			totalColumn[36] += amount;
			// 障害者控除額等 扶養親族等
			xlsReportCtrl1.Cell(cno+"37").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc16_HuyouShinzoku() : 0);
			totalColumn[37] += amount;
			// 基礎控除額
			xlsReportCtrl1.Cell(cno+"38").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc16_KisoKoujyo() : 0);
			totalColumn[38] += amount;
			// 控除額合計
			xlsReportCtrl1.Cell(cno+"39").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc16() : 0);
			totalColumn[39] += amount;
			xlsReportCtrl1.Cell(cno+"40").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc17() : 0);
			totalColumn[40] += amount;
			xlsReportCtrl1.Cell(cno+"41").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc18() : 0);
			totalColumn[41] += amount;
			xlsReportCtrl1.Cell(cno+"42").Value = Util.FormatMoney2(amount = dat.Calc19());
			totalColumn[42] += amount;
			xlsReportCtrl1.Cell(cno+"43").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc20() : 0);
			totalColumn[43] += amount;
			xlsReportCtrl1.Cell(cno+"44").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? Math.Min(dat.Calc20(), dat.Calc19()) : 0);
			totalColumn[44] += amount;
			xlsReportCtrl1.Cell(cno+"45").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc20() : 0);
			totalColumn[45] += amount;
			xlsReportCtrl1.Cell(cno+"46").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc21() : 0);
			totalColumn[46] += amount;
			xlsReportCtrl1.Cell(cno+"47").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc22() : 0);
			totalColumn[47] += amount;
			xlsReportCtrl1.Cell(cno+"48").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc23() : 0);
			totalColumn[48] += amount;
			xlsReportCtrl1.Cell(cno+"49").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc24() : 0);
			totalColumn[49] += amount;
			xlsReportCtrl1.Cell(cno+"50").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc25() : 0);
			totalColumn[50] += amount;
			xlsReportCtrl1.Cell(cno+"51").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc26() : 0);
			totalColumn[51] += amount;
			xlsReportCtrl1.Cell(cno+"52").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc27() : 0);
			totalColumn[52] += amount;
			// Rows 53 and 54 are skipped here. Their total slots, together with 57 and 58, are
			// filled by the block below.
			xlsReportCtrl1.Cell(cno+"55").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc28() : 0);
			totalColumn[55] += amount;
			xlsReportCtrl1.Cell(cno+"56").Value = Util.FormatMoney2(amount = dat.empData.nenmatsutaishou ? dat.Calc29() : 0);
			totalColumn[56] += amount;
			#region 過不足額合計
			// The sign of Calc22 splits targets. A negative value adds its magnitude to slot 53
			// and one to slot 54, a positive value goes to slots 57 and 58, and zero goes to
			// neither. For example, −1,200 adds 1,200 to slot 53 and 1 to slot 54.
			if (dat.empData.nenmatsutaishou)
			{
				long v = dat.Calc22();
				if (v < 0)
				{
					totalColumn[53] += Math.Abs(v);
					++totalColumn[54];
				}
				else if (v > 0)
				{
					totalColumn[57] += Math.Abs(v);
					++totalColumn[58];
				}
			}
			#endregion
		}
		/// <summary>
		/// 年末調整一覧表の列総計を書き込む
		/// </summary>
		/// <param name="col">エクセルの列数</param>
		private void SetIchiranhyouDataColumnTotal(int col)
		{
			string[] cell = new string[] {"F", "H", "J", "L", "N", "P", "R", "T", "V", "X"};
			string cno = cell[col];
			string cno1 = char.ConvertFromUtf32(char.ConvertToUtf32(cno,0)+1);
			// When idxColumn is 0 the total needs its own page. With no employee checked, this
			// page is the only one, and it gets no company name or title, because those are
			// written only when an employee opens a page.
			if (col == 0)
				xlsReportCtrl1.Page.Begin("年末調整一覧表", "1");
			xlsReportCtrl1.Cell(cno+"5").Value = "（合計）";
			// The total column also receives slots 53, 54, 57 and 58, the refund and collection
			// sums and head counts that no employee row writes.
			for (int i = 8; i < totalColumn.Length; ++i)	// 7以下は合計算出していないので無視
			{
				xlsReportCtrl1.Cell(cno+i).Value = Util.FormatMoney2(totalColumn[i]);
			}
		}
		private void btnPreviewIchiranhyou_Click(object sender, System.EventArgs e)
		{
			PrintIchiranhyou(chkPreview.Checked);
		}
		private void btnPrintIchiranhyou_Click(object sender, System.EventArgs e)
		{
			PrintIchiranhyou(false);
		}
		/// <summary>
		/// 年末調整一覧表印刷
		/// </summary>
		/// <param name="isPreview">プレビューを行うかどうか</param>
		private void PrintIchiranhyou(bool isPreview)
		{
			// All pages, including the total column, are built before the output call.
			SetIchiranhyouData();

			if (isPreview)
			{
				xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
			}
			else
			{
				xlsReportCtrl1.Out.DoPrint();
			}
		}

		private void btnPreviewKahusokuhyou_Click(object sender, System.EventArgs e)
		{
			PrintKahusokuhyou(chkPreview.Checked);
		}
		private void btnPrintKahusokuhyou_Click(object sender, System.EventArgs e)
		{
			PrintKahusokuhyou(false);
		}
		/// <summary>
		/// 年末調整 過不足一覧表印刷
		/// </summary>
		/// <param name="isPreview">プレビューを行うかどうか</param>
		private void PrintKahusokuhyou(bool isPreview)
		{
			// SetKahusokuhyouData restarts the control and builds all pages, then the output goes
			// to preview or to the printer.
			SetKahusokuhyouData();

			if (isPreview)
			{
				xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
			}
			else
			{
				xlsReportCtrl1.Out.DoPrint();
			}
		}

		/// <summary>
		/// 年末調整 過不足一覧表データセット
		/// </summary>
		private void SetKahusokuhyouData()
		{
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();

			ArrayList al = new ArrayList();
			// 対象者を配列に突っ込み
			for (int i = 0; i < NenmatsuForm.PrintNenmatsuData.Length; ++i)
			{
				// Only checked employees who are adjustment targets are listed, whereas the ledger
				// and the combined ledger take every checked employee.
				if (selectEmployeeForm.IsChecked(NenmatsuForm.PrintNenmatsuData[i].empData.sno) && NenmatsuForm.PrintNenmatsuData[i].empData.nenmatsutaishou)
				{
					al.Add(NenmatsuForm.PrintNenmatsuData[i]);
				}
			}

			// When the user answers yes, a header-only page is produced. The loop below then does
			// nothing, because the list is empty.
			if (al.Count == 0)	// 対象者が一人もいないとき...ですが、表は印刷します。
			{

				if (Util.DialogYesNo("印刷対象者が一人もいませんが、印刷しますか？") == DialogResult.Yes)
				{
					xlsReportCtrl1.Page.Begin("過不足一覧表", "1");
					xlsReportCtrl1.Cell("B7").Value = App.Company.cmp_name;
					xlsReportCtrl1.Cell("C5").Value = string.Format("年末調整過不足額一覧表（{0}{1}年分）", Util.WarekiGengou((int)App.ProcessYear), Util.WarekiYear((int)App.ProcessYear));
					xlsReportCtrl1.Page.End();
				}
				else
				{
					return;	// 「いいえ」ならここで終了
				}
			}

			// Sorted by employee code with NenmatsuDataComparator before paging, so the printed
			// order need not match PrintNenmatsuData.
			al.Sort(new NenmatsuDataComparator(NenmatsuDataComparator.NenmatsuDataComparatorKey.Code));
			int pageCnt = 0;
			int arrayPos = 0;
			bool pageOpen=false;	// ページ伝票が開かれているかのフラグ
			// These totals are instance fields updated by SetKahusokuhyouDataRow, so they are
			// reset here. Without the reset, a second print would add onto the first.
			kahusokuKanpuTotal = 0;
			kahusokuTyoushuuTotal = 0;
			kahusokuKanpuNinzuu = 0;
			kahusokuTyoushuuNinsuu = 0;
			for (int i = 0; i < al.Count; ++i)
			{
				if (!pageOpen)		// ページ伝票の開始
				{
					xlsReportCtrl1.Page.Begin("過不足一覧表", "1");
					++pageCnt;
					pageOpen=true;

					xlsReportCtrl1.Cell("B7").Value = App.Company.cmp_name;
					xlsReportCtrl1.Cell("C5").Value = string.Format("年末調整過不足額一覧表（{0}{1}年分）", Util.WarekiGengou((int)App.ProcessYear), Util.WarekiYear((int)App.ProcessYear));
				}

				SetKahusokuhyouDataRow(arrayPos, (NenmatsuData)al[i]);		// データセット
				// 最終行は総合計を印字
				if (i == (al.Count-1))
				{
					// Totals are written into named cells on the page that holds the last
					// employee. The format pads the head count to 4 characters and the amount to
					// 12, so three people print as a parenthesised 3 preceded by spaces.
					xlsReportCtrl1.Cell("**TotalLabel").Value = "合      計";
					xlsReportCtrl1.Cell("**TotalLabel").Attr.Pattern = (VBReport.XlsReportCtrl.xlPattern)67108864;
					xlsReportCtrl1.Cell("**KanpuTotal").Value = string.Format("({0,4}人){1,12}", kahusokuKanpuNinzuu, Util.FormatMoney(kahusokuKanpuTotal));
					xlsReportCtrl1.Cell("**KanpuTotal").Attr.Pattern = (VBReport.XlsReportCtrl.xlPattern)67108864;
					xlsReportCtrl1.Cell("**TyoushuuTotal").Value = string.Format("({0,4}人){1,12}", kahusokuTyoushuuNinsuu, Util.FormatMoney(kahusokuTyoushuuTotal));
					xlsReportCtrl1.Cell("**TyoushuuTotal").Attr.Pattern = (VBReport.XlsReportCtrl.xlPattern)67108864;
				}
				++arrayPos;

				// After 50 rows the page closes. With exactly 50 employees the totals are already
				// on that page, and no further page is opened.
				if (arrayPos >= KAHUSOKUHYOU_ROW_COUNT)	// 1ページに入りきらないとき
				{
					xlsReportCtrl1.Page.End();	// ページ伝票の閉じる
					arrayPos = 0;
					pageOpen=false;
				}
			}
			if (pageOpen)	// 閉じてなかったら
			{
				xlsReportCtrl1.Page.End();	// ページ伝票の閉じる
			}
		}
		/// <summary>
		/// Refund and collection totals and head counts for the over/under list. They are shared
		/// between SetKahusokuhyouData, which resets and prints them, and SetKahusokuhyouDataRow,
		/// which adds to them.
		/// </summary>
		private long kahusokuKanpuTotal = 0;
		private long kahusokuTyoushuuTotal = 0;
		private int kahusokuKanpuNinzuu = 0;
		private int kahusokuTyoushuuNinsuu = 0;
		
		/// <summary>
		/// 年末調整 過不足一覧表データ一行セットする
		/// </summary>
		/// <param name="row">行</param>
		/// <param name="dat">データ</param>
		private void SetKahusokuhyouDataRow(int row, NenmatsuData dat)
		{
			// Row r is 10 plus the position on the page, so the 51st employee goes to row 10 of
			// the second page. A negative Calc22 goes to column E as a positive amount, anything
			// else to column F. A zero shows in F but is counted in neither total.
			long kahu = dat.Calc22();
			string r = (10 + row).ToString();

			xlsReportCtrl1.Cell("B" + r).Value = dat.empData.GetDepartmentName();
			xlsReportCtrl1.Cell("C" + r).Value = dat.empData.code.ToString();
			xlsReportCtrl1.Cell("D" + r).Value = dat.empData.FullName;
			xlsReportCtrl1.Cell("E" + r).Value = (kahu < 0) ? Util.FormatMoney(Math.Abs(kahu)) : "";	// 過納の場合
			xlsReportCtrl1.Cell("F" + r).Value = (kahu >= 0) ? Util.FormatMoney(Math.Abs(kahu)) : "";	// 徴収の場合
			if (kahu < 0)
			{
				kahusokuKanpuTotal += Math.Abs(kahu);
				++kahusokuKanpuNinzuu;
			}
			else if (kahu > 0)
			{
				kahusokuTyoushuuTotal += Math.Abs(kahu);
				++kahusokuTyoushuuNinsuu;
			}
		}

		private void btnPrintSoukatsuhyou_Click(object sender, System.EventArgs e)
		{
			PrintSoukatsuhyou(false);
		}
		private void btnPreviewSoukatsuhyou_Click(object sender, System.EventArgs e)
		{
			PrintSoukatsuhyou(chkPreview.Checked);
		}
		
		#region 総括表
		/// <summary>
		/// 総括表印刷
		/// </summary>
		/// <param name="isPreview">プレビューを行うかどうか</param>
		private void PrintSoukatsuhyou(bool isPreview)
		{
			// The data step runs first, because it is what sets isSoukatsuhyouDataEmpty.
			SetSoukatsuhyouData();

			if (isSoukatsuhyouDataEmpty)
			{
				MessageBox.Show("総括表が作成されていません。\nまず「総括表作成」を行ってください。");
			}
			else if (isPreview)
			{
				xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
			}
			else
			{
				xlsReportCtrl1.Out.DoPrint();
			}
		}

		/// <summary>
		/// 総括表データセット
		/// </summary>
		private void SetSoukatsuhyouData()
		{
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();

			int kyuyoShiharaiHoukokushoPos = 1;
			bool pageOpen=false;
			// LoadAll supplies every stored summary record. Up to four go on one page of sheet
			// 総括表, at positions 1–4, so six records fill one page and positions 1–2 of a second.
			SoukatsuhyouData[] sks = SoukatsuhyouData.LoadAll();
			isSoukatsuhyouDataEmpty = (sks.Length == 0);
			for (int i = 0; i < sks.Length; ++i)
			{
				if (!pageOpen)
				{
					xlsReportCtrl1.Page.Begin("総括表", "1");
					pageOpen=true;
				}
				SetSoukatsuhyouDataSub(sks[i], kyuyoShiharaiHoukokushoPos);
				++kyuyoShiharaiHoukokushoPos;
				if (kyuyoShiharaiHoukokushoPos > 4)	// 1ページに入りきらないとき
				{
					xlsReportCtrl1.Page.End();
					kyuyoShiharaiHoukokushoPos=1;
					pageOpen=false;
				}
			}
			if (pageOpen)
				xlsReportCtrl1.Page.End();
		}

		/// <summary>
		/// 総括表データセット
		/// </summary>
		/// <param name="dat">総括表データ</param>
		/// <param name="pos">書き込む位置</param>
		private void SetSoukatsuhyouDataSub(SoukatsuhyouData dat, int pos)
		{
			// Writes one record into cells suffixed by pos. The pay period is fixed at months 1 to
			// 12 of App.ProcessYear, and the other fields are copied from the record as they are.
			xlsReportCtrl1.Cell(string.Format("**Nendo{0}", pos)).Value = Util.WarekiYear((int)App.ProcessYear);
				// 提出先
			xlsReportCtrl1.Cell(string.Format("**Todokedesaki{0}", pos)).Value = dat.skt_todokedesaki;
				// 4-1
			xlsReportCtrl1.Cell(string.Format("**KyuyoKikanYear{0}", pos)).Value = Util.WarekiYear((int)App.ProcessYear);
				// 4-2
			xlsReportCtrl1.Cell(string.Format("**KyuyoKikanFromMonth{0}", pos)).Value = 1;
				// 4-2
			xlsReportCtrl1.Cell(string.Format("**KyuyoKikanToMonth{0}", pos)).Value = 12;
				// 5
				//5-1-1
			xlsReportCtrl1.Cell(string.Format("**KyuyoSiharaisyaKana{0}", pos)).Value = dat.skt_kyuyoshiharaikana;
				// 5-1-2
			xlsReportCtrl1.Cell(string.Format("**KyuyoSiharaisyaName{0}", pos)).Value = dat.skt_kyuyoshiharainame;
				// 5-1-3
			xlsReportCtrl1.Cell(string.Format("**KyuyoSiharaisyaSyozaichiKana{0}", pos)).Value = dat.skt_shozaichikana;
				// 5-1-4
			xlsReportCtrl1.Cell(string.Format("**KyuyoSiharaisyaSyozaichi{0}", pos)).Value = dat.skt_shozaichi;
				// 5-1-5
			xlsReportCtrl1.Cell(string.Format("**KyuyoSiharaisyaSyozaichiYubun{0}", pos)).Value = dat.skt_postno;
				// 5-2
			xlsReportCtrl1.Cell(string.Format("**DaihyousyaName{0}", pos)).Value = dat.skt_daihyousyaname;
				// 6
			xlsReportCtrl1.Cell(string.Format("**RenrakusyaName{0}", pos)).Value = dat.skt_renrakusyaname;
				// 7
			xlsReportCtrl1.Cell(string.Format("**TokubetsuCyosyuKinyukikanName{0}", pos)).Value = dat.skt_tokubetsucyousyukinyukikanname;
				// 7
			xlsReportCtrl1.Cell(string.Format("**TokubetsuCyosyuKinyukikanSyozaichi{0}", pos)).Value = dat.skt_tokubetsucyousyukinyukikanshozaichi;
				// 8
			xlsReportCtrl1.Cell(string.Format("**KaikeijimusyoName{0}", pos)).Value = dat.skt_kaikeijimusyoname;
				// 9
			xlsReportCtrl1.Cell(string.Format("**Jigyousyumoku{0}", pos)).Value = dat.skt_jigyousyumoku;
				// 10 - 1
			xlsReportCtrl1.Cell(string.Format("**TodokesakiNin{0}", pos)).Value = dat.skt_todokesakisuu;
				// 10 - 2
			xlsReportCtrl1.Cell(string.Format("**JyukyusyaNin{0}", pos)).Value = dat.skt_jyukyusyanin;
				// 10 - 3
			xlsReportCtrl1.Cell(string.Format("**ZaisekiTokubetsuNin{0}", pos)).Value = dat.skt_zaisekitokubetsunin;
				// 10 - 3
			xlsReportCtrl1.Cell(string.Format("**ZaisekiFutsuNin{0}", pos)).Value = dat.skt_zaisekifutsunin;
				// 10 - 3
			xlsReportCtrl1.Cell(string.Format("**ZaisekiOtsuNin{0}", pos)).Value = dat.skt_zaisekiotsunin;
				// 10 - 4					
			xlsReportCtrl1.Cell(string.Format("**TaisyokusyaNin{0}", pos)).Value = dat.skt_taisyokunin;
				// 10 - 5
			xlsReportCtrl1.Cell(string.Format("**GoukeiNin{0}", pos)).Value = dat.skt_goukeinin;
				// 12
			xlsReportCtrl1.Cell(string.Format("**SyokatsuZeimusyoName{0}", pos)).Value = dat.skt_syokatsuzeimusyoname;
				// 14
			xlsReportCtrl1.Cell(string.Format("**KyuyoShiharaihouhouDay{0}", pos)).Value = dat.skt_kyuyoshiharaihouhouday;
				// 21
			xlsReportCtrl1.Cell(string.Format("**TokubetsuCyousyuGimusyaShiteiNo{0}",pos)).Value = dat.skt_tokubetsucyousyugimusyashiteino;
		}
		#endregion

		/// <summary>
		/// Follows the preview checkbox.
		/// </summary>
		private void btnPreviewGoukei_Click(object sender, System.EventArgs e)
		{
			PrintGoukei(chkPreview.Checked);
		}

		/// <summary>
		/// 源泉徴収簿（合計）を印刷する
		/// </summary>
		/// <param name="isPreview">プレビューを行うかどうか</param>
		private void PrintGoukei(bool isPreview)
		{
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();

			// goukeiTarget is a field so that SetGensenTotal can read it. It is rebuilt from the
			// checked employees on each call.
			goukeiTarget = new ArrayList();
			// 対象者を配列に突っ込み
			for (int i = 0; i < NenmatsuForm.PrintNenmatsuData.Length; ++i)
			{
				if (selectEmployeeForm.IsChecked(NenmatsuForm.PrintNenmatsuData[i].empData.sno))
				{
					goukeiTarget.Add(NenmatsuForm.PrintNenmatsuData[i]);
				}
			}

			// All checked employees go onto a single page of the ledger sheet. With none checked,
			// the totals are computed over an empty array.
			xlsReportCtrl1.Page.Begin("源泉徴収簿", "1");
			SetGensenTotal();
			xlsReportCtrl1.Page.End();

			if (isPreview)
			{
				xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
			}
			else
			{
				xlsReportCtrl1.Out.DoPrint();
			}
		}
		/// <summary>
		/// 源泉徴収簿の値をセット
		/// </summary>
		private void SetGensenTotal()
		{
			// ToArray with the NenmatsuData type gives a typed array for NenmatsuTotal.Total. Its
			// result is read through methods that share names with the per-employee ones.
			NenmatsuData[] goukeiTargetData = (NenmatsuData[])goukeiTarget.ToArray(typeof(NenmatsuData));
			NenmatsuTotal nmtt = NenmatsuTotal.Total(goukeiTargetData);

			// The name cell shows （合計） instead of an employee name, and the per-employee header
			// cells are not written.
			xlsReportCtrl1.Cell("Y2").Value = "（合計）";

			xlsReportCtrl1.Cell("G8").Value		= Util.FormatMoney2(nmtt.nmt_zensousikyuu);
			xlsReportCtrl1.Cell("I8").Value		= Util.FormatMoney2(nmtt.nmt_zenshahokoujyo);
			xlsReportCtrl1.Cell("K8").Value		= Util.FormatMoney2(Util.ToNonNegative(nmtt.nmt_zensousikyuu - nmtt.nmt_zenshahokoujyo));
			xlsReportCtrl1.Cell("M8").Value		= Util.FormatMoney2(nmtt.nmt_zenshotokuzei);
			xlsReportCtrl1.Cell("P8").Value		= Util.FormatMoney2(nmtt.nmt_zenshotokuzei);

			for (int j = 1; j <= 12; ++j)
			{
				// Pay dates come from App's salary data for month j, not from any employee. The
				// dependents column L and the December cells on row 32 are not written here.
				xlsReportCtrl1.Cell("E"+(9+2*j)).Value = App.GetKyuyoData(j).kml_sikyuubi.Month.ToString();
				xlsReportCtrl1.Cell("F"+(9+2*j)).Value = App.GetKyuyoData(j).kml_sikyuubi.Day.ToString();
				xlsReportCtrl1.Cell("G"+(9+2*j)).Value = Util.FormatMoney2(nmtt.Sousikyuugaku(j));
				xlsReportCtrl1.Cell("I"+(9+2*j)).Value = Util.FormatMoney2(nmtt.Koujyogaku(j));
				xlsReportCtrl1.Cell("K"+(9+2*j)).Value = Util.FormatMoney2(nmtt.KoujyogoKyuuyo(j));
				xlsReportCtrl1.Cell("M"+(9+2*j)).Value = Util.FormatMoney2(nmtt.SanshutuZeigaku(j));
				xlsReportCtrl1.Cell("P"+(9+2*j)).Value = Util.FormatMoney2(nmtt.SashihikiTyoushuugaku(j));
			}
			xlsReportCtrl1.Cell("H34").Value = Util.FormatMoney2(nmtt.Calc1());
			xlsReportCtrl1.Cell("J34").Value = Util.FormatMoney2(nmtt.Calc2());
			xlsReportCtrl1.Cell("N34").Value = Util.FormatMoney2(nmtt.Calc3());

			for (int j = 1; j <= 4; ++j)
			{
				// Unregistered bonus rounds are skipped, leaving their rows empty, the same rule
				// the per-employee ledger follows.
				if (!App.GetShouyoData(j).sml_registered) continue;
				xlsReportCtrl1.Cell("E"+(35+2*j)).Value = App.GetShouyoData(j).Sikyuubi.Month.ToString();
				xlsReportCtrl1.Cell("F"+(35+2*j)).Value = App.GetShouyoData(j).Sikyuubi.Day.ToString();
				xlsReportCtrl1.Cell("G"+(35+2*j)).Value = Util.FormatMoney2(nmtt.ShouyoSousikyuugaku(j));
				xlsReportCtrl1.Cell("I"+(35+2*j)).Value = Util.FormatMoney2(nmtt.ShouyoKoujyogaku(j));
				xlsReportCtrl1.Cell("K"+(35+2*j)).Value = Util.FormatMoney2(nmtt.ShouyoKoujyogoShouyo(j));
				xlsReportCtrl1.Cell("M"+(35+2*j)).Value = Util.FormatMoney2(nmtt.ShouyoSanshutuZeigaku(j));
				xlsReportCtrl1.Cell("P"+(35+2*j)).Value = Util.FormatMoney2(nmtt.ShouyoSashihikiTyoushuugaku(j));
			}

			// Row 46 fills H, J and N but not K, unlike the per-employee ledger.
			xlsReportCtrl1.Cell("H46").Value = Util.FormatMoney2(nmtt.Calc4());
			xlsReportCtrl1.Cell("J46").Value = Util.FormatMoney2(nmtt.Calc5());
			xlsReportCtrl1.Cell("N46").Value = Util.FormatMoney2(nmtt.Calc6());

		}
	}
}
