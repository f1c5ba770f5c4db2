/*
 * Opens the monthly time-work lock dialog from this month list. A check on time-work calculation
 * must pass first. A security check for the lock function, an action log entry and the period
 * bounds then follow before the lock detail form is shown modally. Errors raised along the way go
 * to the shared exception manager instead of leaving the event handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.ShareUI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

using System.Security.Policy;
using GARRERIA.ShareBusiness;

using GARRERIA.HRMBusiness.TimeKeeping;
using static GARRERIA.Base.Security.GARRERIAFunctionCollection;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Danh sách Chấm công theo tháng
    /// </summary>
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        private void RunTimeWorkLock(object sender, EventArgs e)
        {
            try
            {
                string strerr = string.Empty;
                // If the check fails, the handler shows the returned message and stops before any
                // security check, logging or dialog.
                if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, out strerr))
                {
                    GARRERIAMessageBox.ShowErrorMessage(strerr);
                    return;
                }
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK,
                                           MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK,
                                           DataAction.ExecuteAction, string.Empty);
                // The log entry holds the table name, the end and start dates in day/month/year
                // form, and the time-work type, each followed by its label.
                Logging.Log(GARRERIAMain, ActionType.ACTIONS,
                    string.Concat(new string[] { timeWorkBusiness.TableName, "TableName", endDate.ToString("dd/MM/yyyy"), "ToDate", 
                                                 startDate.ToString("dd/MM/yyyy"), "FromDate", timeWorkBusiness.TimeWorkTypeId }), true);

                DateTime dFirst = DateTime.Today, dEnd = DateTime.Today;
                // The lock period comes from the end date alone, so the start date does not affect
                // the bounds passed to the dialog.
                ReportPeriod.GetDayStartDayEnd(this.GARRERIAMain, this.endDate, out dFirst, out dEnd);
                FrmHr_Time_Work_Lock_EditDetail dlgEdit = new FrmHr_Time_Work_Lock_EditDetail(base.GARRERIAMain, dFirst, dEnd, this.Name);
                DialogResult result = dlgEdit.ShowDialog(this);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }


        }
    }
}
