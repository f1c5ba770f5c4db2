/*
 * Adds the menu, Excel import and recalculation actions of the monthly temporary time-work edit
 * list. ExpressionCalculation, ImportExcel and menuItem1_Click each first run
 * FormClientSecurityCheck and then IsBlocked(false), and return quietly when either fails.
 * ExpressionCalculation fills the shared timeWorkData.ParaSQL parameters from the form's dates and
 * employee before the base calculation runs. menuItem1_Click sends the selected rows to an update
 * call and then saves the affected records through SaveTimeRecords.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using Resources;
    using StringTable = Resources.StringTable;

    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : FrmDataEditList
    {
        public override void ExpressionCalculation()
        {
            if (!FormClientSecurityCheck())
            {
                return;
            }
            if (IsBlocked(false))
            {
                return;
            }
            // When ParaSQL is null no parameters are set, but the base calculation still runs.
            // Each value is wrapped on both sides by the same StringTable delimiter and formatted
            // as yyyyMMdd or with a StringTable format.
            if (this.timeWorkData.ParaSQL != null)
            {
                this.timeWorkData.ParaSQL["DateFrom"] = StringTable.Get(6511) + this.lastRefreshDate.ToString("yyyyMMdd") + StringTable.Get(6511);
                this.timeWorkData.ParaSQL["DateTo"] = StringTable.Get(6511) + this.periodFrom.ToString("yyyyMMdd") + StringTable.Get(6511);

                this.timeWorkData.ParaSQL["FrmDate"] = StringTable.Get(6511) + this.dayStart.ToString("yyyyMMdd") + StringTable.Get(6511);
                this.timeWorkData.ParaSQL[StringTable.Get(183493)] = StringTable.Get(6511) + this.dayStart.ToString(StringTable.Get(183510)) + StringTable.Get(6511);
                this.timeWorkData.ParaSQL[StringTable.Get(183519)] = StringTable.Get(6511) + this.dayStart.ToString(StringTable.Get(183538)) + StringTable.Get(6511);
                this.timeWorkData.ParaSQL["TypeOT"] = Functions.PopulateString(this.employeeId);
            }
            base.ExpressionCalculation();
        }

        protected override void ImportExcel()
        {
            if (!FormClientSecurityCheck())
            {
                return;
            }
            if (IsBlocked(false))
            {
                return;
            }
            base.ImportExcel();
        }

        /// <summary>
        /// Returns true only when CheckSecurity returns without throwing. A denial or any other
        /// exception goes to the exception manager and yields false, so callers need only return.
        /// </summary>
        private bool FormClientSecurityCheck()
        {
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity
                    (GARRERIAFunctionCollection.HR_TIME_WORK, MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_V4_TMP, DataAction.ExecuteAction, DataAction.EditAction);
                return true;
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
                return false;
            }
            catch (Exception e)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(e);
                return false;
            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!FormClientSecurityCheck())
                {
                    return;
                }
                if (IsBlocked(false))
                {
                    return;
                }

                try
                {
                    DataView dv = new DataView(timeWorkData.DataTable);
                    // Passing true to ToTable keeps one row per distinct combination of the five
                    // columns, so repeated grid rows collapse into one. The Select then keeps only
                    // rows whose No column equals 1.
                    DataRow[] selectedRows = dv.ToTable(true, "Hr_Time_Work_Tmp_ID", StringTable.Get(284956), StringTable.Get(420688), StringTable.Get(23236), StringTable.Get(420723)).Select("No = 1");

                    if (selectedRows.Length <= 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Chọn tối thiểu 1 ngày để update!");
                        return;
                    }
                    DataTable dt = selectedRows.CopyToDataTable();

                    string strMessage = string.Empty;

                    // The two columns are removed after filtering, so the table sent to the update
                    // holds only the remaining three columns.
                    dt.Columns.Remove(StringTable.Get(23236));
                    dt.Columns.Remove(StringTable.Get(420723));

                    // On failure strMessage holds the text to show, and nothing is saved.
                    if (!Hr_Time_Work_V4_Tmp.UpdateUsp_UpdateOtOldOvertimeNewTmp(this.GARRERIAMain, dt, ref strMessage))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(strMessage);
                        return;
                    }

                    // Holds one entry per month, keyed by the MM/yyyy text and sorted on that
                    // text, with the first date seen in that month as the value. For example, IDs
                    // 11 and 12 dated in the same month give nID ",11,12" and a single entry.
                    SortedList arrSortedDay = new SortedList();
                    string nID = "";

                    foreach (DataRow row in dt.Rows)
                    {
                        DateTime dateCheck = Convert.ToDateTime(row[StringTable.Get(284956)]);
                        string monthYear = dateCheck.ToString("MM/yyyy");
                        nID = nID + "," + row["Hr_Time_Work_Tmp_ID"].ToString();
                        if (!arrSortedDay.ContainsKey(monthYear))
                            arrSortedDay.Add(monthYear, dateCheck);
                    }

                    // strMessage is reused from the update call. Any text it holds after saving is
                    // shown with a localized prefix, and this check reads the message rather than
                    // the returned flag.
                    bool bRes = SaveTimeRecords(dayStart, nID, true, ref strMessage, arrSortedDay, true);

                    if (strMessage != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(StringTable.Get(289320)) + strMessage);
                    }
                }
                catch (Exception)
                {
                    // Failures in selection, update or save show only a generic localized message.
                    // Exceptions outside this inner block reach the outer handler and show
                    // ex.Message.
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(StringTable.Get(289320)));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void menuItemTimeWorkList_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the month list as a modal dialog with this form's period, type and config.
                // Nothing here is refreshed after it closes.
                Form frmList = new FrmHr_Time_Work_V4_Month_List(base.GARRERIAMain, this.dayStart, this.dayEnd, this.timeWorkTypeId, this.timeWorkData.mHr_Time_Work_Config);
                DialogResult rs = frmList.ShowDialog(this);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Designer components are disposed only on explicit disposal. The base form then releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
