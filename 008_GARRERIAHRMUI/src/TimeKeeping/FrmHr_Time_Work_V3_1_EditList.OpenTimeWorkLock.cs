/*
 * Handles two form events: one runs a security check, opens a lock dialog bounded by the report
 * period chosen in the period combo, and after an OK result has the time-work object recheck its
 * lock data; the other does nothing.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using System;
using System.Windows.Forms;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_1_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Event
        
        private void OpenTimeWorkLock(object sender, EventArgs e)
        {
            // Any exception from the security check, the cast or the dialog is passed to the
            // exception manager instead of escaping the event handler.
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
                // With no item selected this is null, so the next line throws and the catch
                // handles it.
                ReportPeriod mReportPeriod = (ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
                FrmPr_Sa_Lock mPr_Sa_LockFrm = new FrmPr_Sa_Lock(this.GARRERIAMain, mReportPeriod.DayStart, mReportPeriod.DayEnd, Pr_Sa_Lock_Type.HR_TIME_WORK, Helpers2.IntConstants.Get(273980) != 0);
                if (mPr_Sa_LockFrm.ShowDialog() == DialogResult.OK)
                {
                    // Runs only when the dialog returns OK, so a cancelled dialog skips the lock
                    // recheck.
                    this.mHr_Time_Work_V4.Check_LockData(this.mHr_Time_Work_V4.Day_Start);
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void HandleNoAction(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
