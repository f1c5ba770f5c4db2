// The print form FrmPr_Employee_Salary_Lock_EditDetail.cs opens from its View button: the templates
// of the transaction tranid (the lock table name and timekeeping type), previewed or printed as
// Rpt_Pr_Employee_Salary_Lock for the given payroll key, as the edit form's own lock mail does.
using System;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_Lock_Print : FrmTranPrint
    {
        private string payrollKey = string.Empty;

        public FrmPr_Employee_Salary_Lock_Print()
        {
        }

        public FrmPr_Employee_Salary_Lock_Print(GARRERIAMain ftsmain, string payroll_key, string tranid)
            : base(ftsmain, null, tranid, true)
        {
            payrollKey = payroll_key;
        }

        public override void PreviewTransaction()
        {
            Output(true);
        }

        public override void PrintTransaction()
        {
            Output(false);
        }

        private void Output(bool preview)
        {
            TransactionOutputObject selectedItem = this.listReport.SelectedItem as TransactionOutputObject;
            if (selectedItem == null)
            {
                return;
            }
            string currentFile = this.GetFile(selectedItem.Pr_Key);
            XtraReport report = new Rpt_Pr_Employee_Salary_Lock(this.GARRERIAMain, null, this.TranId, currentFile, 0, payrollKey);
            PrintOutput(this.GARRERIAMain, report, preview, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
            Functions.FileDelete(currentFile);
        }
    }
}
