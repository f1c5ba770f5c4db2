/*
 * Guards two edit actions on the monthly time-work screen, expression calculation and Excel
 * import, with the same three checks in the same order, and calls the base action only if every
 * check passes. The checks are the time-calculation check in Hr_Time_Work_V4, which reports its
 * own message, then an edit-permission check, then CanProceed with a flag read from a numeric
 * constant. Before the base expression calculation runs, the SQL parameters of timeWorkBusiness
 * are filled from the period dates and the employee list. A handler opens the month list form over
 * this screen, and Dispose releases the designer components.
 */
using System;

using System.Windows.Forms;

using GARRERIA.Base.Classes;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.TimeKeeping;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Layout.Events;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout.Events;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Edit;
using DevExpress.XtraGrid.Layout.ViewInfo;
using GARRERIA.ShareUI;
using static GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V4;
using static DevExpress.Utils.Svg.CommonSvgImages;
using GARRERIA.Base.Forms;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        public override void ExpressionCalculation()
        {
            // strMessage goes by ref so that CheckTimeCalcuTimeWork can fill it with the reason
            // that is shown when the check fails.
            string strMessage = string.Empty;
            if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref strMessage))
            {
                GARRERIAMessageBox.ShowErrorMessage(strMessage);
                return;
            }
            // The permission check runs after the time check, so a failing time check shows its
            // own message before any permission error can appear.
            if (!CheckEditSecurity())
            {
                return;
            }

            // A true result from CanProceed ends the action, so a true result means stop. The
            // constant key here differs from the one used by ImportExcel.
            if (CanProceed(Helpers2.IntConstants.Get(289680) != 0))
            {
                return;
            }

            // The parameters are set only when ParaSQL exists. Each value is wrapped on both sides
            // in the same looked-up text. The start and end come from PeriodStart and PeriodEnd,
            // and the period and month values come from endDate.
            if (timeWorkBusiness.ParaSQL != null)
            {
                timeWorkBusiness.ParaSQL[GARRERIAParas.FTSSQL.P_VAR_TIME_START] = Helpers2.TextLookup.Get(6511) + PeriodStart.ToString(GARRERIAStrings.GARRERIADateTime.yyyyMMdd_space_HHmmss) + Helpers2.TextLookup.Get(6511);
                timeWorkBusiness.ParaSQL[GARRERIAParas.FTSSQL.P_VAR_TIME_END] = Helpers2.TextLookup.Get(6511) + PeriodEnd.ToString(GARRERIAStrings.GARRERIADateTime.yyyyMMdd_space_HHmmss) + Helpers2.TextLookup.Get(6511);

                timeWorkBusiness.ParaSQL[GARRERIAParas.FTSSQL.P_SER_PERIOD_FROM] = Helpers2.TextLookup.Get(6511) + endDate.ToString(GARRERIAStrings.GARRERIADateTime.yyyyMMdd_space_HHmmss) + Helpers2.TextLookup.Get(6511);
                timeWorkBusiness.ParaSQL[GARRERIAParas.FTSSQL.P_SER_PERIOD_TO] = Helpers2.TextLookup.Get(6511) + endDate.ToString(Helpers2.TextLookup.Get(183510)) + Helpers2.TextLookup.Get(6511);

                timeWorkBusiness.ParaSQL[GARRERIAParas.FTSSQL.P_VAR_MONTH] = Helpers2.TextLookup.Get(6511) + endDate.ToString(GARRERIAStrings.GARRERIADateTime.yyyy) + Helpers2.TextLookup.Get(6511);
                // The employee list is joined into one parameter string by
                // Functions.PopulateString.
                timeWorkBusiness.ParaSQL[GARRERIAParas.FTSSQL.P_VAR_LIST_EMPLOYEE] = Functions.PopulateString(employeeId);
            }
            // The base call comes last so that the calculation reads the parameters set above.
            base.ExpressionCalculation();
        }

        protected override void ImportExcel()
        {
            string strMessage = string.Empty;
            if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref strMessage))
            {
                GARRERIAMessageBox.ShowErrorMessage(strMessage);
                return;
            }

            if (!CheckEditSecurity())
            {
                return;
            }

            if (CanProceed(Helpers2.IntConstants.Get(289684) != 0))
            {
                return;
            }
            base.ImportExcel();

        }

        /// <summary>
        /// CheckSecurity reports a denial by throwing. The error goes to ExceptionManager and
        /// becomes false, so callers just return without showing anything more.
        /// </summary>
        private bool CheckEditSecurity()
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK, MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_V4
                    , DataAction.ExecuteAction, DataAction.EditAction);
                return true;
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return false;
            }
        }

        /// <summary>
        /// Has an event-handler signature. The constructor takes endDate before startDate, together
        /// with the type id and the config held by timeWorkBusiness.
        /// </summary>
        private void OpenMonthList(object Object, System.EventArgs e)
        {
            try
            {
                Form frmHrTimeWorkConfigV4 = new FrmHr_Time_Work_V4_Month_List(GARRERIAMain, endDate, startDate, timeWorkTypeId, timeWorkBusiness.mHr_Time_Work_Config);
                // The list form is shown modally over this screen.
                DialogResult drTemp = frmHrTimeWorkConfigV4.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // Any error from building or showing the form is handled here, so it does not
                // reach the event source.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components are released only on explicit disposal, but the base Dispose always
            // runs.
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
