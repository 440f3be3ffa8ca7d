/*
 * Builds a wage-ledger workbook through the inherited xlsReportCtrl1 report control, one page per
 * employee in App.EmpList. LoadData must run first: it caches all monthly pay slips, all bonus
 * slips and the bonus-round records in fields that SetData scans for each employee. Preview and
 * SavePDF share the same page-building loop and differ in the final output call. SetData fills
 * twelve monthly columns and then three or four bonus columns, keeping yearly totals that are
 * written only when the fourth bonus column is free to serve as a totals column.
 */
namespace kyuyo {
	using System;

	/// <summary>
	/// 賃金台帳印刷
	/// </summary>
	class ChinginDaityouPrint : PrintBase {
		/// <summary>
		/// Monthly pay slips for every employee; SetData picks one per employee and month by
		/// matching kms_empsno and kms_month.
		/// </summary>
		private KyuyoMeisaiData[] allMeisaiData;
		private ShouyoMeisaiData[] allShouyoMeisaiData;
		/// <summary>
		/// SetData reads element 3 directly, so this array needs at least four entries.
		/// </summary>
		private ShouyoData[] shouyoData;

		public ChinginDaityouPrint() {
		}

		/// <summary>
		/// Call before Preview or SavePDF, because SetData reads all three arrays.
		/// </summary>
		public void LoadData() {
			allMeisaiData = KyuyoMeisaiData.FindAll();
			allShouyoMeisaiData = ShouyoMeisaiData.LoadAll();
			shouyoData = ShouyoData.LoadAllKaisuu();
		}

		public override void Print() {
		}

		public override void Preview() {
			xlsReportCtrl1.FileName = App.FormatFilePath2;
			xlsReportCtrl1.Start.File();

			// Each employee gets its own page, in App.EmpList order.
			for (int page = 0; page < App.EmpList.Length; ++page) {
				EmployeeData data = App.EmpList[page];
				SetData(page + 1, data);
			}
			xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
		}

		public void SavePDF(string path) {
			xlsReportCtrl1.FileName = App.FormatFilePath2;
			xlsReportCtrl1.Start.File();

			for (int page = 0; page < App.EmpList.Length; ++page) {
				EmployeeData data = App.EmpList[page];
				SetData(page + 1, data);
			}
			xlsReportCtrl1.Out.PDF(path);
		}

		private void SetData(int page, EmployeeData data) {
			float yuukyuuSum = 0;
			float zanYuukyuuSum = 0;
			// Index k of allSum feeds the totals cell DR(4+k). Slots 1-5 hold attendance minutes,
			// 7-20 and 22-25 hold payment items, 21 the taxable subtotal, 26 the payment total,
			// and 27-41 deductions and net pay. Slots 0 and 6 stay zero, because their rows DR4
			// and DR10 take the float sums instead.
			int[] allSum = new int[42];

			xlsReportCtrl1.Page.Begin("賃金台帳", "1");

			xlsReportCtrl1.Cell("**Title").Value = string.Format("{0}{1}年　賃　金　台　帳", App.ProcessYearGengou, App.ProcessYearWareki);

			xlsReportCtrl1.Cell("**Code").Value = data.code;
			xlsReportCtrl1.Cell("**DepartmentName").Value = data.GetDepartmentName();
			xlsReportCtrl1.Cell("**Name").Value = data.FullName;
			xlsReportCtrl1.Cell("**Sex").Value = (data.sex == 0) ? "男" : "女";
			// A year of 1900 or earlier counts as no hire date, and the cell is cleared.
			if (data.enterdate.Year > 1900) {
				xlsReportCtrl1.Cell("**EmployDate").Value = Util.WarekiGengouYear(data.enterdate.Year) + data.enterdate.ToString("年MM月dd日雇入");
			}
			else {
				xlsReportCtrl1.Cell("**EmployDate").Value = "";
			}
			if (data.kenkouhoken) {
				xlsReportCtrl1.Cell("**HyoujyunHoushuu").Value = string.Format("標準報酬 {0} 千円", data.hyoujyunhoushugetsugaku / 1000);
			}
			else {
				xlsReportCtrl1.Cell("**HyoujyunHoushuu").Value = string.Format("標準報酬");
			}

			for (int i = 0; i < App.KyuyoKazeiKoumokuList.Length; ++i) {
				xlsReportCtrl1.Cell("**SikyuuName" + (i + 1)).Value = App.KyuyoKazeiKoumokuList[i].name;
			}
			for (int i = 0; i < App.KyuyoHikazeiKoumokuList.Length; ++i) {
				// Non-taxable names continue the numbering after the taxable ones: with 3 taxable
				// and 2 non-taxable items, they fill SikyuuName1-3 and then SikyuuName4-5.
				int j = App.KyuyoKazeiKoumokuList.Length + i;
				xlsReportCtrl1.Cell("**SikyuuName" + (j + 1)).Value = App.KyuyoHikazeiKoumokuList[i].name;
			}

			for (int i = 0; i < App.KyuyoKoujyoKoumokuList.Length; ++i) {
				xlsReportCtrl1.Cell("**KoujyoName" + (i + 1)).Value = App.KyuyoKoujyoKoumokuList[i].name;
			}

			for (int month = 1; month <= 12; ++month) {
				KyuyoMeisaiData meisai = null;
				// Linear search. The first slip that matches this employee and month wins, and a
				// month with no slip leaves its column blank.
				foreach(KyuyoMeisaiData meisai2 in allMeisaiData) {
					if (meisai2.kms_empsno == data.sno && meisai2.kms_month == month) {
						meisai = meisai2;
						break;
					}
				}
				if (meisai != null) {
					// Months 1-12 map to columns 0-11. Bonus columns start at 12.
					int i = month - 1;
					// Attendance rows 1-6 take kms_kintai elements 0, 1, 4, 5, 6 and 7; elements 2
					// and 3 are not shown.
					xlsReportCtrl1.Cell(string.Format("**Kintai{0}_{1}", 1, i)).Value = meisai.kms_kintai[0];
					xlsReportCtrl1.Cell(string.Format("**Kintai{0}_{1}", 2, i)).Value = meisai.kms_kintai[1];
					xlsReportCtrl1.Cell(string.Format("**Kintai{0}_{1}", 3, i)).Value = meisai.kms_kintai[4];
					xlsReportCtrl1.Cell(string.Format("**Kintai{0}_{1}", 4, i)).Value = meisai.kms_kintai[5];
					xlsReportCtrl1.Cell(string.Format("**Kintai{0}_{1}", 5, i)).Value = meisai.kms_kintai[6];
					xlsReportCtrl1.Cell(string.Format("**Kintai{0}_{1}", 6, i)).Value = meisai.kms_kintai[7];
					xlsReportCtrl1.Cell(string.Format("**Kintai{0}_{1}", 7, i)).Value = meisai.kms_yuukyuunokori;

					yuukyuuSum += LooseParseFloat(meisai.kms_kintai[0]);
					// Time values like "7:30" are summed as minutes (450) and turned back into
					// h:mm when the totals are written.
					allSum[1] += LooseParseTime(meisai.kms_kintai[1]);
					allSum[2] += LooseParseTime(meisai.kms_kintai[4]);
					allSum[3] += LooseParseTime(meisai.kms_kintai[5]);
					allSum[4] += LooseParseTime(meisai.kms_kintai[6]);
					allSum[5] += LooseParseTime(meisai.kms_kintai[7]);
					zanYuukyuuSum += LooseParseFloat(meisai.kms_yuukyuunokori);

					for (int j = 0; j < 14; j++) {
						xlsReportCtrl1.Cell(string.Format("**Sikyuu{0}_{1}", j + 1, i)).Value = Util.FormatMoney(meisai.kms_sikyuu[j]);
						allSum[7 + j] += LooseParseInt(meisai.kms_sikyuu[j]);
					}
					for (int j = 14; j < 18; j++) {
						xlsReportCtrl1.Cell(string.Format("**Sikyuu{0}_{1}", j + 1, i)).Value = Util.FormatMoney(meisai.kms_sikyuu[j]);
						// The extra +1 skips allSum[21], which holds the taxable subtotal, so
						// payment items 15-18 land in slots 22-25.
						allSum[7 + j + 1] += LooseParseInt(meisai.kms_sikyuu[j]);
					}
					xlsReportCtrl1.Cell(string.Format("**KazeiKei{0}", i)).Value = Util.FormatMoney(meisai.KazeiSum);
					allSum[21] += (int)meisai.KazeiSum;
					xlsReportCtrl1.Cell(string.Format("**SikyuuKei{0}", i)).Value = Util.FormatMoney(meisai.KazeiHikazeiSum);
					allSum[26] += (int)meisai.KazeiHikazeiSum;

					for (int j = 0; j < 9; j++) {
						xlsReportCtrl1.Cell(string.Format("**Koujyo{0}_{1}", j + 1, i)).Value = Util.FormatMoney(meisai.kms_koujyo[j]);
					}
					// Deductions 1-3 go to slots 27-29 and deductions 4-9 to slots 32-37, which
					// leaves slots 30 and 31 for the social-insurance subtotal and the pay after
					// it.
					allSum[27] += LooseParseInt(meisai.kms_koujyo[0]);
					allSum[28] += LooseParseInt(meisai.kms_koujyo[1]);
					allSum[29] += LooseParseInt(meisai.kms_koujyo[2]);
					for (int j = 0; j < 6; j++) {
						allSum[32 + j] += LooseParseInt(meisai.kms_koujyo[3 + j]);
					}
					xlsReportCtrl1.Cell(string.Format("**ShahoKei{0}", i)).Value = Util.FormatMoney(meisai.ShahoKei);
					allSum[30] += (int)meisai.ShahoKei;
					xlsReportCtrl1.Cell(string.Format("**ShahoKoujyogo{0}", i)).Value = Util.FormatMoney(meisai.KoujyogoKyuyo);
					allSum[31] += (int)meisai.KoujyogoKyuyo;
					xlsReportCtrl1.Cell(string.Format("**KoujyoKei{0}", i)).Value = Util.FormatMoney(meisai.KoujyoSum);
					allSum[38] += (int)meisai.KoujyoSum;
					xlsReportCtrl1.Cell(string.Format("**Nenmatsu{0}", i)).Value = Util.FormatMoney(meisai.Nenmatsu);
					allSum[39] += (int)meisai.Nenmatsu;
					xlsReportCtrl1.Cell(string.Format("**Tatekae1_{0}", i)).Value = Util.FormatMoney(meisai.TatekaeSum);
					allSum[40] += (int)meisai.TatekaeSum;
					xlsReportCtrl1.Cell(string.Format("**Sashihiki{0}", i)).Value = Util.FormatMoney(meisai.SashihikiSikyuugaku);
					allSum[41] += (int)meisai.SashihikiSikyuugaku;

				}
			}

			// Three bonus columns are used unless the fourth bonus round is registered.
			int maxshouyo = 3;
			if (shouyoData[3].sml_registered) {
				maxshouyo = 4;	// 賞与４まで
			}
			for (int kaisuu = 1; kaisuu <= maxshouyo; ++kaisuu) {
				// Bonus rounds 1-4 fill columns 12-15, so round 4 takes the column that otherwise
				// holds the yearly totals.
				int i = 11 + kaisuu;

				ShouyoMeisaiData shouyoMeisai = null;
				foreach(ShouyoMeisaiData shouyoMeisai2 in allShouyoMeisaiData) {
					if (shouyoMeisai2.sms_kaisuu == kaisuu && shouyoMeisai2.sms_empsno == data.sno) {
						shouyoMeisai = shouyoMeisai2;
						break;
					}
				}
				// Bonus slips fill no attendance, year-end adjustment or reimbursement cells, and
				// their payment total comes from SikyuuSum, not from KazeiHikazeiSum.
				if (shouyoMeisai != null) {
					for (int j = 0; j < 14; j++) {
						xlsReportCtrl1.Cell(string.Format("**Sikyuu{0}_{1}", j + 1, i)).Value = Util.FormatMoney(shouyoMeisai.sms_sikyuu[j]);
						allSum[7 + j] += LooseParseInt(shouyoMeisai.sms_sikyuu[j]);
					}
					for (int j = 14; j < 18; j++) {
						xlsReportCtrl1.Cell(string.Format("**Sikyuu{0}_{1}", j + 1, i)).Value = Util.FormatMoney(shouyoMeisai.sms_sikyuu[j]);
						allSum[7 + j + 1] += LooseParseInt(shouyoMeisai.sms_sikyuu[j]);
					}
					xlsReportCtrl1.Cell(string.Format("**KazeiKei{0}", i)).Value = Util.FormatMoney(shouyoMeisai.KazeiSum);
					allSum[21] += (int)shouyoMeisai.KazeiSum;
					xlsReportCtrl1.Cell(string.Format("**SikyuuKei{0}", i)).Value = Util.FormatMoney(shouyoMeisai.SikyuuSum);
					allSum[26] += (int)shouyoMeisai.SikyuuSum;

					for (int j = 0; j < 9; j++) {
						xlsReportCtrl1.Cell(string.Format("**Koujyo{0}_{1}", j + 1, i)).Value = Util.FormatMoney(shouyoMeisai.sms_koujyo[j]);
					}
					allSum[27] += LooseParseInt(shouyoMeisai.sms_koujyo[0]);
					allSum[28] += LooseParseInt(shouyoMeisai.sms_koujyo[1]);
					allSum[29] += LooseParseInt(shouyoMeisai.sms_koujyo[2]);
					for (int j = 0; j < 6; j++) {
						allSum[32 + j] += LooseParseInt(shouyoMeisai.sms_koujyo[3 + j]);
					}
					xlsReportCtrl1.Cell(string.Format("**ShahoKei{0}", i)).Value = Util.FormatMoney(shouyoMeisai.ShahoKei);
					allSum[30] += (int)shouyoMeisai.ShahoKei;
					xlsReportCtrl1.Cell(string.Format("**ShahoKoujyogo{0}", i)).Value = Util.FormatMoney(shouyoMeisai.KoujyogoKyuyo);
					allSum[31] += (int)shouyoMeisai.KoujyogoKyuyo;
					xlsReportCtrl1.Cell(string.Format("**KoujyoKei{0}", i)).Value = Util.FormatMoney(shouyoMeisai.KoujyoSum);
					allSum[38] += (int)shouyoMeisai.KoujyoSum;
					xlsReportCtrl1.Cell(string.Format("**Sashihiki{0}", i)).Value = Util.FormatMoney(shouyoMeisai.Sashihiki);
					allSum[41] += (int)shouyoMeisai.Sashihiki;
				}
			}

			// Totals are written only in the three-bonus layout. In the four-bonus layout, column
			// 15 carries bonus 4 and the yearly totals are not printed.
			if (maxshouyo == 3) {
				xlsReportCtrl1.Cell("**Shouyo4Name").Value = "合計";
				xlsReportCtrl1.Cell(string.Format("DR{0}", 4)).Value = yuukyuuSum.ToString("f2");
				xlsReportCtrl1.Cell(string.Format("DR{0}", 5)).Value = FormatTime(allSum[1]);
				xlsReportCtrl1.Cell(string.Format("DR{0}", 6)).Value = FormatTime(allSum[2]);
				xlsReportCtrl1.Cell(string.Format("DR{0}", 7)).Value = FormatTime(allSum[3]);
				xlsReportCtrl1.Cell(string.Format("DR{0}", 8)).Value = FormatTime(allSum[4]);
				xlsReportCtrl1.Cell(string.Format("DR{0}", 9)).Value = FormatTime(allSum[5]);
				xlsReportCtrl1.Cell(string.Format("DR{0}", 10)).Value = zanYuukyuuSum.ToString("f2");
				// Starts at 7 because rows DR4-DR10 were written above. For example, allSum[41]
				// (net pay) goes to DR45.
				for (int i = 7; i < allSum.Length; ++i) {
					xlsReportCtrl1.Cell(string.Format("DR{0}", 4 + i)).Value = Util.FormatMoney(allSum[i]);
				}
			}
			else {
				xlsReportCtrl1.Cell("**Shouyo4Name").Value = "賞与４";
			}

			xlsReportCtrl1.Page.End();
		}

		/// <summary>
		/// Returns 0 for null, empty or non-numeric text, because TryParse sets its out value to 0
		/// on failure.
		/// </summary>
		private int LooseParseInt(string s) {
			int n = 0;
			int.TryParse(s, out n);
			return n;
		}

		/// <summary>
		/// Accepts only "h:m" with exactly one colon: "7:30" gives 450 and "1:2:3" gives 0. A part
		/// that is not numeric counts as 0.
		/// </summary>
		private int LooseParseTime(string s) {
			if (string.IsNullOrEmpty(s)) {
				return 0;
			}
			string[] a = s.Split(':');
			if (a.Length == 2) {
				int h, m;
				int.TryParse(a[0], out h);
				int.TryParse(a[1], out m);
				return h * 60 + m;
			}
			else {
				return 0;
			}
		}

		/// <summary>
		/// Parses with the current culture and returns 0 on failure.
		/// </summary>
		private float LooseParseFloat(string s) {
			float n = 0;
			float.TryParse(s, out n);
			return n;
		}

		/// <summary>
		/// Converts minutes back to h:mm, padding the minutes to two digits: 65 gives "1:05".
		/// </summary>
		private string FormatTime(int minutes) {
			return string.Format("{0}:{1:00}", minutes / 60, minutes % 60);
		}
	}
}
