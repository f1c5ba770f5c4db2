/*
 * Opens a modal salary warning dialog from an event handler, passing it the main application
 * object, this form's salary date, current user and grid view, and releases the form's component
 * container on disposal.
 */
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_NS : FrmDataEditList
    {



        private void ShowSalaryWarning(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmPr_Salary_Warning(GARRERIAMain, salaryDate, currentUserId, grid.ViewGrid);
                var dr = frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the dialog goes to the exception manager
                // rather than escaping the event handler.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The components container is disposed only on the managed path and only when it
                // exists.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


    }
}
