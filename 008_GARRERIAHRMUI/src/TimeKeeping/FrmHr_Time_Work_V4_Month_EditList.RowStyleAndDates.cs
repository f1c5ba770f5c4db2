/*
 * Handles the monthly timekeeping edit list's refresh button, its two date pickers, per-cell grid
 * styling and formula recalculation. The date handlers keep the startDate and endDate fields in
 * step with the picker values, and RecalculateColumns later passes endDate to the lock check.
 * OnRowCellStyle colours or hides cells as the grid paints them, reading colours from the
 * Sys_Customer table of timeWorkBusiness and passing each chosen colour to
 * grid.AddListItemCellColor. RecalculateColumns loads column formulas from the Formula config rows
 * into the grid's unbound expressions and the DataTable, then calls
 * Hr_Time_Work_V4.UpdateAllColumn unless a formula failed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        #region Grid Events Handler
        /// <summary>
        /// Refresh button handler; its only work is ApplyGridFilter.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            this.ApplyGridFilter();
        }
        private void OnStartDateChanged(object sender, EventArgs e)
        {
            // Ignored while IsLoading is set, so value changes made during loading leave startDate
            // untouched.
            if (IsLoading) return;

            // The comparison is against the end picker's value, not the start picker's; nothing
            // changes when startDate already equals it.
            if (startDate.CompareTo(Convert.ToDateTime(EndDatePicker.DateTime.EditValue)) != 0)
            {
                // Example: endDate is day 31 and the end picker shows day 15, so startDate becomes
                // day 31, the end picker is set back to day 31, and the handler returns.
                if (endDate.CompareTo(Convert.ToDateTime(EndDatePicker.DateTime.EditValue)) > 0)
                {
                    startDate = endDate;
                    EndDatePicker.DateTime.EditValue = endDate;
                    return;
                }
                // Otherwise startDate takes the end picker's value, which at this point is on or
                // after endDate.
                startDate = Convert.ToDateTime(EndDatePicker.DateTime.EditValue);
            }
        }

        private void OnEndDateChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            // Whenever endDate differs from the start picker's value, endDate, the end picker and
            // startDate are all set to that value, leaving the range as a single day.
            if (endDate.CompareTo(Convert.ToDateTime(StartDatePicker.DateTime.EditValue)) != 0)
            {
                endDate = Convert.ToDateTime(StartDatePicker.DateTime.EditValue);
                // If this assignment raises the handler again, endDate already equals the start
                // picker's value, so the comparison above stops any repeat.
                EndDatePicker.DateTime.EditValue = endDate;
                startDate = endDate;
            }
        }
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Group rows and special rows such as the new-item row have negative handles, so
                // only data rows are styled.
                if (e.RowHandle >= 0)
                {
                    switch (e.Column.FieldName)
                    {
                        // Customer, Department and Project all look up the cell's text as a
                        // primary key in the Sys_Customer table; Find needs that table to have a
                        // primary key, and a failure goes to the outer catch.
                        case "Customer":
                            {
                                DataRow dr =
                                    timeWorkBusiness.DataSet.Tables[Tables.Sys_Customer].Rows.Find(e.CellValue.ToString());
                                if ((dr != null))
                                {
                                    // An empty Color leaves the default appearance; a non-empty
                                    // one paints the cell and registers the same colour with the
                                    // grid.
                                    if (dr["Color"].ToString() != "")
                                    {
                                        e.Appearance.BackColor = dr["Color"].ToString().String2Color();
                                        // The grid is given the cell's display text, not the raw
                                        // key, together with the colour.
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), dr["Color"].ToString().String2Color());
                                    }
                                }
                                break;
                            }
                        case "Department":
                            {
                                DataRow dr =
                                    timeWorkBusiness.DataSet.Tables[Tables.Sys_Customer].Rows.Find(e.CellValue.ToString());
                                if ((dr != null))
                                {
                                    if (dr["Color"].ToString() != "")
                                    {
                                        e.Appearance.BackColor = dr["Color"].ToString().String2Color();
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), dr["Color"].ToString().String2Color());
                                    }
                                }
                                break;
                            }
                        case "Project":
                            {
                                DataRow dr = timeWorkBusiness.DataSet.Tables[Tables.Sys_Customer].Rows.Find(e.CellValue.ToString());
                                if ((dr != null))
                                {
                                    if (dr["Color"].ToString() != "")
                                    {
                                        e.Appearance.BackColor = dr["Color"].ToString().String2Color();
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), dr["Color"].ToString().String2Color());
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                // Phase columns hold dates, and DATETIME_MIN marks an empty date;
                                // it is hidden by drawing the text in the background colour rather
                                // than cleared. The break ends the case whether or not the value
                                // matched.
                                if (e.Column.FieldName.StartsWith("Phase"))
                                {
                                    if (e.CellValue != null && e.CellValue != DBNull.Value)
                                    {
                                        if (Convert.ToDateTime(e.CellValue) == GARRERIAMain.DATETIME_MIN)
                                        {
                                            e.Appearance.ForeColor = e.Appearance.BackColor;
                                        }
                                    }
                                    break;
                                }
                                // For the CYRADEX customer only, "D" and "PC" columns hold dates
                                // and get the same hidden-empty-date rule, then stop at the break
                                // so the decimal zero rule is never reached.
                                if ((int)GARRERIAMain.Customer == (int)eCustomer.CYRADEX)
                                {
                                    if (e.Column.FieldName.StartsWith("D") || e.Column.FieldName.StartsWith("PC"))
                                    {
                                        try
                                        {
                                            {
                                                if (e.CellValue != null)
                                                {
                                                    if (e.CellValue != DBNull.Value)
                                                    {
                                                        if (e.CellValue.ToString() != "")
                                                        {
                                                            if (Convert.ToDateTime(e.CellValue) == GARRERIAMain.DATETIME_MIN)
                                                            {
                                                                e.Appearance.ForeColor = e.Appearance.BackColor;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A conversion failure here goes on to the outer catch
                                            // below.
                                            throw ex;
                                        }
                                        break;
                                    }
                                }
                                // htmlToHours and HInScheduleExist are flag columns: a value of 1
                                // turns the cell red and registers red with the grid, and DBNull
                                // is checked before the Int16 conversion.
                                if (e.Column.FieldName == "htmlToHours")
                                {
                                    if (e.CellValue != DBNull.Value && Convert.ToInt16(e.CellValue) == 1)
                                    {
                                        e.Appearance.BackColor = Color.Red;
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Color.Red);
                                    }
                                }
                                else if (e.Column.FieldName == "HInScheduleExist")
                                {
                                    if (e.CellValue != DBNull.Value && Convert.ToInt16(e.CellValue) == 1)
                                    {
                                        e.Appearance.BackColor = Color.Red;
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Color.Red);
                                    }

                                }
                                else if (e.Column.ColumnType == typeof(decimal))
                                {
                                    // Decimal zeros are hidden the same way, so only non-zero
                                    // amounts are visible; a null CellValue converts to 0 and is
                                    // hidden too.
                                    if (Convert.ToDecimal(e.CellValue) == 0) 
                                    {
                                        e.Appearance.ForeColor = e.Appearance.BackColor;
                                    }
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception exception)
            {
                // Styling errors go to the exception manager instead of escaping the paint event.
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        #endregion
        #region Function handler
        /// <summary>
        /// pwbShow turns on the lock check; when pwbCaption and pwbDescription are both non-empty,
        /// formulas are reloaded into the columns and ReplaceRowValue runs before the
        /// recalculation.
        /// </summary>
        private void RecalculateColumns(bool pwbShow, string pwbCaption = "", string pwbDescription = "")
        {
            try
            {
                if (pwbShow)
                {
                    // When Check_LockData(endDate) returns true nothing is recalculated; the
                    // finally block still calls WaitDialogHide although no dialog was shown.
                    if (timeWorkBusiness.Check_LockData(endDate))
                    {
                        return;
                    }
                }
                WaitDialogShow(string.Empty, "", ResourceLanguageManager.LanguageString(ResoureLanguageSYS.QTHT_CaptionProcess), ResourceLanguageManager.LanguageString(ResourceLanguageHR.ProcessingData));
                // mstrEx collects formula error text; if it is non-empty after the loop,
                // UpdateAllColumn is skipped.
                string mstrEx = string.Empty;
                if (pwbCaption != string.Empty)
                {
                    if (pwbDescription != string.Empty)
                    {
                        //Nếu công thức cần process cũng là cái đang bị sửa -> Thay đổi cột
                        DataRow drResult = null;
                        foreach (GridColumn gridColumn in grid.ViewGrid.Columns)
                        {
                            // Only columns whose Name starts with B, D or PC are considered, and
                            // only those for which CheckColumnIsExpressionNew returns text get a
                            // config lookup.
                            if (gridColumn.Name.StartsWith("B") || gridColumn.Name.StartsWith("D") || gridColumn.Name.StartsWith("PC"))
                            {
                                if (timeWorkBusiness.CheckColumnIsExpressionNew(gridColumn.Name) != string.Empty)
                                {
                                    // Config rows are found by a two-part key: the Formula enum's
                                    // hash code as text and the column name.
                                    drResult =
                                        timeWorkBusiness.mHr_Time_Work_Config.DataTable.Rows.Find(
                                            new object[]
                                            {
                                                (eHR_Time_Work_Config.Formula).GetHashCode().ToString(),
                                                gridColumn.Name
                                            });
                                    if (drResult != null)
                                    {
                                        if (drResult[Hr_Time_Config.Expression].ToString() != string.Empty)
                                        {
                                            try
                                            {
                                                // pwbCaption is reused to hold the formula, so after
                                                // the loop it holds the last formula read, not the
                                                // caller's caption.
                                                pwbCaption = drResult[Hr_Time_Config.Expression].ToString();
                                                // Assigning only on change avoids re-running
                                                // SetExpression on the DataTable for formulas the
                                                // column already has.
                                                if (pwbCaption != gridColumn.UnboundExpression)
                                                {
                                                    //Nếu có thay đổi thì mới set
                                                    gridColumn.UnboundExpression = pwbCaption;
                                                    Hr_Time_Work_V4.SetExpression(pwbCaption, gridColumn.Name, timeWorkBusiness.DataTable);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // args[0] starts from mstrEx, so each failed
                                                // column's message is appended after the earlier
                                                // ones.
                                                string[] args = { mstrEx };
                                                args[0] =
                                                    ResourceLanguageManager.LanguageString(12091) + Environment.NewLine + args[0] + " " +
                                                       gridColumn.Name + " ";
                                                args[0] +=
                                                    ResourceLanguageManager.LanguageString(12089) + " ";
                                                args[0] +=
                                                    drResult[Hr_Time_Config.Expression].ToString() + " " + //Công thức 
                                                    ResourceLanguageManager.LanguageString(12104) + Environment.NewLine + Environment.NewLine;
                                                mstrEx = $@"{args[0]}";
                                                // The failing formula is blanked in the config row
                                                // and the column falls back to a default expression:
                                                // D columns to HourROUND(TimeWork), B and PC columns
                                                // to the ReturnValue/SetDefault expression.
                                                drResult[Hr_Time_Config.Expression] = string.Empty;
                                                drResult.EndEdit();
                                                if (gridColumn.Name.StartsWith("D"))
                                                {
                                                    gridColumn.UnboundExpression = "HourROUND(TimeWork);";
                                                }
                                                else
                                                {
                                                    gridColumn.UnboundExpression =
                                                        "Value = ReturnValue('', null, null, colTimeWork.Customer); SetDefault(Value);";

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (pwbDescription != string.Empty)
                    {
                        // ReplaceRowValue receives pwbCaption as the loop left it, which may be a
                        // formula rather than the value passed in.
                        ReplaceRowValue(pwbDescription, pwbCaption);
                    }
                }

                // Any formula error stops here: the collected message is shown and UpdateAllColumn
                // is not called.
                if (mstrEx != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(mstrEx);
                }
                else
                {
                    WaitDialogSetCaption(ResourceLanguageManager.LanguageString(ResoureLanguageSYS.QTHT_CaptionProcessing));
                    // The last argument is true only when btnProcess's caption equals resource
                    // string 12083, so the button's current caption decides the flag passed to
                    // UpdateAllColumn.
                    Hr_Time_Work_V4.UpdateAllColumn(timeWorkBusiness.DataTable, null, timeWorkBusiness.mHr_Time_Work_Config.DataTable, ref mstrEx, ResourceLanguageManager.LanguageString(12083) == btnProcess.Caption);
                    if (mstrEx != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(mstrEx);
                    }
                }
            }
            catch (Exception exception)
            {
                // Unexpected errors are logged against Hr_Time_Work and shown to the user.
                ExceptionManager.SaveLogError(Tables.Hr_Time_Work, exception);
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
            finally
            {
                // Runs on every path, including the early return after the lock check.
                WaitDialogHide();
            }
        }
        #endregion
    }
}
