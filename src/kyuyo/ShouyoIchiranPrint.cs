/*
 * Prints or previews the list report for round kaisuu through xlsReportCtrl1, ten records per page
 * with 18 sikyuu and 9 koujyo columns and a totals row. LoadData must run before Print or Preview:
 * it either keeps all records in one array with a totals slot, or sorts them and groups them by
 * department in depMap. DoPrint then fills printMeisaiData per group, and SetData and SetPageData
 * write the header and rows page by page.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace kyuyo
{
    class ShouyoIchiranPrint : PrintBase
    {
        /// <summary>
        /// Must match the template's row slots, since SetPageData writes cell names suffixed 0 to
        /// PER_PAGE - 1.
        /// </summary>
        const int PER_PAGE = 10;

        int kaisuu;
        ShouyoMeisaiData[] printMeisaiData;
        ShouyoData ShouyoData;
        /// <summary>
        /// Set this before LoadData and leave it until printing: LoadData builds depMap only for
        /// Department and printMeisaiData only for Code, and DoPrint reads whichever one its own
        /// check selects.
        /// </summary>
        public PrintOrder printOrder = PrintOrder.Code;

        private Hashtable depMap;

        public ShouyoIchiranPrint(int kaisuu)
        {
            this.kaisuu = kaisuu;
        }

        public void LoadData()
        {
            // kaisuu is 1-based, so round 1 reads element 0.
            ShouyoData = App.GetShouyoDataArray()[kaisuu - 1];

            ShouyoMeisaiData[] allMeisaiData = ShouyoMeisaiData.LoadAll(ShouyoData.sml_sno);

            if (printOrder == PrintOrder.Department)
            {
                // Sorting by department name, then code, before bucketing keeps each department's
                // list in code order, because records are appended in sorted order.
                Array.Sort(allMeisaiData, new ShouyoMeisaiDataComparator());
                depMap = new Hashtable();
                // Every company department gets a list, even an empty one, so DoPrint can look up
                // each of them; each record's DepSno is expected to be one of these keys.
                foreach (DepartmentData dep in App.Company.departments)
                {
                    if (!depMap.ContainsKey(dep.dep_sno))
                    {
                        depMap[dep.dep_sno] = new ArrayList();
                    }
                }
                foreach (ShouyoMeisaiData data in allMeisaiData)
                {
                    ArrayList list = (ArrayList)depMap[data.DepSno];
                    list.Add(data);
                }
            }
            else
            {
                //合計値をｾｯﾄ
                printMeisaiData = new ShouyoMeisaiData[allMeisaiData.Length + 1];
                // The array has one slot more than the records; SetTotal fills that last slot with
                // the totals row.
                Array.Copy(allMeisaiData, printMeisaiData, allMeisaiData.Length);
                SetTotal(allMeisaiData);
            }
        }

        /// <summary>
        /// Expects printMeisaiData to hold the given records plus an empty last slot, which it
        /// overwrites. Each column is summed with Util.ParseLong and stored back as a string, so
        /// the totals print through the same path as employee rows.
        /// </summary>
        private void SetTotal(ShouyoMeisaiData[] allMeisaiData)
        {
            //合計値をｾｯﾄ
            ShouyoMeisaiData totalMeisai = new ShouyoMeisaiData();
            totalMeisai.EmployeeCode = "（合計）";
            totalMeisai.EmployeeFullName = "";
            long[] sikyuu = new long[18];
            long[] koujyo = new long[9];
            foreach (ShouyoMeisaiData meisai in allMeisaiData)
            {
                for (int idx = 0; idx < 18; idx++)
                {
                    sikyuu[idx] += Util.ParseLong(meisai.sms_sikyuu[idx]);
                }
                for (int idx = 0; idx < 9; idx++)
                {
                    koujyo[idx] += Util.ParseLong(meisai.sms_koujyo[idx]);
                }
            }
            for (int idx = 0; idx < 18; idx++)
            {
                totalMeisai.sms_sikyuu[idx] = sikyuu[idx].ToString();
            }
            for (int idx = 0; idx < 9; idx++)
            {
                totalMeisai.sms_koujyo[idx] = koujyo[idx].ToString();
            }
            printMeisaiData[printMeisaiData.Length - 1] = totalMeisai;
        }

        public override void Print()
        {
            DoPrint(false);
        }

        public override void Preview()
        {
            DoPrint(true);
        }

        private void DoPrint(bool isPreview)
        {
            this.xlsReportCtrl1.FileName = App.FormatFilePath;
            xlsReportCtrl1.Start.File();

            if (printOrder == PrintOrder.Code)
            {
                SetData("");
            }
            else
            {
                // Departments print in the company's department order, not the name order used for
                // sorting, and a department with no records gives no pages.
                foreach (DepartmentData dep in App.Company.departments)
                {
                    ArrayList list = (ArrayList)depMap[dep.dep_sno];
                    if (list.Count > 0)
                    {
                        ShouyoMeisaiData[] members = (ShouyoMeisaiData[])list.ToArray(typeof(ShouyoMeisaiData));
                        // Rebuilt for each department, giving each its own totals row and its own
                        // pages headed with that department's name.
                        printMeisaiData = new ShouyoMeisaiData[members.Length + 1];
                        Array.Copy(members, printMeisaiData, members.Length);
                        SetTotal(members);
                        SetData(members[0].DepartmentName);
                    }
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

         //ページ設定（データ設定の呼び出し）
        private void SetData(string departmentName)
        {
            // Ceiling division over all rows including the totals row: 25 rows give 24 / 10 + 1 =
            // 3 pages, while exactly 10 rows give 9 / 10 + 1 = 1.
            int pageCount = (printMeisaiData.Length - 1) / PER_PAGE + 1;
            for (int page = 0; page < pageCount; page++)
            {
                xlsReportCtrl1.Page.Begin("賞与一覧表", "1");

                //ヘッダー部
                xlsReportCtrl1.Cell("**Title").Value = String.Format("{0}{1}年第{2}回賞与一覧表", App.ProcessYearGengou, App.ProcessYearWareki, kaisuu);
                xlsReportCtrl1.Cell("**CompanyName").Value = App.Company.cmp_name;
                xlsReportCtrl1.Cell("**Department").Value = departmentName;
                for (int i = 0; i < 18; i++)
                {
                    xlsReportCtrl1.Cell(String.Format("**SikyuuName{0}", i + 1)).Value = ShouyoData.sml_sikyuuname[i];
                }
                for (int i = 0; i < 9; i++)
                {
                    xlsReportCtrl1.Cell(String.Format("**KoujyoName{0}", i + 1)).Value = ShouyoData.sml_koujyoname[i];
                }

                DateTime dt = ShouyoData.sml_sikyuubi;
                xlsReportCtrl1.Cell("**Sikyuubi").Value = Util.WarekiGengouYear(dt.Year) + String.Format("年{0}月{1}日", dt.Month, dt.Day);

                SetPageData(page);
                xlsReportCtrl1.Page.End();
            }
        }

       //ページ設定（データ設定の実作業）
        private void SetPageData(int page)
        {

            for (int i = 0; i < PER_PAGE; i++)
            {
                // Slot i on page p shows record p * 10 + i, e.g. slot 4 on page 2 shows record 24.
                int idx = (page * PER_PAGE) + i;
                // After the last record the method returns, leaving the remaining slots on the
                // final page untouched.
                if (idx >= printMeisaiData.Length) return; 

                //従業員コード
                ShouyoMeisaiData meisai = printMeisaiData[idx];
                xlsReportCtrl1.Cell("**Code" + i).Value = meisai.EmployeeCode;
                //氏名
                xlsReportCtrl1.Cell("**Name" + i).Value = meisai.EmployeeFullName;
                //支給
                for (int j = 0; j < 18; j++)
                {
                    // Cell names join a 1-based column number with the 0-based row slot, e.g.
                    // **Sikyuu3_0 is column 3 in the first row.
                    xlsReportCtrl1.Cell(String.Format("**Sikyuu{0}_{1}", j + 1, i)).Value = Util.ParseLong(meisai.sms_sikyuu[j]);
                }
                xlsReportCtrl1.Cell("**SikyuuKei" + i).Value = meisai.SikyuuSum;
                //控除
                for (int j = 0; j < 9; j++)
                {
                    xlsReportCtrl1.Cell(String.Format("**Koujyo{0}_{1}", j + 1, i)).Value = Util.ParseLong(meisai.sms_koujyo[j]);
                }
                xlsReportCtrl1.Cell("**KoujyoKei" + i).Value = meisai.KoujyoSum;
                //差引
                xlsReportCtrl1.Cell("**Sashihiki" + i).Value = meisai.Sashihiki;
            }
        }

        public enum PrintOrder
        {
            Code,
            Department
        }




    }

    class ShouyoMeisaiDataComparator : IComparer
    {
        /// <summary>
        /// Orders by department name and breaks ties by employee code, both with String.Compare's
        /// culture-sensitive comparison.
        /// </summary>
        public int Compare(object x, object y)
        {
            ShouyoMeisaiData meisaiX = (ShouyoMeisaiData)x;
            ShouyoMeisaiData meisaiY = (ShouyoMeisaiData)y;
            if (String.Compare(meisaiX.DepartmentName, meisaiY.DepartmentName) == 0)
            {
                return String.Compare(meisaiX.EmployeeCode, meisaiY.EmployeeCode);
            }
            else
            {
                return String.Compare(meisaiX.DepartmentName, meisaiY.DepartmentName);
            }
        }
    }

}
