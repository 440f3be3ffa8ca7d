/*
 * Sums payroll figures over every employee in App.EmpList into four running totals, then writes
 * them with company details onto a one-page spreadsheet report that is printed or previewed.
 * SetData reads the totals that LoadData fills, so LoadData has to run before Print or Preview, or
 * the fields hold zero or earlier results. DoPrint opens the template, fills the page through
 * SetData, then prints or previews it.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace kyuyo
{
    class HouteiTyoushoGoukeihyouPrint : PrintBase
    {

        long 人員 = 0;
        long 源泉徴収税額のない者 = 0;
        long 支払金額 = 0;
        long 源泉徴収税額 = 0;

        public HouteiTyoushoGoukeihyouPrint()
        {
        }

        public void LoadData()
        {
            // Reset first, because repeated calls would otherwise add onto the totals of an
            // earlier run.
            人員 = 0;
            源泉徴収税額のない者 = 0;
            支払金額 = 0;
            源泉徴収税額 = 0;
            
            foreach (EmployeeData empData in App.EmpList)
            {
                empData.LoadModifyData();
            }
            foreach (EmployeeData empData in App.EmpList)
            {
                NenmatsuData nenmatsuData = NenmatsuData.Load(empData.sno);
                nenmatsuData.LoadShouyoData();
                if (empData.huyouShinzokuData == null)
                    empData.LoadHuyouShinzokuData();
                nenmatsuData.empData = empData;
                nenmatsuData.empData.LoadModifyData();
                // The payment counted per employee is annual taxable salary plus annual taxable
                // bonus.
                long 金額 = empData.modifyData.年間給与課税計 + empData.modifyData.年間賞与課税計;
                支払金額 += 金額;
                源泉徴収税額 += empData.modifyData.年間源泉徴収税額計;
                if (nenmatsuData != null)
                    源泉徴収税額 -= nenmatsuData.年末調整計算結果;
                // Only employees with a nonzero payment add to the headcount, but zero-paid
                // employees still add to the tax total above.
                if (金額 != 0)
                {
                    人員 += 1;
                    // Counted as having no withholding either without year-end adjustment and a
                    // zero annual withheld total, or with adjustment and a Calc21 result of zero.
                    if ((!nenmatsuData.Do年末調整() && empData.modifyData.年間源泉徴収税額計 == 0) || (nenmatsuData != null && nenmatsuData.Do年末調整() && nenmatsuData.Calc21() == 0))
                    {
                        源泉徴収税額のない者 += 1;
                        Debug.Print("源泉徴収税額無し [{0} - {1}]", empData.code, empData.lname+" "+empData.fname);
                    }
                }
            }
        }

        public override void Print()
        {
            DoPrint(false);
        }

        public override void Preview()
        {
            DoPrint(true);
        }

        public void DoPrint(bool isPreview)
        {                
            this.xlsReportCtrl1.FileName = App.FormatFilePath2;
            this.xlsReportCtrl1.Start.File();
            this.xlsReportCtrl1.Page.Begin("法定調書合計表", "1");
            this.SetData();
            this.xlsReportCtrl1.Page.End();
            if (isPreview)
                this.xlsReportCtrl1.Out.PreView(0, 0, Consts.PreviewWindowWidth, Consts.PreviewWindowHeight);
            else
                this.xlsReportCtrl1.Out.DoPrint();
        }
        
        void SetData()
        {
            xlsReportCtrl1.Cell("**Nendo").Value = App.ProcessYearWareki;
            xlsReportCtrl1.Cell("**Address").Value = App.Company.cmp_address + "\n" + App.Company.cmp_telno;
            xlsReportCtrl1.Cell("**CompanyNameKana").Value = App.Company.cmp_kananame;
            xlsReportCtrl1.Cell("**CompanyName").Value = App.Company.cmp_name;
            xlsReportCtrl1.Cell("**DelegateName").Value = "\n" + App.Company.cmp_delegatename;
            xlsReportCtrl1.Cell("**SeiriBangou").Value = App.systemData.gensen_senribangou;

            // The count is right-aligned in six characters, one character per cell, so 42 becomes
            // "    42": cells 1 to 4 get spaces, cell 5 gets '4' and cell 6 gets '2'.
            for (int index = 0; index < 6; ++index)
                xlsReportCtrl1.Cell("**Jinin" + (index + 1)).Value = String.Format("{0,6}", 人員)[index];
            xlsReportCtrl1.Cell("**Hidari").Value = 源泉徴収税額のない者;
            for (int index = 0; index < 12; ++index)
                xlsReportCtrl1.Cell("**Shiharai" + (index + 1)).Value = String.Format("{0,12}", 支払金額)[index];
            // The tax total is spread the same way, and a negative total puts its minus sign in a
            // cell of its own.
            for (int index = 0; index < 11; ++index)
                xlsReportCtrl1.Cell("**Gensen" + (index + 1)).Value = String.Format("{0,11}", 源泉徴収税額)[index];        
        }

    }
}
