/*
 * Shared base for reports. It builds an XlsReportCtrl in code, holds the employee array that
 * subclasses read, and leaves Print and Preview to subclasses. Control errors are shown to the
 * user through a message box.
 */
using System.Windows.Forms;

using VBReport.XlsReportCtrl;



namespace kyuyo

{
    public abstract class PrintBase

    {

        protected XlsReportCtrl xlsReportCtrl1;

        protected EmployeeData[] empList;



        public abstract void Print();

        public abstract void Preview();



        public PrintBase()

        {

            this.xlsReportCtrl1 = new XlsReportCtrl();

            this.xlsReportCtrl1.BackColor = System.Drawing.SystemColors.Window;

            // AppConfig.gDevelopMode picks xlDevelopReal, and otherwise the control runs in
            // xlExecute mode.
            this.xlsReportCtrl1.CtrlMode = AppConfig.gDevelopMode ? xlCtrlMode.xlDevelopReal : xlCtrlMode.xlExecute;

            this.xlsReportCtrl1.Location = new System.Drawing.Point(5, 523);

            this.xlsReportCtrl1.Name = "xlsReportCtrl1";

            this.xlsReportCtrl1.Size = new System.Drawing.Size(102, 32);

            // Every report error raised by the control goes to the handler below.
            this.xlsReportCtrl1.Error += new VBReport.XlsReportCtrl.XlsReportEventHandler(this.xlsReportCtrl1_Error);

        }



        /// <summary>
        /// Only replaces the list and loads no data for it.
        /// </summary>
        public virtual void SetEmployeeList(EmployeeData[] _empList)
        {
            empList = _empList;
        }





        void xlsReportCtrl1_Error(object sender, XlsReportEventArgs e)
        {

            Util.MsgBox(xlsReportCtrl1.ErrorMessage);

        }

    }

}
