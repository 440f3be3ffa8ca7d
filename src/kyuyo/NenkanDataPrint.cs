/*
 * Fills an Excel report template with each employee's yearly figures, two employees per page, and
 * opens the result in a preview window. The constructor stores the employee array in the base
 * class field. LoadData calls LoadModifyData on every employee, and Preview then reads each
 * employee's modifyData. Preview opens the template at App.FormatFilePath2, writes one page per
 * pair of employees, and shows the preview.
 */
namespace kyuyo

{
    class NenkanDataPrint : PrintBase
    {

        public NenkanDataPrint(EmployeeData[] empList)
        {
            this.empList = empList;
        }

        /// <summary>
        /// Needs a non-null list, because foreach over a null array throws.
        /// </summary>
        public void LoadData()
        {
            foreach (var item in empList)
            {
                item.LoadModifyData();
            }
        }



        public override void Print()
        {

        }



        public override void Preview()
        {
            // With no employees, nothing is opened or shown.
            if (empList == null || empList.Length == 0)
            {
                return;
            }

            // This rounds up to whole pages of two employees: 5 employees give (5-1)/2+1 = 3
            // pages, and 2 give (2-1)/2+1 = 1 page.
            int pageCount = (empList.Length - 1) / 2 + 1;

            xlsReportCtrl1.FileName = App.FormatFilePath2;

            xlsReportCtrl1.Start.File();

            for (int i = 0; i < pageCount; i++)
            {
                xlsReportCtrl1.Page.Begin("年間データ", "1");

                for (int j = 0; j < 2; j++)
                {
                    // j is the slot on the page (0 or 1), and it becomes the suffix of every cell
                    // tag for that employee.
                    string idx = j.ToString();

                    int empIdx = 2 * i + j;

                    // On the last page of an odd count, slot 1 stays blank: with 5 employees, page
                    // i=2 gives empIdx 4 and then 5, which stops the loop.
                    if (!(empIdx < empList.Length)) break;

                    EmployeeData emp = empList[empIdx];

                    xlsReportCtrl1.Cell("**Code" + idx).Value = emp.code;

                    xlsReportCtrl1.Cell("**Name" + idx).Value = emp.FullName;

                    xlsReportCtrl1.Cell("**Department" + idx).Value = emp.GetDepartmentName();

                    // The loop runs k from 0 to 15, and tags use k+1, so slot 1 with k=2 writes
                    // "**Kazei1_3".
                    for (int k = 0; k < 16; k++)
                    {
                        xlsReportCtrl1.Cell(string.Format("**Kazei{0}_{1}", j, k + 1)).Value = emp.modifyData.GetKazeiSum(k);

                        xlsReportCtrl1.Cell(string.Format("**Hikazei{0}_{1}", j, k + 1)).Value = emp.modifyData.GetHikazeiSum(k);

                        xlsReportCtrl1.Cell(string.Format("**Shaho{0}_{1}", j, k + 1)).Value = emp.modifyData.GetShaho(k);

                        xlsReportCtrl1.Cell(string.Format("**Gensen{0}_{1}", j, k + 1)).Value = emp.modifyData.GetGensen(k);

                        // The stored integer is cast to ShainKubun so that Enums.ToString can
                        // produce its display text.
                        xlsReportCtrl1.Cell(string.Format("**Kubun{0}_{1}", j, k + 1)).Value = Enums.ToString((ShainKubun)emp.modifyData.GetShainKubun(k));

                        xlsReportCtrl1.Cell(string.Format("**Koho{0}_{1}", j, k + 1)).Value = emp.modifyData.GetKoyouHoken(k) ? "加入" : "";

                        // Shukkin is filled only for k 3 to 5 (tags _4 to _6), and the other
                        // columns are left empty.
                        xlsReportCtrl1.Cell(string.Format("**Shukkin{0}_{1}", j, k + 1)).Value = (3 <= k && k <= 5) ? emp.modifyData.GetShukkin(k).ToString() : "";

                    }

                    // Each total group uses _1 for the 給与 total, _2 for the 賞与 total and _3 for
                    // their sum.
                    xlsReportCtrl1.Cell(string.Format("**KazeiKei{0}_1", j)).Value = emp.modifyData.年間給与課税計;
                    xlsReportCtrl1.Cell(string.Format("**KazeiKei{0}_2", j)).Value = emp.modifyData.年間賞与課税計;
                    xlsReportCtrl1.Cell(string.Format("**KazeiKei{0}_3", j)).Value = emp.modifyData.年間給与課税計 + emp.modifyData.年間賞与課税計;

                    xlsReportCtrl1.Cell(string.Format("**HikazeiKei{0}_1", j)).Value = emp.modifyData.年間給与非課税計;
                    xlsReportCtrl1.Cell(string.Format("**HikazeiKei{0}_2", j)).Value = emp.modifyData.年間賞与非課税計;
                    xlsReportCtrl1.Cell(string.Format("**HikazeiKei{0}_3", j)).Value = emp.modifyData.年間給与非課税計 + emp.modifyData.年間賞与非課税計;

                    xlsReportCtrl1.Cell(string.Format("**ShahoKei{0}_1", j)).Value = emp.modifyData.年間給与社保計;
                    xlsReportCtrl1.Cell(string.Format("**ShahoKei{0}_2", j)).Value = emp.modifyData.年間賞与社保計;
                    xlsReportCtrl1.Cell(string.Format("**ShahoKei{0}_3", j)).Value = emp.modifyData.年間給与社保計 + emp.modifyData.年間賞与社保計;

                    xlsReportCtrl1.Cell(string.Format("**GensenKei{0}_1", j)).Value = emp.modifyData.年間給与源泉計;
                    xlsReportCtrl1.Cell(string.Format("**GensenKei{0}_2", j)).Value = emp.modifyData.年間賞与源泉計;
                    xlsReportCtrl1.Cell(string.Format("**GensenKei{0}_3", j)).Value = emp.modifyData.年間給与源泉計 + emp.modifyData.年間賞与源泉計;

                }



                xlsReportCtrl1.Page.End();
            }



            // The preview window opens at 0,0 with the size set in Consts.
            xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);

        }

    }

}
