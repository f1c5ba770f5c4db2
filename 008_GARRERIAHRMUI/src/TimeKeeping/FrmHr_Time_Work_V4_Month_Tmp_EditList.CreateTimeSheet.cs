/*
 * Builds and recalculates one work day's time sheet for this monthly time-keeping list, and keeps
 * the date pickers and period fields in step with the chosen report period. CreateTimeSheet runs a
 * chain of steps: the lock and future-date checks, saving pending grid edits, server procedures
 * that create and calculate the day's rows into a local DataSet, optional clearing of formula
 * columns, two system calculation checks, an overtime procedure, saving, and copying the refreshed
 * rows back into the grid's table. It reads lastRefreshDate and periodFrom, which
 * PeriodComboChanged sets, so a period must be chosen before a run. Failures come back as false
 * plus text in the ref message, and caught exceptions are reported the same way.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Security.Cryptography;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using System.Data.Common;
using DevExpress.Pdf;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMReport.TimeKeeping;
using GARRERIA.HRMReport.PR;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : FrmDataEditList
	{

        /// <summary>
        /// Returns true only when every step passes or ends with an empty message. On false,
        /// arg_ResultMessage holds the reason, placed after whatever text the caller passed in, so
        /// messages from several calls build up in one string.
        /// </summary>
        private bool CreateTimeSheet(DateTime arg_DayWork, string arg_EmployeeIDs, string arg_Caption, bool arg_DeleteData, ref string arg_ResultMessage)
        {
            // Messages passed in are kept aside so the checks below only see this day's messages.
            string _PriorMessage = arg_ResultMessage;
            arg_ResultMessage = string.Empty;
            try
            {
                // A locked month stops the run before anything is saved or calculated.
                if (Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain, timeWorkTypeId, arg_DayWork) == true)
                {
                    arg_ResultMessage = arg_ResultMessage + GARRERIAMain.ResourceManager.GetLocalizedText(Messages.ChangeDataLockMonth, BaseGARRERIANames.Month) + Literals.NewLine + arg_DayWork.ToString(Literals.ddMMyyyy);
                    return false;
                }

                // CompareTo must be greater than zero, so a day equal to the server's current date
                // is allowed and only later days are refused.
                DateTime _OurrentDate = Functions.GetShortDateTimeServer(GARRERIAMain);
                if (arg_DayWork.CompareTo(_OurrentDate) > 0)
                {
                    arg_ResultMessage = arg_ResultMessage + GARRERIAMain.ResourceManager.GetLocalizedText(BaseGARRERIANames.DateCanNotComputingTimeWork, BaseGARRERIANames.CreateTimeSheet) + Literals.NewLine + arg_DayWork.ToString(Literals.ddMMyyyy);
                    return false;
                }

                // Pending grid edits are saved before the day's rows are rebuilt on the server.
                if (timeWorkData.HasChanged())
                {
                    UpdateRecord();
                }

                WaitDialogShow();
                WaitDialogSetCaption(arg_Caption + Environment.NewLine + BaseGARRERIANames.DataPreparation);

                if (Hr_Time_Work_V4_Tmp.GetUsp_CreateTimeSheetHrTimeWorkV4(GARRERIAMain, arg_DayWork, timeWorkTypeId, ref arg_ResultMessage, arg_EmployeeIDs) == false)
                {
                    return false;
                }

                WaitDialogSetCaption(arg_Caption + Environment.NewLine + BaseGARRERIANames.DataComputing);

                DataSet _DataSet = new DataSet();

                // Fills _DataSet with the tables read below: the main time-work table, the
                // variable table and the column definitions table.
                if (Hr_Time_Work_V4_Tmp.GetUsp_CalculateHrTimeWorkV4(GARRERIAMain, _DataSet, arg_DayWork, timeWorkTypeId, ref arg_ResultMessage, arg_EmployeeIDs) == false)
                {
                    return false;
                }

                // Runs right after the calculation fills the DataSet, before any formula or check
                // below.
                Hr_Time_Work_V4_Tmp.LoadVariablesStatic(GARRERIAMain, _DataSet.Tables[Hr_Time_Work_V4_Tmp_Var.GARRERIA_TableName]);

                // Indexing a DataTableCollection by a missing name gives null, so the Rows access
                // below would throw and end in the catch block with the exception text. This same
                // table is passed to the formulas, both checks and UpdateData.
                DataTable _DataTable = _DataSet.Tables[Hr_Time_Work_V4_Tmp.FullGARRERIA_TableName];

                if (_DataTable.Rows.Count > 0)
                {
                    if (arg_DeleteData == true)
                    {
                        WaitDialogSetCaption(arg_Caption + Environment.NewLine + Messages.ClearData);

                        // Only non-system columns whose name starts with D1, that have a formula
                        // and no label, and whose formula is not an AddColumn are cleared. Any
                        // message from a formula stops the run.
                        foreach (DataRow r in _DataSet.Tables[Hr_Time_Work_Column.TableName].Rows)
                        {
                            string _FormulaName = r[Hr_Time_Work_Column.NColumn].ToString();
                            string _Formula = r[Hr_Time_Work_Column.NFormula].ToString();
                            // A non-numeric formula type makes Convert.ToInt32 throw, which also
                            // ends in the catch block.
                            int _FormulaType = Convert.ToInt32(r[Hr_Time_Work_Column.NFormulaType].ToString());
                            // Delete Data
                            if (_FormulaName.StartsWith(Hr_Time_Work_Column.D1))
                            {
                                if (Convert.ToBoolean(r[Hr_Time_Work_Column.NIsSysColumn]) == false)
                                {
                                    if (_Formula.Length > 0)
                                    {
                                        if (r[Hr_Time_Work_Column.NColumnLabel].ToString().Length == 0)
                                        {
                                            if (!_Formula.StartsWith(Literals.AddColumn))
                                            {
                                                WaitDialogSetCaption(arg_Caption + Environment.NewLine + GARRERIAMain.ResourceManager.GetLocalizedText(Messages.ClearData, Messages.ClearDataColumn) + _FormulaName);

                                                // Each placeholder is replaced with a date written
                                                // as four-digit year, two-digit month and two-digit
                                                // day with no separators, the same format used for
                                                // the work day below.
                                                _Formula = _Formula.Replace(QueryNames.FromDate, lastRefreshDate.ToString(Literals.yyyyMMdd));
                                                _Formula = _Formula.Replace(QueryNames.ToDate, periodFrom.ToString(Literals.yyyyMMdd));

                                                _Formula = _Formula.Replace(Hr_Time_Work_Column.TimeWork, arg_DayWork.ToString(Literals.yyyyMMdd));

                                                // Each formula runs over the whole _DataTable, so
                                                // columns are cleared in the order their rows appear
                                                // in the column definitions table.
                                                MiroRiaFormulaColumn.RunFormulaColumn(GARRERIAMain, _DataTable, Hr_Time_Work_V4_Tmp.TableName, _FormulaName, _Formula, ref arg_ResultMessage, _FormulaType, string.Empty, Hr_Time_Work_V4_Tmp.SPfrUpdate);
                                                if (arg_ResultMessage != string.Empty)
                                                {
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    WaitDialogSetCaption(arg_Caption + Environment.NewLine + BaseGARRERIANames.Execution);

                    // When ParaSQL is null the parameters are skipped, but the null value is still
                    // passed to both calculation checks.
                    if (timeWorkData.ParaSQL != null)
                    {
                        // The names look crossed: FromDate gets lastRefreshDate, which the period
                        // combo sets to the period start, and ToDate gets periodFrom, which it
                        // sets to the period end. The clear-data formulas above map the same two
                        // fields the same way.
                        timeWorkData.ParaSQL[QueryNames.FromDate] = Literals.Zero + lastRefreshDate.ToString(Literals.yyyyMMdd) + Literals.Zero;
                        timeWorkData.ParaSQL[QueryNames.ToDate] = Literals.Zero + periodFrom.ToString(Literals.yyyyMMdd) + Literals.Zero;
                        timeWorkData.ParaSQL[QueryNames.DayWork] = Literals.Zero + arg_DayWork.ToString(Literals.yyyyMMdd) + Literals.Zero;
                        timeWorkData.ParaSQL[QueryNames.Year] = Literals.Zero + arg_DayWork.ToString(Literals.yyyy) + Literals.Zero;
                        timeWorkData.ParaSQL[QueryNames.Month] = Literals.Zero + arg_DayWork.ToString(Literals.MM) + Literals.Zero;
                        // The extra filter uses the form's employeeId field, not arg_EmployeeIDs.
                        timeWorkData.ParaSQL[QueryNames.WhereExtra] = Functions.PopulateString(employeeId);
                    }

                    WaitDialogSetCaption(arg_Caption + Environment.NewLine + BaseGARRERIANames.Execution);

                    // First check, with both flags false. A false result with an empty message
                    // does not stop the run.
                    if (Functions.CheckSysFormCalculation(GARRERIAMain, this.Name, timeWorkData.ParaSQL, _DataSet.Tables[Hr_Time_Work_V4_Tmp.FullGARRERIA_TableName], false, false, ref arg_ResultMessage, Hr_Time_Work_V4_Tmp.SPfrUpdate) == false)
                    {
                        if (arg_ResultMessage != string.Empty)
                        {
                            return false;
                        }
                    }

                    // Clearing here drops any text the first check left without stopping, so only
                    // the steps below can fail the run from this point.
                    arg_ResultMessage = string.Empty;

                    WaitDialogSetCaption(arg_Caption + Environment.NewLine + Messages.UpdateInformationEmployee);
                    // ForUpdateEmloyee reports problems only through the message, which is checked
                    // right after.
                    Hr_Time_Work_V4_Tmp.ForUpdateEmloyee(_DataTable, GARRERIAMain, _DataSet, arg_DayWork, ref arg_ResultMessage);

                    if (arg_ResultMessage != string.Empty)
                    {
                        return false;
                    }

                    // A failure here stops the run before the second check.
                    if (Hr_Time_Work_Ot_Max.GetUsp_Usp_CreateTimeSheetHrTimeWorkOTMax(GARRERIAMain, arg_DayWork, timeWorkTypeId, ref arg_ResultMessage, arg_EmployeeIDs, string.Empty, string.Empty) == false)
                    {
                        return false;
                    }

                    WaitDialogSetCaption(arg_Caption + Environment.NewLine + Messages.CheckError);
                    // Second check, with both flags true, run after the overtime procedure so it
                    // sees those results.
                    if (Functions.CheckSysFormCalculation(GARRERIAMain, this.Name, timeWorkData.ParaSQL, _DataSet.Tables[Hr_Time_Work_V4_Tmp.FullGARRERIA_TableName], true, true, ref arg_ResultMessage, Hr_Time_Work_V4_Tmp.SPfrUpdate) == false)
                    {
                        if (arg_ResultMessage != string.Empty)
                        {
                            return false;
                        }
                    }

                    WaitDialogSetCaption(arg_Caption + Environment.NewLine + BaseGARRERIANames.SaveInformation);

                    // A false result with an empty message falls through and the method still
                    // returns true.
                    if (Hr_Time_Work_V4_Tmp.UpdateData(GARRERIAMain, _DataSet.Tables[Hr_Time_Work_V4_Tmp.FullGARRERIA_TableName], ref arg_ResultMessage) == true)
                    {
                        // The grid rows are refreshed only when specific employee IDs were given.
                        if (arg_EmployeeIDs != string.Empty)
                        {
                            // Start and end are both arg_DayWork, so only that day's rows are
                            // loaded.
                            DataTable _DataSubTable = Hr_Time_Work_V4_Tmp.GetUsp_LoadDataMonthHrTimeWorkV4(GARRERIAMain, arg_DayWork, arg_DayWork, timeWorkTypeId, ref arg_ResultMessage, arg_EmployeeIDs);

                            if (_DataSubTable != null)
                            {
                                foreach (DataRow r in _DataSubTable.Rows)
                                {
                                    // Find requires the grid table's primary key to be sheet
                                    // number, employee ID and type ID, in that order; without a
                                    // primary key it throws. Loaded rows with no match in the grid
                                    // are skipped.
                                    DataRow rocTimeSheet = timeWorkData.DataTable.Rows.Find(new object[] { r[Hr_Time_Work_Month_Tmp.NSheetNo], r[Hr_Time_Work_Month_Tmp.NEmployeeID], timeWorkTypeId });

                                    if (rocTimeSheet != null)
                                    {
                                        // Only columns present in both tables are copied, so extra
                                        // columns on either side are left alone.
                                        foreach (DataColumn r1 in _DataSubTable.Columns)
                                        {
                                            if (timeWorkData.DataTable.Columns.Contains(r1.ColumnName))
                                            {
                                                rocTimeSheet[r1.ColumnName] = r[r1.ColumnName];
                                            }
                                        }
                                        rocTimeSheet.EndEdit();
                                    }
                                }
                                // AcceptChanges marks every pending change in the grid's DataSet
                                // as unchanged, including the values just copied.
                                timeWorkData.DataSet.AcceptChanges();
                            }
                            else if (arg_ResultMessage != string.Empty)
                            {
                                return false;
                            }
                        }
                    }
                    else
                        if (arg_ResultMessage != string.Empty)
                    {
                        return false;
                    }
                }
                else
                {
                    // An empty calculation result is reported as not found and nothing is cleared,
                    // checked or saved.
                    arg_ResultMessage = arg_ResultMessage + Messages.RecordNotFound;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception text is appended, so messages set by earlier steps stay in front
                // of it.
                arg_ResultMessage = arg_ResultMessage + ex.Message;
                return false;
            }
            finally
            {
                // Runs on every exit, including the two early returns made before the wait dialog
                // is shown. The caller's prior text goes in front of this day's messages.
                arg_ResultMessage = _PriorMessage + arg_ResultMessage;
                WaitDialogHide();
            }
        }

        /// <summary>
        /// Clamps the selected period to the server date, then stores its start and end in the form
        /// fields that CreateTimeSheet and the date pickers use. For a period running from the 1st
        /// to the 31st when the server date is the 15th, DayEnd becomes the 15th; a period wholly
        /// in the future has both ends set to the server date.
        /// </summary>
        private void PeriodComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Changes raised while isLoading is true are ignored.
                if (isLoading == false)
                {
                    DateTime _OurrentDate = Functions.GetShortDateTimeServer(GARRERIAMain);
                    ReportPeriod _ReportPeriod = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                       
                        if (_ReportPeriod.DayEnd.CompareTo(_OurrentDate) > 0)
                        {
                            _ReportPeriod.DayEnd = _OurrentDate;
                        }

                        if (_ReportPeriod.DayStart.CompareTo(_OurrentDate) > 0)
                        {
                            _ReportPeriod.DayStart = _OurrentDate;
                        }
                    
                    // lastRefreshDate repeats the start and periodFrom repeats the end;
                    // CreateTimeSheet substitutes them into formulas and query parameters.
                    dayStart = (DateTime)(_ReportPeriod.DayStart);
                    dayEnd = (DateTime)(_ReportPeriod.DayEnd);
                    lastRefreshDate = (DateTime)(_ReportPeriod.DayStart);
                    periodFrom = (DateTime)(_ReportPeriod.DayEnd);

                    // Bounds are set before EditValue, so the new value falls inside the allowed
                    // range.
                    endDateEdit.DateTime.Properties.MaxValue = _ReportPeriod.DayEnd;
                    endDateEdit.DateTime.Properties.MinValue = _ReportPeriod.DayStart;

                    // The end editor is given the period start here, and the start editor is given
                    // the period end below.
                    endDateEdit.DateTime.EditValue = dayStart;

                    startDateEdit.DateTime.Properties.MaxValue = _ReportPeriod.DayEnd;
                    startDateEdit.DateTime.Properties.MinValue = _ReportPeriod.DayStart;

                    startDateEdit.DateTime.EditValue = dayEnd;
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; any other exception goes on to the
                // caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
