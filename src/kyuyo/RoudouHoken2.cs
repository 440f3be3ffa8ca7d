/*
 * Summarises insurable wages for one fiscal year and prints them through an Excel-template report.
 * April to December pay and bonuses come from the previous year's pay file, and January to March
 * from the current one. Shuukei must run before Print, Dump or any getter: it fills twenty
 * RouhoResultRow buckets through ShuukeiSub, ShuukeiMonth or ShuukeiShouyo, and ShuukeiRow, then
 * adds them all into sum. The getters derive monthly head-count averages and thousand-yen amounts
 * from sum, and Print copies buckets and totals onto named template cells and opens a preview.
 */
using Microsoft.VisualBasic;
using System;
using System.Deployment.Application;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VBReport.XlsReportCtrl;

namespace kyuyo
{
    // 労働保険集計表

    class RouhoResultRow
    {
        /// <summary>
        /// Payment date of the bonus this row holds; set only on bonus rows, and Print uses its
        /// month for the row label.
        /// </summary>
        public DateTime shouyoShiharaibi;
        /// <summary>
        /// Marks a bonus row that received data; GetShouyoRowIndex skips rows where this is false.
        /// </summary>
        public bool bShouyoUsed;
        /// <summary>
        /// Head counts by slot: 1 to 3 are the exclusive accident-insurance categories and 4 their
        /// total; 5 and 6 are the exclusive employment-insurance categories and 7 their total; 8 is
        /// the subset of 5 or 6 passing IsKoyou8. Slot 0 is never written.
        /// </summary>
        public int[] Nin = new int[9];
        /// <summary>
        /// Amounts in the same slots as Nin, each adding the row's KazeiHikazeiSum for every
        /// counted employee.
        /// </summary>
        public long[] Gaku = new long[9];
    }
    
    /// <summary>
    /// Shuukei must run first, and only once per instance: all values are added with += into rows
    /// built by the constructor and never cleared.
    /// </summary>
    public class RoudouHoken2
    {
        /// <summary>
        /// Created in code and not placed on any form; Print drives it through the template named
        /// by App.FormatFilePath.
        /// </summary>
        XlsReportCtrl xlsReportCtrl1;
        /// <summary>
        /// Current-file employees, loaded by Shuukei after the previous-file pass.
        /// </summary>
        EmployeeData[] employees;
        /// <summary>
        /// Previous-file employees; stays null when the previous file is missing or fails to open.
        /// </summary>
        EmployeeData[] prevEmployees;
        ShouyoData[] shouyoData;
        ShouyoData[] prevShouyoData;
        /// <summary>
        /// Layout: index month-1 for months 1 to 12; 12 to 15 for previous-file bonuses 1 to 4; 16
        /// to 19 for current-file bonuses 1 to 4.
        /// </summary>
        RouhoResultRow[] resultRows = new RouhoResultRow[20];
        /// <summary>
        /// Sum of all twenty rows, filled at the end of Shuukei and read by every getter.
        /// </summary>
        RouhoResultRow sum = new RouhoResultRow();

        public RoudouHoken2()
        {
            // The control gets a fixed design-mode size and position even though it is only used
            // for template output.
            this.xlsReportCtrl1 = new XlsReportCtrl();
            this.xlsReportCtrl1.BackColor = System.Drawing.SystemColors.Window;
            this.xlsReportCtrl1.CtrlMode = xlCtrlMode.xlDesign;
            this.xlsReportCtrl1.Location = new System.Drawing.Point(5, 523);
            this.xlsReportCtrl1.Name = "xlsReportCtrl1";
            this.xlsReportCtrl1.Size = new System.Drawing.Size(102, 32);

            // Every row is created up front so unused rows read as zeros in the totals and in
            // Dump.
            for (int i = 0; i < this.resultRows.Length; ++i)
            {
                this.resultRows[i] = new RouhoResultRow();
            }
        }

        public void Shuukei()
        {
            bool isPrev;
            DB prevDB = null;
            // A missing previous file is not an error: after the warning, only January to March
            // and current-year bonuses are summed.
            if (!File.Exists(App.GetPreviousFilePath()))
            {
                string previousKyuyofile = Path.GetFileName(App.GetPreviousFilePath());
                MessageBox.Show("前年度の給与ファイル\n" +
                                "（" + previousKyuyofile + "）\n" +
                                "が存在しないため、今年度のみ集計します。",
                                "労働保険集計", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isPrev = false;
            }
            else
            {
                try
                {
                    // If opening fails, the exception is logged and the run continues as if the
                    // file were missing.
                    prevDB = new DB(App.GetPreviousFilePath());
                    isPrev = true;
                }
                catch (Exception e)
                {
                    App.DumpException("前年度の給与ファイルを開けません。\n" + App.GetPreviousFilePath(), e);
                    prevDB = null;
                    isPrev = false;
                }
            }

            // The loaders take no database argument, so App.DB is pointed at the previous file for
            // the previous-year pass and must be restored afterwards.
            DB previousDb = App.DB;
            // Any exception in the previous-year pass, not just format errors, is turned into
            // RouhoZennenException after App.DB is restored.
            try {
            if (isPrev)
            {
                // Reached only when prevDB opened, so App.DB is never set to null here.
                App.DB = prevDB;
                this.prevEmployees = EmployeeData.LoadAll();
                foreach (EmployeeData emp in this.prevEmployees)
                    emp.LoadModifyDataPrevious();
                this.prevShouyoData = ShouyoData.LoadAllKaisuu();
                this.ShuukeiSub(true);
                // Restores the current database before the current-year loads below, which would
                // otherwise read the previous file.
                App.DB = previousDb;
            }
            }
            catch (Exception)
            {
                App.DB = previousDb;
                throw new RouhoZennenException("前年度の給与ファイルが古い形式です。\nお手数ですが、一度給与マイスターを終了し、前年度の給与ファイルを開いてください。\n" +
                                      "そうしますと前年度の給与ファイルが最新の形式に更新されますので、その後労働保険集計を再度実行してください。");
            }

            // Loaded from the restored App.DB, so these are the current file's employees.
            this.employees = EmployeeData.LoadAll();
            foreach (EmployeeData emp in this.employees)
                emp.LoadModifyData();
            this.shouyoData = ShouyoData.LoadAllKaisuu();
            this.ShuukeiSub(false);

            // Adds every slot of every row, including unused bonus rows (all zero) and the per-row
            // totals in slots 4 and 7. So sum.Gaku[4] equals the grand total of slots 1 to 3.
            for (int i = 0; i < this.resultRows.Length; ++i)
            {
                RouhoResultRow rrow = this.resultRows[i];
                for (int j = 0; j < this.sum.Gaku.Length; ++j)
                {
                    this.sum.Nin[j] += rrow.Nin[j];
                    this.sum.Gaku[j] += rrow.Gaku[j];
                }
            }
        }

        /// <summary>
        /// Returns the resultRows index of the j-th used bonus row, counting from 0 and scanning
        /// from index 12, or -1. Example: rows 13 and 17 used gives j=0 → 13, j=1 → 17, j=2 → -1.
        /// </summary>
        private int GetShouyoRowIndex(int j)
        {
            int cnt = 0;
            for (int i = 12; i < this.resultRows.Length; ++i)
            {
                if (this.resultRows[i].bShouyoUsed)
                {
                    if (cnt == j)
                        return i;
                    ++cnt;
                }
            }
            return -1;
        }
        private void ShuukeiSub(bool isPrev)
        {
            // The previous pass covers months 4 to 12 and the current pass months 1 to 3, so each
            // month of the fiscal year is filled exactly once.
            EmployeeData[] tmpEmployees = isPrev ? this.prevEmployees : this.employees;
            int start;
            int end;
            if (isPrev)
            {
                start = 4;
                end = 12;
            }
            else
            {
                start = 1;
                end = 3;
            }
            for (int i = start; i <= end; ++i)
            {
                // Month m goes to resultRows[m-1]; for example April of the previous file lands in
                // row 3.
                ShuukeiMonth(i, isPrev, tmpEmployees, this.resultRows[i - 1]);
            }

            //
            // 賞与
            //
            ShouyoData[] tmpShouyoData = isPrev ? this.prevShouyoData : this.shouyoData;
            // Assumes at least four bonus entries, one per payment number 1 to 4, and reads
            // indexes 0 to 3 without a length check.
            for (int i = 0; i < 4; ++i)
            {
                if (tmpShouyoData[i].sml_registered)
                {
                    // A registered bonus counts only if its pay date lies in the fiscal year.
                    // Previous-file bonuses need year ProcessYear-1 and a month in 4 to 12.
                    // Current-file bonuses need year ProcessYear and a month in 1 to 3. For
                    // example, with ProcessYear 2024 a previous-file bonus paid in 2023-12 is
                    // included, and one paid in 2023-03 is not.
                    bool bInclude =
                        (isPrev
                         && (tmpShouyoData[i].Sikyuubi.Year ==
                             (App.ProcessYear - 1))
                         && Util.InRange(4,
                                          tmpShouyoData[i].Sikyuubi.Month, 12))
                        ||
                        (!isPrev
                         && tmpShouyoData[i].Sikyuubi.Year ==
                            App.ProcessYear
                         && Util.InRange(1,
                                          tmpShouyoData[i].Sikyuubi.Month, 3));
                    if (bInclude)
                    {
                        int kaisu = i + 1;
                        // Previous-file bonus number 2 (i=1) goes to row 13; current-file bonus
                        // number 2 goes to row 17.
                        int idx = isPrev ? 12 + i : 16 + i;
                        ShuukeiShouyo(kaisu, isPrev, tmpShouyoData[i],
                                            tmpEmployees, this.resultRows[idx]);
                        this.resultRows[idx].bShouyoUsed = true;
                        this.resultRows[idx].shouyoShiharaibi =
                            tmpShouyoData[i].Sikyuubi;
                    }
                }
            }

            return;
        }


        /// <summary>
        /// Runs every employee's data row for one month through ShuukeiRow, then recomputes the two
        /// subtotal slots from the finished category slots.
        /// </summary>
        private static void ShuukeiMonth(int month, bool isPrev,
                                            EmployeeData[] empList, RouhoResultRow resultRow)
        {
            foreach (EmployeeData emp in empList)
            {
                ModifyDataRow row = emp.GetModifyDataRow(month, isPrev);
                ShuukeiRow(row, emp, resultRow);
            }
            // Subtotals are computed after the loop, so they always match the final category sums.
            resultRow.Gaku[4] = resultRow.Gaku[1] + resultRow.Gaku[2] + resultRow.Gaku[3];
            resultRow.Gaku[7] = resultRow.Gaku[5] + resultRow.Gaku[6];
            resultRow.Nin[4] = resultRow.Nin[1] + resultRow.Nin[2] + resultRow.Nin[3];
            resultRow.Nin[7] = resultRow.Nin[5] + resultRow.Nin[6];
        }
        /// <summary>
        /// Same as ShuukeiMonth but reads each employee's row for bonus payment kaisuu; sd is not
        /// read here.
        /// </summary>
        private static void ShuukeiShouyo(int kaisuu, bool isPrev, ShouyoData sd,
                                            EmployeeData[] empList, RouhoResultRow resultRow)
        {
            foreach (EmployeeData emp in empList)
            {
                ModifyDataRow row = emp.GetShouyoModifyDataRow(kaisuu, isPrev);
                ShuukeiRow(row, emp, resultRow);
            }
            resultRow.Gaku[4] = resultRow.Gaku[1] + resultRow.Gaku[2] + resultRow.Gaku[3];
            resultRow.Gaku[7] = resultRow.Gaku[5] + resultRow.Gaku[6];
            resultRow.Nin[4] = resultRow.Nin[1] + resultRow.Nin[2] + resultRow.Nin[3];
            resultRow.Nin[7] = resultRow.Nin[5] + resultRow.Nin[6];
        }

        /// <summary>
        /// One employee-period row adds to at most one of slots 1 to 3 and at most one of slots 5
        /// and 6; slot 8 is added only together with slot 5 or 6. Since each paid month counts the
        /// person again, Nin holds person-months, which the getters divide by 12.
        /// </summary>
        private static void ShuukeiRow(ModifyDataRow row, EmployeeData emp, RouhoResultRow resultRow)
        {
            // Rows with no taxable or non-taxable pay are skipped entirely, so unpaid months add
            // neither heads nor amounts.
            if (row.mod_kazeisum == 0 && row.mod_hikazeisum == 0)
                return;

            // The checks are ordered and exclusive: a row matching both the first and second test
            // is counted only as the first.
            if (row.IsRousaiJyouyouRoudousha())
            {
                resultRow.Nin[1]++;
                resultRow.Gaku[1] += row.KazeiHikazeiSum();
            }
            else if (row.IsRousaiYakuinRoudoushaAtsukai())
            {
                resultRow.Nin[2]++;
                resultRow.Gaku[2] += row.KazeiHikazeiSum();
            }
            else if (row.IsRousaiRinjiRoudousha())
            {
                resultRow.Nin[3]++;
                resultRow.Gaku[3] += row.KazeiHikazeiSum();
            }

            // 雇保
            if (row.IsKoyou5()) {
                resultRow.Nin[5]++;
                resultRow.Gaku[5] += row.KazeiHikazeiSum();
                // The age test uses birthdate and ProcessYear-1 for rows from both files.
                if (row.IsKoyou8(emp.birthdate, (int)(App.ProcessYear - 1))) {
                    resultRow.Nin[8]++;
                    resultRow.Gaku[8] += row.KazeiHikazeiSum();
                }
            }
            else if (row.IsKoyou6())
            {
                resultRow.Nin[6]++;
                resultRow.Gaku[6] += row.KazeiHikazeiSum();
                if (row.IsKoyou8(emp.birthdate, (int)(App.ProcessYear - 1)))
                {
                    resultRow.Nin[8]++;
                    resultRow.Gaku[8] += row.KazeiHikazeiSum();
                }
            }
        }

        public void Print()
        {
            // Start.File, Page.Begin, the cell writes and Page.End must run in this order on the
            // control before Out.PreView.
            this.xlsReportCtrl1.FileName = App.FormatFilePath;
            this.xlsReportCtrl1.Start.File();
            this.xlsReportCtrl1.Page.Begin("労保集計表", "1");

            //初期化
            this.xlsReportCtrl1.Cell("**Nendo").Value = Util.WarekiGengouYear((int)App.ProcessYear - 1) + "年度";
            for (int i = 0; i < 5; ++i)
                this.xlsReportCtrl1.Cell("**RouhoBangou" + (i+1)).Value = App.Company.GetRoudouHokenBangouPart(i);
            this.xlsReportCtrl1.Cell("**CompanyName").Value = App.Company.cmp_name;
            this.xlsReportCtrl1.Cell("**PostNo").Value = App.Company.cmp_postno;
            this.xlsReportCtrl1.Cell("**TelNo").Value = App.Company.cmp_telno;
            this.xlsReportCtrl1.Cell("**CompanyAddress").Value = App.Company.cmp_address;

            // Template rows 0 to 11 take months in fiscal order and rows 12 to 15 take bonuses.
            for (int i = 0; i < 16; ++i)
            {
                int row_no;
                int data_idx;
                if (i < 12)
                {
                    data_idx = i;
                    int month = i + 1;
                    int templ_row_no;
                    // Maps calendar month to template row: April→0 through December→8, then
                    // January→9, February→10, March→11.
                    if ((4 <= month) && (month <= 12))
                        templ_row_no = month - 4;
                    else
                        templ_row_no = month + 8;
                    row_no = templ_row_no;
                    // Only April and January carry a year prefix, marking where each calendar year
                    // starts on the sheet.
                    if (month == 4)
                        this.xlsReportCtrl1.Cell("**Month" + templ_row_no.ToString()).Value =
                            Util.WarekiGengouYear((int)App.ProcessYear - 1) + "年" +
                            string.Format("{0,2}", month) + "月";
                    else if (month == 1)
                        this.xlsReportCtrl1.Cell("**Month" + templ_row_no.ToString()).Value =
                            Util.WarekiGengouYear((int)App.ProcessYear) + "年" +
                            string.Format("{0,2}", month) + "月";
                    else
                        this.xlsReportCtrl1.Cell("**Month" + templ_row_no.ToString()).Value =
                            string.Format("{0,2}", month) + "月";
                }
                else
                {
                    row_no = i;
                    // Bonuses are packed into the four template rows in order, previous file
                    // first; the loop ends at the first missing one, leaving later bonus rows
                    // empty. Only the first four used bonus rows can be printed even though eight
                    // are possible.
                    int idx = this.GetShouyoRowIndex(i - 12);
                    if (idx < 0)
                        break;
                    data_idx = idx;
                    string month = this.resultRows[idx].shouyoShiharaibi.Month + "月";
                    this.xlsReportCtrl1.Cell("**Month" + row_no
                                              ).Value = "賞与" + month;
                }
                this.xlsReportCtrl1.Cell("**JyouyouNin" + row_no
                                          ).Value = this.resultRows[data_idx].Nin[1];
                this.xlsReportCtrl1.Cell("**JyouyouGaku" + row_no
                                          ).Value = this.resultRows[data_idx].Gaku[1];
                this.xlsReportCtrl1.Cell("**YakuinNin" + row_no
                                          ).Value = this.resultRows[data_idx].Nin[2];
                this.xlsReportCtrl1.Cell("**YakuinGaku" + row_no
                                          ).Value = this.resultRows[data_idx].Gaku[2];
                this.xlsReportCtrl1.Cell("**RinjiNin" + row_no
                                          ).Value = this.resultRows[data_idx].Nin[3];
                this.xlsReportCtrl1.Cell("**RinjiGaku" + row_no
                                          ).Value = this.resultRows[data_idx].Gaku[3];
                this.xlsReportCtrl1.Cell("**Goukei1Nin_" + row_no
                                          ).Value = this.resultRows[data_idx].Nin[4];
                this.xlsReportCtrl1.Cell("**GoukeiGaku1_" + row_no
                                          ).Value = this.resultRows[data_idx].Gaku[4];
                this.xlsReportCtrl1.Cell("**HihokenshaNin" + row_no
                                          ).Value = this.resultRows[data_idx].Nin[5];
                this.xlsReportCtrl1.Cell("**HihokenshaGaku" + row_no
                                          ).Value = this.resultRows[data_idx].Gaku[5];
                this.xlsReportCtrl1.Cell("**YakuinHihokenshaNin" + row_no
                                          ).Value = this.resultRows[data_idx].Nin[6];
                this.xlsReportCtrl1.Cell("**YakuinHihokenshaGaku" + row_no
                                          ).Value = this.resultRows[data_idx].Gaku[6];
                this.xlsReportCtrl1.Cell("**Goukei2Nin_" + row_no
                                          ).Value = this.resultRows[data_idx].Nin[7];
                this.xlsReportCtrl1.Cell("**GoukeiGaku2_" + row_no
                                          ).Value = this.resultRows[data_idx].Gaku[7];
                this.xlsReportCtrl1.Cell("**KounenreiNin" + row_no
                                          ).Value = this.resultRows[data_idx].Nin[8];
                this.xlsReportCtrl1.Cell("**KounenreiGaku" + row_no
                                          ).Value = this.resultRows[data_idx].Gaku[8];
            }
            // Totals come from sum, which covers all twenty rows, not only the rows printed above.
            this.xlsReportCtrl1.Cell("**Sum1").Value = this.sum.Gaku[1];
            this.xlsReportCtrl1.Cell("**Sum2").Value = this.sum.Gaku[2];
            this.xlsReportCtrl1.Cell("**Sum3").Value = this.sum.Gaku[3];
            this.xlsReportCtrl1.Cell("**Sum4").Value = this.sum.Gaku[4];
            this.xlsReportCtrl1.Cell("**Sum5").Value = this.sum.Gaku[5];
            this.xlsReportCtrl1.Cell("**Sum6").Value = this.sum.Gaku[6];
            this.xlsReportCtrl1.Cell("**Sum7").Value = this.sum.Gaku[7];
            this.xlsReportCtrl1.Cell("**Sum8").Value = this.sum.Gaku[8];
            // Tenki1 and Tenki2 both show GetRousaiHokenBun; Tenki5 is the employment amount minus
            // the older-worker amount, each already in thousands.
            this.xlsReportCtrl1.Cell("**Tenki1").Value = this.GetRousaiHokenBun();
            this.xlsReportCtrl1.Cell("**Tenki2").Value = this.GetRousaiHokenBun();
            this.xlsReportCtrl1.Cell("**Tenki3").Value = this.GetKoyouHokenBun();
            this.xlsReportCtrl1.Cell("**Tenki4").Value = this.GetKounenreiBun();
            this.xlsReportCtrl1.Cell("**Tenki5").Value = this.GetKoyouHokenBun() - this.GetKounenreiBun();
            this.xlsReportCtrl1.Page.End();
            // Opens a fixed-size preview; nothing is printed directly here.
            this.xlsReportCtrl1.Out.PreView(0, 0, 1020, 860);
        }

        /// <summary>
        /// Writes all twenty rows to the debug log, labelled 1 to 20, followed by the three fee
        /// bases.
        /// </summary>
        public void Dump()
        {
            App.LogDebug("    ①常用労働者" +
                         "         ②役員労働者" + 
                         "　     ③臨時労働者" +
                         "　      ④合計" +
                         "　            ⑤被保険者" +
                         "　      　⑥役員被保険者" + 
                         "         ⑦合計" +
                         "                ⑧高年齢者分");
            for (int i = 0; i < this.resultRows.Length; ++i)
            {
                RouhoResultRow rrow = this.resultRows[i];
                // Argument 16 is the 1-based row number shown first; arguments 0 to 15 are slots 1
                // to 8 as head count and amount pairs.
                string msg =
                    string.Format("{16,2}" +
                                  ": {0,3}人 {1,9}円"    +
                                  "    {2,3}人 {3,9}円"  +
                                  "   {4,3}人 {5,9}円"  +
                                  "   {6,3}人 {7,9}円"  +
                                  "   {8,3}人 {9,9}円"  +
                                  "   {10,3}人 {11,9}円"  +
                                  "   {12,3}人 {13,9}円"  +
                                  "   {14,3}人 {15,9}円",
                                  rrow.Nin[1], rrow.Gaku[1],
                                  rrow.Nin[2], rrow.Gaku[2],
                                  rrow.Nin[3], rrow.Gaku[3],
                                  rrow.Nin[4], rrow.Gaku[4],
                                  rrow.Nin[5], rrow.Gaku[5],
                                  rrow.Nin[6], rrow.Gaku[6],
                                  rrow.Nin[7], rrow.Gaku[7],
                                  rrow.Nin[8], rrow.Gaku[8],
                                  i + 1);
                App.LogDebug(msg);
            }
            App.LogDebug("労災保険分   一般拠出金分   雇用保険分");
            // The first two logged columns show the same GetRousaiHokenBun value.
            string msg3 =
                string.Format("{0,9}" +
                              "    {1,9}"  +
                              "   {2,9}",
                              this.GetRousaiHokenBun(),
                              this.GetRousaiHokenBun(),
                              this.GetKoyouHokenBun(),
                              this.GetKounenreiBun(),
                              this.GetKoyouHokenBun() - this.GetKounenreiBun());
            App.LogDebug(msg3);
        }

        /// <summary>
        /// Head counts are person-months summed over the year, so dividing by 12 gives a monthly
        /// average; for example 30 person-months becomes 2.5 before Util.Sishagonyuu with 0.
        /// </summary>
        public int GetJyouyouShiyouRoudoushaSuu()
        {
            return (int)Util.Sishagonyuu(
                (double)(this.sum.Nin[1] + this.sum.Nin[2]) / 12, 0);
        }

        /// <summary>
        /// Same averaging over 12, using the employment-insurance slots 5 and 6.
        /// </summary>
        public int GetKoyouHokenHihokenshaSuu()
        {
            return (int)Util.Sishagonyuu(
                (double)(this.sum.Nin[5] + this.sum.Nin[6]) / 12, 0);
        }

        /// <summary>
        /// Averages slot 8 over 12 in the same way.
        /// </summary>
        public int GetMenjyoTaishouKounenreiRoudoushaSuu()
        {
            return (int)Util.Sishagonyuu(
                (double)(this.sum.Nin[8]) / 12, 0);
        }

        /// <summary>
        /// Integer division drops the part below 1,000 yen: a total of 12,345,678 gives 12345.
        /// </summary>
        public long GetRousaiHokenBun()
        {
            return this.GetSum(4) / 1000;
        }
        /// <summary>
        /// Employment base from slot 7 in thousands, truncated the same way.
        /// </summary>
        public long GetKoyouHokenBun()
        {
            return this.GetSum(7) / 1000;
        }
        /// <summary>
        /// Older-worker base from slot 8 in thousands; Print subtracts it from GetKoyouHokenBun.
        /// </summary>
        public long GetKounenreiBun()
        {
            return this.GetSum(8) / 1000;
        }
        /// <summary>
        /// Reads a slot of the year total; valid only for 0 to 8 and only after Shuukei.
        /// </summary>
        public long GetSum(int idx)
        {
            return this.sum.Gaku[idx];
        }
    }//労働保険集計
    /// <summary>
    /// Thrown by Shuukei when loading the previous-year file fails, carrying the message shown to
    /// the user.
    /// </summary>
    public class RouhoZennenException : System.Exception
    {
        public RouhoZennenException(string msg) : base(msg)
        {
        }
    }
}//kyuyo
