/*
 * Builds the data for the health-insurance base calculation report and prints it for employees who
 * have health insurance. KisoSanteiPrint keeps only those employees in SetEmployeeList, so that
 * call must come before LoadData and Print. LoadData attaches the April, May and June pay records
 * to each of them. DoPrint then lays out 12 employees per page. For each one, SetData builds a
 * KisoSantei, which totals and averages the three months and prepares the month and day labels and
 * the remarks written into the template cells.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace kyuyo
{
	/// <summary>健康保険の基礎算定を出す際に、賃金の情報から月・日を取得する</summary>
	class KisoSantei
	{
		/// <summary>
		/// The employee must already have its modify data and April to June pay records loaded,
		/// because both the constructor and CalcSoukeiHeikin read them.
		/// </summary>
		private EmployeeData emp;
		/// <summary>
		/// Soukei is the total of counted April to June pay, and Heikin is that total divided by
		/// the number of counted months, using integer division.
		/// </summary>
		public long Soukei;
		public long Heikin;
		/// <summary>
		/// Bikou starts as null. Each += appends an entry date and/or a leaving date in the
		/// processing year, each followed by two spaces.
		/// </summary>
		public string Bikou;
		public string Month4;
		public string Month5;
		public string Month6;
		public string Day4;
		public string Day5;
		public string Day6;

		public KisoSantei(EmployeeData d)
		{
			emp = d;
			CalcSoukeiHeikin();
			// The entry date is noted only when the employee joined in the processing year, and
			// the leaving date only when IsQuit() is true and they left in that year.
			if (d.enterdate.Year == App.ProcessYear)
				Bikou += d.enterdate.Month + "/" + d.enterdate.Day + "入社  ";
			if (d.IsQuit() && d.quitdate.Year == App.ProcessYear)
				Bikou += d.quitdate.Month + "/" + d.quitdate.Day + "退社  ";

			if (d.GetKyuyoMeisai(4) != null)
			{
				Month4 = "4月";
				// Code 0 (monthly pay in the Enums mapping) uses the calendar length of the month,
				// so April gives "30日", May "31日" and June "30日". Other pay types use the
				// attendance days from that month's pay record.
				if (d.kihonkyukubun == 0)
				{
					Day4 = DateTime.DaysInMonth((int)App.ProcessYear, 4) + "日";
				}
				else
				{
					Day4 = d.GetKyuyoMeisai(4).GetShukkinNissuuString() + "日";
				}
			}
			if (d.GetKyuyoMeisai(5) != null)
			{
				Month5 = "5月";
				if (d.kihonkyukubun == 0)
				{
					Day5 = DateTime.DaysInMonth((int)App.ProcessYear, 5) + "日";
				}
				else
				{
					Day5 = d.GetKyuyoMeisai(5).GetShukkinNissuuString() + "日";
				}
			}
			if (d.GetKyuyoMeisai(6) != null)
			{
				Month6 = "6月";
				if (d.kihonkyukubun == 0)
				{
					Day6 = DateTime.DaysInMonth((int)App.ProcessYear, 6) + "日";
				}
				else
				{
					Day6 = d.GetKyuyoMeisai(6).GetShukkinNissuuString() + "日";
				}
			}
		}

		/// <summary>
		/// Months with a zero sum are skipped, and so are months for which IsShukkin17Miman is
		/// true. For example, with April 300000, May 310000 and June 0, Soukei is 610000 and Heikin
		/// is 305000. If May is also flagged, Soukei is 300000 and Heikin is 300000.
		/// </summary>
		private void CalcSoukeiHeikin()
		{
			Soukei = 0;
			Heikin = 0;
			int cnt = 0;
			for (int i = 4; i <= 6; ++i)
			{
				if (emp.modifyData.KazeiHikazeiSum(i) != 0)
				{
					if (emp.modifyData.IsShukkin17Miman(i))
					{
						continue;
					}
					Soukei += emp.modifyData.KazeiHikazeiSum(i);
					cnt++;
				}
			}
			// When no month counts, both values stay 0, which avoids dividing by zero.
			if (cnt == 0)
			{
				Soukei = 0;
				Heikin = 0;
			}
			else
			{
				Heikin = Soukei / cnt;
			}
		}
	}


	/// <summary>健康保険の基礎算定情報を印刷する。</summary>
	internal class KisoSanteiPrint : PrintBase
	{
		/// <summary>
		/// The template's cell names are numbered 1 to 12 per page, so this constant must match the
		/// template.
		/// </summary>
		private const int PER_PAGE = 12;	// 1ページあたりの記載数である。
		private ArrayList printEmployees;

		/// <summary>印刷する。</summary>
		public override void Print()
		{
			DoPrint(false);
		}

		/// <summary>プレビューする。</summary>
		public override void Preview()
		{
			DoPrint(true);
		}

		/// <summary>印刷する値を読み込む。</summary>
		public void LoadData()
		{
			// Each month's pay records are fetched once and then attached to every printed
			// employee, instead of being queried per employee.
			KyuyoMeisaiData[] k = KyuyoMeisaiData.FindByMonth(4, 0);
			KyuyoMeisaiData[] k2 = KyuyoMeisaiData.FindByMonth(5, 0);
			KyuyoMeisaiData[] k3 = KyuyoMeisaiData.FindByMonth(6, 0);
			foreach (EmployeeData d in printEmployees)
			{
				// Each employee's modify data is reloaded and the attached pay records are cleared
				// before attaching, so repeated LoadData calls do not pile up records.
				d.LoadModifyData();
				d.ClearKyuyoMeisaiData();
				d.AttachKyuyoMeisaiData(k);
				d.AttachKyuyoMeisaiData(k2);
				d.AttachKyuyoMeisaiData(k3);
			}
		}

		/// <summary>
		/// The filtered list, not empList, drives LoadData, DoPrint and SetData. Employees whose
		/// kenkouhoken is false never appear on the report.
		/// </summary>
		public override void SetEmployeeList(EmployeeData[] _empList)
		{
			base.SetEmployeeList(_empList);

			// printEmployees with 健康保険 is true
			printEmployees = new ArrayList();
			foreach (var employee in empList)
			{
				if (employee.kenkouhoken)
				{
					printEmployees.Add(employee);
				}
			}
		}

		/// <summary>基礎算定を印刷する。</summary>
		private void DoPrint(bool isPreview)
		{
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();
			App.LogDebug("印刷する人=============================================================");
			foreach (EmployeeData p in printEmployees)
			{
				App.LogDebug("    " + p.FullName);
			}

			// The page count rounds up, so 25 employees give 24/12+1 = 3 pages. With no employees,
			// (-1)/12 truncates to 0, which still gives one page.
			int TotalPage = (printEmployees.Count - 1) / PER_PAGE + 1;

			for (int n = 0; n < TotalPage; n++)
			{
				xlsReportCtrl1.Page.Begin("基礎算定", "1");
				SetData(n);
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

		private void SetData(int page)
		{
			for (int i = 1; i <= PER_PAGE; i++)
			{
				// Slot i on page p maps to list index p*12+i-1. For example, page 1, slot 1 is
				// index 12. Slots after the last employee are left blank.
				int n = page * PER_PAGE + i - 1;
				if (n >= printEmployees.Count)
				{
					break;
				}
				EmployeeData d = (EmployeeData)printEmployees[n];
				KisoSantei k = new KisoSantei(d);

				xlsReportCtrl1.Cell("**Name" + i.ToString()).Value = d.FullName;
				// A month row is filled whenever that month's sum is nonzero, even if
				// CalcSoukeiHeikin left the month out of Soukei for short attendance. Genbutsu is
				// written as 0, so Goukei equals Tsuuka.
				if (d.modifyData.KazeiHikazeiSum(4) != 0)
				{
					xlsReportCtrl1.Cell("**Month" + i.ToString() + "_1").Value = k.Month4;
					xlsReportCtrl1.Cell("**Day" + i.ToString() + "_1").Value = k.Day4;
					xlsReportCtrl1.Cell("**Tsuuka" + i.ToString() + "_1").Value = d.modifyData.KazeiHikazeiSum(4);
					xlsReportCtrl1.Cell("**Genbutsu" + i.ToString() + "_1").Value = 0;
					xlsReportCtrl1.Cell("**Goukei" + i.ToString() + "_1").Value = d.modifyData.KazeiHikazeiSum(4);
				}
				if (d.modifyData.KazeiHikazeiSum(5) != 0)
				{
					xlsReportCtrl1.Cell("**Month" + i.ToString() + "_2").Value = k.Month5;
					xlsReportCtrl1.Cell("**Day" + i.ToString() + "_2").Value = k.Day5;
					xlsReportCtrl1.Cell("**Tsuuka" + i.ToString() + "_2").Value = d.modifyData.KazeiHikazeiSum(5);
					xlsReportCtrl1.Cell("**Genbutsu" + i.ToString() + "_2").Value = 0;
					xlsReportCtrl1.Cell("**Goukei" + i.ToString() + "_2").Value = d.modifyData.KazeiHikazeiSum(5);
				}

				if (d.modifyData.KazeiHikazeiSum(6) != 0)
				{
					xlsReportCtrl1.Cell("**Month" + i.ToString() + "_3").Value = k.Month6;
					xlsReportCtrl1.Cell("**Day" + i.ToString() + "_3").Value = k.Day6;
					xlsReportCtrl1.Cell("**Tsuuka" + i.ToString() + "_3").Value = d.modifyData.KazeiHikazeiSum(6);
					xlsReportCtrl1.Cell("**Genbutsu" + i.ToString() + "_3").Value = 0;
					xlsReportCtrl1.Cell("**Goukei" + i.ToString() + "_3").Value = d.modifyData.KazeiHikazeiSum(6);
				}
				xlsReportCtrl1.Cell("**Soukei" + i.ToString()).Value = k.Soukei;
				xlsReportCtrl1.Cell("**Heikin" + i.ToString()).Value = k.Heikin;
				xlsReportCtrl1.Cell("**Bikou" + i.ToString()).Value = k.Bikou;
			}
		}
	}
}
