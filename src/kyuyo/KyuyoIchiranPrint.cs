/*
 * Prints or previews one month's pay list from the month's stored slips, ten rows to a page.
 * LoadData must run before Print or Preview. In code order it keeps the slips as found and adds a
 * total row. In department order it sorts the slips by department name and code and groups them by
 * department sno. DoPrint sends each group to SetData: the whole list once in code order, or one
 * call per department that has slips, each ending in its own total row. SetData writes each page's
 * headings and SetPageData fills its rows. printMeisaiData holds the group being printed and is
 * replaced for each department.
 */
namespace kyuyo {
	using System;
	using System.Collections;

	/// <summary>
	/// 給与一覧表印刷
	/// </summary>
	class KyuyoIchiranPrint : PrintBase {

		/// <summary>
		/// １ページの最大行数
		/// </summary>
		const int PER_PAGE = 10;

		/// <summary>
		/// Set before LoadData. Code keeps the order from FindByMonth. Department prints each
		/// department separately with its own total.
		/// </summary>
		public enum PrintOrder {
			Code,
			Department,
		}

		private KyuyoData KyuyoData;
		/// <summary>
		/// Rows of the group being printed; the last slot always holds the total row from GetTotal.
		/// </summary>
		private KyuyoMeisaiData[] printMeisaiData;

		private int month;

		/// <summary>
		/// Maps a department sno to an ArrayList of slips. It is filled only in Department order,
		/// and every company department gets a list, even an empty one.
		/// </summary>
		private Hashtable depMap;

		public PrintOrder printOrder = PrintOrder.Code;

		public KyuyoIchiranPrint(int month) {
			this.month = month;
		}

		public void LoadData() {
			KyuyoMeisaiData[] meisai = KyuyoMeisaiData.FindByMonth(month, 0);
			if (printOrder == PrintOrder.Department) {
				// Sorting before grouping keeps each department's list in employee code order,
				// because slips are appended in sorted order.
				Array.Sort(meisai, new MeisaiDataComparator());

				depMap = new Hashtable();
				foreach(DepartmentData dep in App.Company.departments) {
					// ContainsKey keeps a single list per sno even if a department sno appears
					// twice.
					if (!depMap.ContainsKey(dep.dep_sno)) {
						depMap[dep.dep_sno] = new ArrayList();
					}
				}

				ArrayList list;
				foreach(KyuyoMeisaiData data in meisai) {
					list = depMap[data.DepSno] as ArrayList;
					list.Add(data);
				}
			}
			else {
				// One extra slot is kept for the total row. With no slips the array holds only the
				// total, so one page still prints.
				printMeisaiData = new KyuyoMeisaiData[meisai.Length + 1];
				Array.Copy(meisai, printMeisaiData, meisai.Length);
				SetTotal(meisai);
			}

			// The item names used in the headings come from this month's KyuyoData.
			this.KyuyoData = App.GetKyuyoData(month);
			App.Assert(KyuyoData != null, "月の値が不正です。");
		}

		private void SetTotal(KyuyoMeisaiData[] allMeisaiData) {
			printMeisaiData[printMeisaiData.Length - 1] = GetTotal(allMeisaiData);
		}

		/// <summary>
		/// Sums each slip's pay, deduction and nine summary strings through Util.ParseLong into
		/// long totals. It then writes them back as strings on a new slip labelled （合計）, with a
		/// blank name and department.
		/// </summary>
		private KyuyoMeisaiData GetTotal(KyuyoMeisaiData[] allMeisaiData) {
			KyuyoMeisaiData d = new KyuyoMeisaiData();
			d.EmployeeCode = "（合計）";
			d.EmployeeFullName = "";
			d.DepartmentName = "";

			long[] allSikyuu = new long[Consts.KYUYO_SIKYUU_COUNT];
			long[] allKoujyo = new long[Consts.KYUYO_KOUJYO_COUNT];
			long[] allSyuukei = new long[9];
			foreach (KyuyoMeisaiData data in allMeisaiData) {
				for (int i = 0; i < Consts.KYUYO_SIKYUU_COUNT; i++) {
					allSikyuu[i] += Util.ParseLong(data.kms_sikyuu[i]);
				}
				for (int i = 0; i < Consts.KYUYO_KOUJYO_COUNT; i++) {
					allKoujyo[i] += Util.ParseLong(data.kms_koujyo[i]);
				}
				for (int i = 0; i < 9; i++) {
					allSyuukei[i] += Util.ParseLong(data.kms_syuukei[i]);
				}
			}

			for (int i = 0; i < Consts.KYUYO_SIKYUU_COUNT; i++) {
				d.kms_sikyuu[i] = allSikyuu[i].ToString();
			}
			for (int i = 0; i < Consts.KYUYO_KOUJYO_COUNT; i++) {
				d.kms_koujyo[i] = allKoujyo[i].ToString();
			}
			for (int i = 0; i < 9; i++) {
				d.kms_syuukei[i] = allSyuukei[i].ToString();
			}

			return d;
		}

		public override void Print() {
			DoPrint(false);
		}

		public override void Preview() {
			DoPrint(true);
		}

		private void DoPrint(bool isPreview) {
			// The template is opened once, before any page begins, so every department's pages go
			// into a single output.
			xlsReportCtrl1.FileName = App.FormatFilePath;
			xlsReportCtrl1.Start.File();

			if (printOrder == PrintOrder.Code) {
				SetData("");
			}
			else {
				// Departments print in the order of the company's list, and those without slips
				// are skipped.
				foreach(DepartmentData dep in App.Company.departments) {
					ArrayList list = depMap[dep.dep_sno] as ArrayList;
					if (list.Count > 0) {
						KyuyoMeisaiData[] data = list.ToArray(typeof(KyuyoMeisaiData)) as KyuyoMeisaiData[];
						printMeisaiData = new KyuyoMeisaiData[data.Length + 1];
						Array.Copy(data, printMeisaiData, data.Length);
						SetTotal(data);
						// Every slip in a group shares the department, so the first slip's name
						// heads all the group's pages.
						SetData(data[0].DepartmentName);
					}
				}
			}

			if (isPreview) {
				xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
			}
			else {
				xlsReportCtrl1.Out.DoPrint();
			}
		}

		private void SetData(string departmentName) {
			// The count includes the total row. For example, 25 slips give 26 rows, and
			// (26-1)/10+1 = 3 pages; the last page holds rows 20 to 25.
			int page = (printMeisaiData.Length - 1) / PER_PAGE + 1;
			for (int i = 0; i < page; i++) {
				xlsReportCtrl1.Page.Begin("給与一覧表", "1");

				string title;
				int y, m;
				// Except in Tougetsu timing, the title names the previous month. Month 1 becomes
				// December of the year before ProcessYear, and month 5 becomes April.
				if (App.systemData.kyuyo_timing == KyuyoTiming.Tougetsu) {
					y = (int)App.ProcessYear;
					m = month;
				}
				else {
					y = (month == 1) ? (int)App.ProcessYear - 1 : (int)App.ProcessYear;
					m = (month == 1) ? 12 : month - 1;
				}
				title = string.Format("{0}{1}年{2}月分給与一覧表", Util.WarekiGengou(y), Util.WarekiYear(y), m);
				xlsReportCtrl1.Cell("**Title").Value = title;

				xlsReportCtrl1.Cell("**CompanyName").Value = App.Company.cmp_name;
				xlsReportCtrl1.Cell("**Department").Value = departmentName;

				for (int j = 0; j < Consts.KYUYO_SIKYUU_COUNT; j++) {
					xlsReportCtrl1.Cell(string.Format("**SikyuuName{0}", j + 1)).Value = KyuyoData.kml_sikyuuname[j];
				}
				for (int j = 0; j < Consts.KYUYO_KOUJYO_COUNT; j++) {
					xlsReportCtrl1.Cell(string.Format("**KoujyoName{0}", j + 1)).Value = KyuyoData.kml_koujyoname[j];
				}
				for (int j = 0; j < Consts.KYUYO_TATEKAE_COUNT; j++) {
					xlsReportCtrl1.Cell(string.Format("**TatekaeName{0}", j + 1)).Value = KyuyoData.kml_tatekaename[j];
				}

				DateTime d = App.GetKyuyoData(month).kml_sikyuubi;
				xlsReportCtrl1.Cell("**Sikyuubi").Value = Util.WarekiGengouYear(d.Year) + string.Format("年{0}月{1}日", d.Month, d.Day);

				SetPageData(i);

				xlsReportCtrl1.Page.End();
			}
		}

		private void SetPageData(int page) {
			for (int i = 0; i < PER_PAGE; i++) {
				// j is the index into printMeisaiData; page 2, row 3 gives 23. The method returns
				// at the end of the data, so the remaining rows of the last page stay blank.
				int j = page * PER_PAGE + i;
				if (j >= printMeisaiData.Length) {
					return;
				}

				KyuyoMeisaiData meisai = printMeisaiData[j];
				xlsReportCtrl1.Cell("**Code" + i.ToString()).Value = meisai.EmployeeCode;
				xlsReportCtrl1.Cell("**Name" + i.ToString()).Value = meisai.EmployeeFullName;

				// kms_sikyuu holds the taxable items first, then the non-taxable ones, and cells
				// are numbered across both. With n taxable items, non-taxable item k goes to
				// Sikyuu{n+k+1}.
				for (int k = 0; k < Consts.KYUYO_KAZEI_COUNT; k++) {
					xlsReportCtrl1.Cell(string.Format("**Sikyuu{0}_{1}", k + 1, i)).Value = Util.ParseLong(meisai.kms_sikyuu[k]);
				}
				xlsReportCtrl1.Cell("**KazeiKei" + i.ToString()).Value = meisai.KazeiSum;
				for (int k = 0; k < Consts.KYUYO_HIKAZEI_COUNT; k++) {
					xlsReportCtrl1.Cell(string.Format("**Sikyuu{0}_{1}", Consts.KYUYO_KAZEI_COUNT + k + 1, i)).Value = Util.ParseLong(meisai.kms_sikyuu[k + Consts.KYUYO_KAZEI_COUNT]);
				}
				xlsReportCtrl1.Cell("**HikazeiKei" + i.ToString()).Value = meisai.HikazeiSum;
				xlsReportCtrl1.Cell("**SikyuuKei" + i.ToString()).Value = meisai.KazeiSum + meisai.HikazeiSum;
				xlsReportCtrl1.Cell("**ShahoKei" + i.ToString()).Value = meisai.ShahoKei;
				xlsReportCtrl1.Cell("**ShahoKoujyogo" + i.ToString()).Value = meisai.KoujyogoKyuyo;
				for (int k = 0; k < Consts.KYUYO_KOUJYO_COUNT; k++) {
					xlsReportCtrl1.Cell(string.Format("**Koujyo{0}_{1}", k + 1, i)).Value = Util.ParseLong(meisai.kms_koujyo[k]);
				}
				xlsReportCtrl1.Cell("**KoujyoKei" + i.ToString()).Value = meisai.KoujyoSum;
				for (int k = 0; k < Consts.KYUYO_TATEKAE_COUNT; k++) {
					xlsReportCtrl1.Cell(string.Format("**Tatekae{0}_{1}", k + 1, i)).Value = meisai.GetTatekae(k);
				}
				// The year-end cell is filled only in the company's year-end adjustment month.
				if (App.Company.IsDoNenmatsu(month)) xlsReportCtrl1.Cell("**Nenmatsu" + i.ToString()).Value = meisai.Nenmatsu;
				xlsReportCtrl1.Cell("**Sashihiki" + i.ToString()).Value = meisai.SashihikiSikyuugaku;
			}
		}
	}

	/// <summary>
	/// Orders slips by department name, then by employee code, both with string.Compare.
	/// </summary>
	class MeisaiDataComparator : IComparer {
		#region IComparer メンバ

		public int Compare(object x, object y) {
			KyuyoMeisaiData d1 = x as KyuyoMeisaiData;
			KyuyoMeisaiData d2 = y as KyuyoMeisaiData;

			if (string.Compare(d1.DepartmentName, d2.DepartmentName) == 0) {
				return string.Compare(d1.EmployeeCode, d2.EmployeeCode);
			}
			else {
				return string.Compare(d1.DepartmentName, d2.DepartmentName);
			}
		}

		#endregion
	}
}
