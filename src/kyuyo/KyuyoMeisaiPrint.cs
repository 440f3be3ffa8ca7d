/*
 * Prints the pay slips for one processing month, four employees to a sheet, with the VBReport
 * control that PrintBase provides. LoadData must be called before Preview, because Preview loops
 * over printMeisaiData. Preview keeps only the slips whose employee is in empList and opens one
 * template page for each group of four. SetData fills slots 1 to 4 by writing named "**" cells
 * whose names carry the slot number and a two-digit item number.
 */
using System;
using System.Linq;
using System.Collections;
using System.Windows.Forms;

namespace kyuyo
{
    class KyuyoMeisaiPrint : PrintBase
    {
        /// <summary>
        /// Slots per sheet; the template has to provide cells for each slot number up to this
        /// value.
        /// </summary>
        private const int PER_PAGE = 4;
        KyuyoMeisaiData[] printMeisaiData;
        long month;

        public KyuyoMeisaiPrint(long month, EmployeeData[] empList)
        {
            this.month = month;
            this.empList = empList;
        }

        public void LoadData()
        {
            // Loads every slip record for the month; Preview applies the employee filter.
            printMeisaiData = KyuyoMeisaiData.FindByMonth(month, 0);
        }

        public override void Print()
        {
        }

        public override void Preview()
        {
            this.xlsReportCtrl1.FileName = App.FormatFilePath;
            this.xlsReportCtrl1.Start.File();

            ArrayList newList = new ArrayList();
            foreach (KyuyoMeisaiData target in printMeisaiData)
            {
                // empListに指定の社員が含まれていたらリストに加える
                if (EmployeeData.FindFromList(empList,target.kms_empsno) != null)
                {
                    newList.Add(target);
                }
            }
            // Integer division gives the number of sheets: 9 slips give 8/4+1 = 3, 4 give 1, and
            // an empty list gives (-1)/4+1 = 1, a single blank page.
            int reportPages = ((newList.Count - 1) / PER_PAGE) + 1;
            for (int startPage = 0; startPage < reportPages; startPage++)
            {
                xlsReportCtrl1.Page.Begin("給与明細", "1");
                SetData(startPage, newList, this.month);
                xlsReportCtrl1.Page.End();
            }
            this.xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
        }

        /// <summary>
        /// 特定フォーマットの指定ページ部分にデータをセットする
        /// </summary>
        /// <param name="page"></param>
        /// <param name="meisaiData"></param>
        /// <param name="m"></param>
        private void SetData(int page, ArrayList meisaiData, long m)
        {
            for (int i = 1; i <= PER_PAGE; i++)
            {
                // Index of the slip across all pages, for example page 2, slot 3 gives 2*4+2 = 10.
                // Past the end it returns, leaving the rest of the last sheet empty.
                int n = (page * PER_PAGE) + (i - 1);
                if (n >= meisaiData.Count)
                    return;

                KyuyoMeisaiData data = (KyuyoMeisaiData)meisaiData[n];
                string prefix;
                int showYear, showMonth;
                // With Tougetsu the slip is labelled with the processing month itself. Otherwise
                // it is labelled with the previous month, and January wraps to December of the
                // year before. The payment date always comes from month m's own record.
                if (App.systemData.kyuyo_timing == KyuyoTiming.Tougetsu)
                {
                    showYear = (int)App.ProcessYear;
                    showMonth = (int)m;
                }
                else
                {
                    showYear = (m == 1) ? (int)App.ProcessYear - 1 : (int)App.ProcessYear;
                    showMonth = (m == 1) ? 12 : (int)m - 1;
                }
                prefix = String.Format("{0}{1}年{2}月分 （{3}月{4}日　支給）", Util.WarekiGengou(showYear), Util.WarekiYear(showYear), showMonth, App.GetKyuyoData((int)m).kml_sikyuubi.Month, App.GetKyuyoData((int)m).kml_sikyuubi.Day);
                this.xlsReportCtrl1.Cell("**PayDate" + i.ToString()).Value = prefix;
                this.xlsReportCtrl1.Cell("**RestDay" + i.ToString()).Value = string.Format("有休取得{0}日　残{1}日", data.kms_yuukyuushutoku, data.kms_yuukyuunokori);
                this.xlsReportCtrl1.Cell("**CompName" + i.ToString()).Value = App.Company.cmp_name;
                this.xlsReportCtrl1.Cell("**SecName" + i.ToString()).Value = data.DepartmentName;
                this.xlsReportCtrl1.Cell("**EmpName" + i.ToString()).Value = data.EmployeeFullName;
                // The product name appears only in trial mode.
                this.xlsReportCtrl1.Cell("**Comment" + i.ToString()).Value = (App.Mode == App.ApplicationMode.Trial ? Application.ProductName : "");
                for (int j = 0; j < data.kms_kintai.Length; j++)
                {
                    // Item names come from App.KyuyoKintaiKoumokuList at the same index as
                    // kms_kintai; for example, slot 2, item 5 writes "**WorkT205".
                    this.xlsReportCtrl1.Cell(string.Format("**WorkT{0}{1:d2}", i, j + 1)).Value = App.KyuyoKintaiKoumokuList[j].name;
                    this.xlsReportCtrl1.Cell(string.Format("**WorkV{0}{1:d2}", i, j + 1)).Value = data.GetKintaiString(j);
                }
                for (int j = 0; j < data.kms_sikyuu.Length; j++)
                {
                    this.xlsReportCtrl1.Cell(string.Format("**PayT{0}{1:d2}", i, j + 1)).Value = data.KyuyoData.kml_sikyuuname[j];
                    // A zero amount prints as a blank cell.
                    this.xlsReportCtrl1.Cell(string.Format("**PayV{0}{1:d2}", i, j + 1)).Value = Util.ZeroToBlank(Util.FormatMoney(data.kms_sikyuu[j]));
                }
                for (int j = 0; j < data.kms_koujyo.Length; j++)
                {
                    this.xlsReportCtrl1.Cell(string.Format("**DedT{0}{1:d2}", i, j + 1)).Value = data.KyuyoData.kml_koujyoname[j];
                    this.xlsReportCtrl1.Cell(string.Format("**DedV{0}{1:d2}", i, j + 1)).Value = Util.ZeroToBlank(Util.FormatMoney(data.kms_koujyo[j]));
                }
                for (int j = 0; j < Consts.KYUYO_TATEKAE_COUNT; j++)
                {
                    // The five name cells use item numbers 04 to 08 because the totals occupy the
                    // lower numbers.
                    this.xlsReportCtrl1.Cell(string.Format("**SumT{0}{1:d2}", i, j + 4)).Value = data.KyuyoData.kml_tatekaename[j];
                }
                for (int j = 0; j < data.kms_syuukei.Length; j++)
                {
                    // In a year-end adjustment month, title cell 03 is relabelled "年末調整". In other
                    // months the third total (j == 2) is skipped, so its value cell stays empty.
                    if (App.Company.IsDoNenmatsu((int)month))
                        this.xlsReportCtrl1.Cell(string.Format("**SumT{0}{1:d2}", i, 3)).Value = "年末調整";
                    if (j == 2 && !App.Company.IsDoNenmatsu((int)month))
                        continue;
                    this.xlsReportCtrl1.Cell(string.Format("**SumV{0}{1:d2}", i, j + 1)).Value = Util.ZeroToBlank(Util.FormatMoney(data.kms_syuukei[j]));
                }
            }
        }

    }
}
