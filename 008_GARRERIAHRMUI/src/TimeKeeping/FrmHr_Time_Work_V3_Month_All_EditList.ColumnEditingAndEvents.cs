/*
 * Supports a monthly timekeeping edit form. It turns editing of the "_S" columns on or off from a
 * permission check and the record's lock flag. When the focused employee changes, it builds a
 * status line and filters the detail grid to that name. It also localizes weekday names and
 * handles lookup validation, a tooltip-toggling timer, date-range reloads and SQL script runs. The
 * state it shares includes employeeName (the last name handled), selectedRow (the tick counter),
 * dayStart/dayEnd and the mHr_Time_Work data object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Controls;

using GARRERIA.HRMBusiness;

using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.ComponentModel;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using DevExpress.XtraTab;
using System.Diagnostics;
using DevExpress.XtraGrid;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_All_EditList : FrmDataEditList
    {
        /// <summary>
        /// Sets AllowEdit on the "_S" columns of dataGrid from two conditions: the user passes the
        /// security check and mHr_Time_Work is not locked.
        /// </summary>
        private void UpdateColumnEditing()
        {
            //Kiểm tra bị lock hay không? Nếu bị lock sẽ ko cho phép edit
            bool Allow = true;

            try
            {
                // A denied check is detected only by an exception; any exception thrown here
                // counts as "not allowed".
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERT_EDITOVER, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_INSERT_EDITOVER, DataAction.ExecuteAction, "");
            }
            catch
            {
                Allow = false;
            }
            if (Allow == true)
            {
                // The lock flag is read only when security passed, because a denied user is
                // already blocked.
                if (mHr_Time_Work.Is_lock)
                {
                    Allow = false;
                }
            }
            foreach (GridColumn gridColumn in dataGrid.ViewGrid.Columns)
            {
                // Only columns whose FieldName ends in "_S" change; every other column keeps its
                // own AllowEdit setting.
                if (gridColumn.FieldName.EndsWith("_S"))
                {
                    gridColumn.OptionsColumn.AllowEdit = Allow;
                }
            }
        }

        //NHẢY INFO TỰ ĐỘNG LEFT
        private void UpdateStatusFromFocusedRow()
        {
            try
            {
                // Negative handles, such as no focused row or a group row, are ignored.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    string newIDEmployee = grid.ViewGrid.GetFocusedRowCellValue("Name").ToString();
                    if (newIDEmployee != string.Empty)
                    {
                        //Kiêm tra trùng
                        if (employeeName != newIDEmployee)
                        {
                            // employeeName caches the last name handled, so focusing another row
                            // with the same name skips the rebuild and does not reapply the
                            // filter.
                            employeeName = newIDEmployee;//Gán lại id employee vừa click vào

                            string strEmployeeNo = grid.ViewGrid.GetFocusedRowCellValue("Employee_No").ToString();
                            string strEmployeeName = grid.ViewGrid.GetFocusedRowCellValue("Name").ToString();
                            string strIDDepartment = grid.ViewGrid.GetFocusedRowCellValue("Department").ToString();
                            string strPosition = grid.ViewGrid.GetFocusedRowCellValue("Position").ToString();
                            DateTime dtmDayToken = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("Day_Status"));

                            // The status text starts with the name and adds each non-empty part
                            // with " - ". With number E01, name An, department HR and no position,
                            // it becomes "An - E01 - An - HR - " plus the date as dd/MM/yyyy.
                            string strStatus = employeeName;

                            if (strEmployeeNo != string.Empty)
                            {
                                strStatus += " - " + strEmployeeNo;
                            }
                            if (strEmployeeName != string.Empty)
                            {
                                strStatus += " - " + strEmployeeName;
                            }
                            if (strIDDepartment != string.Empty)
                            {
                                strStatus += " - " + strIDDepartment;
                            }
                            if (strPosition != string.Empty)
                            {
                                strStatus += " - " + strPosition;
                            }
                            strStatus += " - " + dtmDayToken.Date.ToString("dd/MM/yyyy");
                            //-------- Show lên label Status -------------
                            this.statusLabel.Text = employeeName + " - " + strEmployeeNo + " - " + strIDDepartment + " - " + dtmDayToken.Date.ToString("dd/MM/yyyy");
                            //-------- Show lên label Status -------------

                            base.SetStatusMessage(strStatus, BorderStyles.HotFlat);
                            // Filters the detail grid to the focused name. Single quotes are
                            // doubled so the criteria string stays valid, turning a'b into '[Name]
                            // = 'a''b''.
                            dataGrid.ViewGrid.Columns["Name"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter, employeeName, "[Name] = " + "'" + employeeName.Replace("'", "''") + "'");
                            // Summaries are recalculated so totals cover only the filtered
                            // employee's rows.
                            dataGrid.ViewGrid.UpdateSummary();
                        }
                    }
                }
            }

            catch (GARRERIAException fe)
            {
                // Errors are passed to the exception manager and not rethrown, so a bad row does
                // not break focus handling.
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception E)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(E);
            }
        }
        private void ResetToolTipState()
        {
        }
        /// <summary>
        /// Returns the English day name from DayOfWeek unless the language is Vietnamese. In that
        /// case it looks up a resource key made from x_DayInWeek, a dot and the English name, with
        /// a short fallback. For a Sunday and x_DayInWeek "Day", the key is "Day.Sunday" and the
        /// fallback is "CN".
        /// </summary>
        private string GetLocalizedDayName(string x_DayInWeek, DateTime tmpDate)
        {
            string DayOfWeek = tmpDate.DayOfWeek.ToString();
            if (this.GARRERIAMain.Language != string.Empty)
            {
                if (this.GARRERIAMain.Language == GARRERIALanguageCollection.Vietnamese)
                {
                    // The switch matches on the upper-cased name, but the lookup key keeps the
                    // original casing, such as "Sunday".
                    switch (DayOfWeek.ToUpper())
                    {
                        case "SUNDAY":
                            DayOfWeek = GARRERIAMain.ResourceManager.GetLocalizedText(x_DayInWeek + "." + DayOfWeek, @"CN");
                            break;
                        case "MONDAY":
                            DayOfWeek = GARRERIAMain.ResourceManager.GetLocalizedText(x_DayInWeek + "." + DayOfWeek, @"T.2");
                            break;
                        case "TUESDAY":
                            DayOfWeek = GARRERIAMain.ResourceManager.GetLocalizedText(x_DayInWeek + "." + DayOfWeek, @"T.3");
                            break;
                        case "WEDNESDAY":
                            DayOfWeek = GARRERIAMain.ResourceManager.GetLocalizedText(x_DayInWeek + "." + DayOfWeek, @"T.4");
                            break;
                        case "THURSDAY":
                            DayOfWeek = GARRERIAMain.ResourceManager.GetLocalizedText(x_DayInWeek + "." + DayOfWeek, @"T.5");
                            break;
                        case "FRIDAY":
                            DayOfWeek = GARRERIAMain.ResourceManager.GetLocalizedText(x_DayInWeek + "." + DayOfWeek, @"T.6");
                            break;
                        case "SATURDAY":
                            DayOfWeek = GARRERIAMain.ResourceManager.GetLocalizedText(x_DayInWeek + "." + DayOfWeek, @"T.7");
                            break;
                    }
                }
            }
            return DayOfWeek;
        }

        /// <summary>
        /// Maps a table name to the dictionary list form type through the shared lookup helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the lookup control's entered value. A pending edit on the bound table is
        /// committed only when the lookup reports a change.
        /// </summary>
        private void OnLookupValidated(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();

                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[base.DataObject.DataSet, base.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception E)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(E);
            }
        }
        /// <summary>
        /// Each tick flips the tooltip by the parity of selectedRow. Even counts show the close
        /// text and odd counts show the open text; the counter then advances.
        /// </summary>
        private void OnBlinkTimerTick(object sender, EventArgs e)
        {
            if (selectedRow % 2 == 0)
            {
                ResetToolTipState();
                actionButton.ToolTip = "Đóng Panel Record Change";
            }
            else
            {
                actionButton.ToolTip = "Mở Panel Record Change";
            }
            selectedRow++;
        }

        /// <summary>
        /// Reads both dates from the editors and calls UpdateData on the data object. It then
        /// reloads rows for employeeCode in that range. Any failure is shown as the full exception
        /// text.
        /// </summary>
        private void OnDateRangeChanged(object sender, EventArgs e)
        {
            try
            {
                dayStart = Convert.ToDateTime(startDateEdit.DateTime.EditValue);
                dayEnd = Convert.ToDateTime(endDateEdit.DateTime.EditValue);

                mHr_Time_Work.UpdateData();
                mHr_Time_Work.LoadDataWithEmployee(string.Empty, dayStart, dayEnd, employeeCode);
            }
            catch (Exception ea)
            {
                GARRERIAMessageBox.ShowErrorMessage(ea.ToString());
            }
        }

        private void OnNoOpClick(object sender, EventArgs e)
        {
        }
        private void OnRunSqlScriptsClick(object sender, EventArgs e)
        {
            // Script runs are refused while the record is locked, matching the edit lock applied
            // to the columns.
            if (mHr_Time_Work.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HrWarning", "HrDataDisabledBecauseOfLock.Msg"));
                return;
            }
            try
            {
                // The wait dialog stays up while the scripts run synchronously on this thread.
                waitDialog = new WaitDialogForm("Running SQL Scripts", this.GARRERIAMain.ResourceManager.GetLocalizedText("HrPleaseWait.Msg", "Please wait..."), new Size(300, 50));

                Stopwatch sw = new Stopwatch();
                sw.Start();
                string ErrMessage = string.Empty;
                // A true return is treated as success. A false return shows the error text that
                // Run_SQL_Scripts filled in through the ref parameter.
                bool EnoughError = mHr_Time_Work.Run_SQL_Scripts(string.Empty, ref ErrMessage);
                waitDialog.Hide();
                waitDialog.Dispose();
                sw.Stop();
                if (EnoughError)
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HrOk", "HrSaveSuccess") + " - " + (sw.Elapsed.ToString(@"mm\:ss")));
                else
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HrError", "HrCheckAgain") + " ...... " + ErrMessage);
            }
            catch (Exception ae)
            {
                // Closes the dialog before the message box so the error is not hidden behind it,
                // then logs the exception through the exception manager.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HrError", "HrCheckAgain") + " ...... " + ae.Message);
                this.GARRERIAMain.ExceptionManager.ProcessException(ae);
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose, not during
            // finalization.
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
