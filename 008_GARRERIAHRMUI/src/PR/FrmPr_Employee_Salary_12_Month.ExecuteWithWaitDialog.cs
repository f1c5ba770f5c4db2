/*
 * Runs ApplyColumnExpressions behind a wait dialog and reports how long it took, unless the
 * salaryBusiness object reports that the month is locked. The waitForm field is created fresh on
 * each run and closed on both the success path and the error path. The file also holds an empty
 * event handler and the form's Dispose override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

using GARRERIA.HRMBusiness.PR;


using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using System.Diagnostics;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_12_Month : FrmDataEditList
    {
        private void ExecuteWithWaitDialog(object sender, EventArgs e)
        {
            // When Is_lock is set, only a localized info message is shown and no work runs.
            if (salaryBusiness.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Kết chuyển lương", "Tháng đang khóa nên không thể kết chuyển lại dữ liệu"));
            }  
            else
            {
                waitForm = new WaitDialogForm("Kết chuyển lương tháng này sang lương 12 tháng của 5 năm gần nhất",//caption
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("Vui lòng chờ trong giây lát...", ""), new Size(300, 50));
                Stopwatch sw = new Stopwatch();
                try
                {
                    // The timer starts just before ApplyColumnExpressions, so the elapsed time
                    // covers that call and closing the dialog.
                    sw.Start();

                    ApplyColumnExpressions();

                    waitForm.Hide();
                    waitForm.Dispose();
                    sw.Stop();
                    // Elapsed time uses the hours, minutes and seconds parts of the TimeSpan. For
                    // example, 75 seconds prints "00:01:15".
                    GARRERIAMessageBox.ShowInfoMessage(String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Kết chuyển lương", ""),//title
                                                                "Done! = ",
                                                                sw.Elapsed.ToString("hh\\:mm\\:ss") 
                                                                )); 
                }
                catch (Exception ex)
                {
                    // Any exception from the work is caught here. The dialog is hidden and
                    // disposed as on success, and the exception text is shown instead of being
                    // rethrown.
                    waitForm.Hide();
                    waitForm.Dispose();
                    sw.Stop();
                    GARRERIAMessageBox.ShowInfoMessage(String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Kết chuyển lương", ""),//title
                                                                "Error ! !  " + "\n\n ",
                                                                ex.Message
                                                                ));
                }
            }    
        }

        /// <summary>
        /// Has an empty body, so attaching it to an event has no effect.
        /// </summary>
        private void OnNoOpEvent(object sender, EventArgs e)
        {
             
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer. The base class dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
