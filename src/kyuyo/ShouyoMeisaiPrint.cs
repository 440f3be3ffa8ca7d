/*
 * Prints bonus statements from a bonus record, four per page, through the report control inherited
 * from PrintBase. Callers set the bonus with SetShouyoData, call LoadData to fetch its statements
 * and each statement's employee, and set the employee list before printing. PrintShouyoMeisai
 * keeps only statements whose employee is in that list, in load order. SetData then fills one
 * page's four slots in the template.
 */
using System;
using System.Collections;
using VBReport;

namespace kyuyo
{
	/// <summary>賞与明細書の印刷を行うクラス</summary>
	internal class ShouyoMeisaiPrint : PrintBase
	{
		private const int PER_PAGE = 4;
		private ShouyoData shouyoData;
		private ShouyoMeisaiData[] meisaiData;
		private ArrayList printData;

		/// <summary>印刷するデータをセットする。</summary>
		public void SetShouyoData(ShouyoData sd)
		{
			shouyoData = sd;
		}

		/// <summary>印刷するデータを読み込む。</summary>
		public void LoadData()
		{
			// Each statement must get its empData here, because the filter in PrintShouyoMeisai
			// and SetData both read m.empData.
			meisaiData = ShouyoMeisaiData.LoadAll(shouyoData.sml_sno);
			foreach (ShouyoMeisaiData m in meisaiData)
			{
				m.LoadEmpData();
			}
		}

		/// <summary>賞与明細を印刷する。</summary>
		public override void Print()
		{
			PrintShouyoMeisai(false);
		}

		/// <summary>賞与明細をプレビューする。</summary>
		public override void Preview()
		{
			PrintShouyoMeisai(true);
		}

		/// <summary>単票の賞与明細を印刷する</summary>
		public void PrintShouyoMeisai(bool isPreview)
		{
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();

			App.LogDebug("印刷する人=============================================================");
			foreach (EmployeeData emp in empList)
			{
				App.LogDebug("    " + emp.FullName);
			}

			// 対象となる賞与明細データを作成
			printData = new ArrayList();
			// Matching is by employee sno. The order of printData follows meisaiData, not the
			// order of empList.
			for (int i = 0; i < meisaiData.Length; i++)
			{
				ShouyoMeisaiData m = meisaiData[i];
				foreach (EmployeeData emp in empList)
				{
					if (emp.sno == m.empData.sno)
					{
						printData.Add(m);
						break;
					}
				}
			}

			// The page count rounds up. For example, 9 statements give (9-1)/4+1 = 3 pages, and an
			// empty list still gives one blank page.
			int totalPage = (printData.Count - 1) / PER_PAGE + 1;
			for (int i = 0; i < totalPage; i++)
			{
				xlsReportCtrl1.Page.Begin("賞与明細", "1");
				SetData(i);
				xlsReportCtrl1.Page.End();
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

		/// <summary>書式ファイルのtagに印刷するデータをセットする</summary>
		private void SetData(int page)
		{
			// n is the slot on the page, 0 to 3, and becomes the digit after each tag name. The
			// loop starts at index page*4, stops at the end of printData, and stops after four
			// slots.
			int n = 0;
			for (int i = page * PER_PAGE; i < meisaiData.Length; i++)
			{
				if (i >= printData.Count)
				{
					break;
				}

				ShouyoMeisaiData m = (ShouyoMeisaiData)printData[i];

				// The header date combines the era name and year from App.ProcessYear with the
				// month and day of the bonus payment date.
				xlsReportCtrl1.Cell("**PayDate" + (n + 1)).Value = Util.WarekiGengou((int)App.ProcessYear) + Util.WarekiYear((int)App.ProcessYear) + "年（" + shouyoData.Sikyuubi.Month + "月" + shouyoData.Sikyuubi.Day + "日" + "　支給）";
				xlsReportCtrl1.Cell("**CompName" + (n + 1)).Value = App.Company.cmp_name;
				xlsReportCtrl1.Cell("**SecName" + (n + 1)).Value = m.empData.GetDepartmentName();
				xlsReportCtrl1.Cell("**EmpName" + (n + 1)).Value = m.empData.FullName;
				for (int j = 0; j < 18; j++)
				{
					// Tags combine the slot and a two-digit item number. For example, slot 2 and
					// item 5 give "**PayT205". Item titles come from the bonus record, and amounts
					// come from the statement.
					xlsReportCtrl1.Cell("**PayT" + (n + 1) + (j + 1).ToString("00")).Value = shouyoData.sml_sikyuuname[j];
					xlsReportCtrl1.Cell("**PayV" + (n + 1) + (j + 1).ToString("00")).Value =
					Util.ZeroToBlank(Util.FormatMoney(m.sms_sikyuu[j]));
				}
				for (int j = 0; j < 9; j++)
				{
					xlsReportCtrl1.Cell("**DedT" + (n + 1) + (j + 1).ToString("00")).Value = shouyoData.sml_koujyoname[j];
					xlsReportCtrl1.Cell("**DedV" + (n + 1) + (j + 1).ToString("00")).Value = Util.ZeroToBlank(Util.FormatMoney(m.sms_koujyo[j]));
				}
				for (int j = 0; j < 9; j++)
				{
					xlsReportCtrl1.Cell("**SumV" + (n + 1) + (j + 1).ToString("00")).Value = Util.ZeroToBlank(Util.FormatMoney(m.sms_syuukei[j]));
				}
				n++;
				if (n >= PER_PAGE)
				{
					break;
				}
			}
		}
	}
}
