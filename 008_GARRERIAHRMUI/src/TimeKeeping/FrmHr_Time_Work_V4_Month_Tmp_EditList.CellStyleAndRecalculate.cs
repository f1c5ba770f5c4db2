/*
 * Handles the time-keeping edit form's date editors, cell colouring and formula recalculation. The
 * two date handlers keep the shared dayStart and dayEnd fields in step with the editors, and
 * RecalculateColumns later reads dayStart for its lock check. The cell-style handler colours or
 * hides grid cells from their values and state colours. RecalculateColumns loads per-column
 * expressions from the work config table into unbound grid columns and the data table, then
 * recomputes every column.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList: GARRERIA.Base.Forms.FrmDataEditList
    {
        void OnFromDateChanged(object sender, EventArgs e)
        {
            // Changes made while isLoading is set are ignored, so filling the editors during a
            // load does not touch the fields.
            if (!isLoading)
            {
                if (dayEnd.CompareTo(Convert.ToDateTime(startDateEdit.DateTime.EditValue)) != 0)
                {
                    if (dayStart.CompareTo(Convert.ToDateTime(startDateEdit.DateTime.EditValue)) > 31)
                    {
                        dayEnd = dayStart;
                        startDateEdit.DateTime.EditValue = dayStart;
                        return;
                    }
                    // The date picked in the start editor is stored in dayEnd, not dayStart.
                    dayEnd = Convert.ToDateTime(startDateEdit.DateTime.EditValue);
                }
            }
        }

        void OnToDateChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                // The end editor's value goes into dayStart, is copied back into the start editor,
                // and is also stored in dayEnd. After this both fields hold the same date.
                if (dayStart.CompareTo(Convert.ToDateTime(endDateEdit.DateTime.EditValue)) != 0)
                {
                    dayStart = Convert.ToDateTime(endDateEdit.DateTime.EditValue);
                    startDateEdit.DateTime.EditValue = dayStart;
                    dayEnd = dayStart;
                }
            }
        }

        void OnGridRowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are DevExpress's non-data rows, such as group rows, so they are
                // skipped.
                if (e.RowHandle >= 0)
                {
                    // The three state-name branches behave the same way. Each looks up
                    // Hr_Time_State by primary key using the cell text. If the state's color is
                    // anything other than "WORK", it paints the cell and records the colour with
                    // the grid, keyed by column and display text.
                    if (e.Column.FieldName == "work_hours")
                    {
                        // Rows.Find needs a primary key on Hr_Time_State. A null cell value throws
                        // here, and the outer catch handles it.
                        DataRow drState = timeWorkData.DataSet.Tables["Hr_Time_State"].Rows.Find(e.CellValue.ToString());
                        if (drState != null)
                        {
                            if (drState["color"].ToString() != "WORK")
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)drState["color"]);
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Functions.String2Color((string)drState["color"]));
                            }
                        }
                    }
                    else if (e.Column.FieldName == "time_state_id_1_name")
                    {
                        DataRow drState = timeWorkData.DataSet.Tables["Hr_Time_State"].Rows.Find(e.CellValue.ToString());
                        if (drState != null)
                        {
                            if (drState["color"].ToString() != "WORK")
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)drState["color"]);
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Functions.String2Color((string)drState["color"]));
                            }
                        }
                    }
                    else if (e.Column.FieldName == "time_state_id_2_name")
                    {
                        DataRow drState = timeWorkData.DataSet.Tables["Hr_Time_State"].Rows.Find(e.CellValue.ToString());
                        if (drState != null)
                        {
                            if (drState["color"].ToString() != "WORK")
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)drState["color"]);
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Functions.String2Color((string)drState["color"]));
                            }
                        }
                    }
                    else if (e.Column.FieldName.StartsWith("date_work_"))
                    {
                        // An empty date stored as DATETIME_MIN is hidden by drawing the text in
                        // the background colour; the cell itself is left in place.
                        if (Convert.ToDateTime(e.CellValue) == GARRERIA.Base.Systems.GARRERIAMain.DATETIME_MIN)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.FieldName == "is_mistake_last_in")
                    {
                        // A zero flag in either is_mistake column paints the cell red and
                        // registers red with the grid, the same way as the state colours.
                        if (Convert.ToInt16(e.CellValue) == (Int16)(0))
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Color.Red);
                        }
                    }
                    else if (e.Column.FieldName == "is_mistake_last_out")
                    {
                        if (Convert.ToInt16(e.CellValue) == (Int16)(0))
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Color.Red);
                        }
                    }
                    else if (e.Column.ColumnType == typeof(decimal))
                    {
                        if (Convert.ToDecimal(e.CellValue) == (decimal)(0))
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are handed to the exception manager instead of being rethrown, so one bad
                // cell does not break painting of the grid.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// There are three modes. With both strings empty, expressions are reloaded from config.
        /// With p_TempCode set, ReplaceFieldValue runs. With only p_ExpressionSwap set, the code
        /// goes straight to the full recalculation.
        /// </summary>
        void RecalculateColumns(bool pCheckLock, string p_ExpressionSwap = "", string p_TempCode = "")
        {
            try
            {
                if (pCheckLock)
                {
                    // When the period starting at dayStart is locked, the method returns quietly.
                    // The finally block still calls WaitDialogHide, even though no dialog was
                    // shown.
                    if (timeWorkData.Check_LockData(dayStart))
                    {
                        return;
                    }
                }
                WaitDialogShow(string.Empty, "", "Dang cap nhat...", "Dang cap nhat...");
                String _str = String.Empty;


                if (p_ExpressionSwap == string.Empty)
                {
                    if (p_TempCode == string.Empty)
                    {
                        DataRow drConfigMW;

                        // Only columns whose Name starts with in_, out_ or hs_ are fed from
                        // config. Their row is found by the two-part key ("WORK", column name).
                        foreach (GridColumn column in grid.ViewGrid.Columns)
                        {
                            if (column.Name.StartsWith("in_") || column.Name.StartsWith("out_") || column.Name.StartsWith("hs_"))
                            {
                                drConfigMW = timeWorkData.mHr_Time_Work_Config.DataTable.Rows.Find(new object[] { "WORK", column.Name });
                                if (drConfigMW != null)
                                {
                                    if (drConfigMW[Hr_Time_Work_Config_Temp.FLD_EXPRESSION].ToString() != String.Empty)
                                    {
                                        try
                                        {
                                            // p_ExpressionSwap is reused as a scratch variable
                                            // here. This is harmless because ReplaceFieldValue
                                            // only runs when p_TempCode is set, and then this loop
                                            // is skipped.
                                            p_ExpressionSwap = drConfigMW[Hr_Time_Work_Config_Temp.FLD_EXPRESSION].ToString();
                                            // An expression is applied to both the grid column and
                                            // the data table only when it differs from the current
                                            // one, so unchanged columns are not reset.
                                            if (p_ExpressionSwap != column.UnboundExpression)
                                            {
                                                column.UnboundExpression = p_ExpressionSwap;
                                                Hr_Time_Work_V4_Tmp.SetExpression(p_ExpressionSwap, column.Name, timeWorkData.DataTable);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // A bad formula is collected into _str instead of
                                            // stopping the loop, so every faulty column is
                                            // reported in one message.
                                            _str = _str + " -> " + column.Name + " -> " + drConfigMW[Hr_Time_Work_Config_Temp.FLD_EXPRESSION].ToString() + " -> Cong thuc khong phu hop. Sai Hr_Time_Work_Config_Temp";
                                            // The expression is cleared in the in-memory config
                                            // row. The column falls back to empty for out_ columns
                                            // and to hms_start for the others. Nothing in this
                                            // method saves the config row.
                                            drConfigMW[Hr_Time_Work_Config_Temp.FLD_EXPRESSION] = String.Empty;
                                            drConfigMW.EndEdit();
                                            if (column.Name.StartsWith(("out_")))
                                            {
                                                column.UnboundExpression = "";
                                            }
                                            else
                                            {
                                                column.UnboundExpression = "hms_start";
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                if (p_TempCode != string.Empty)
                {
                    ReplaceFieldValue(p_TempCode, p_ExpressionSwap);
                }

                // If any expression failed, the error is shown and the method returns before
                // UpdateAllColumn, so no recalculation runs on a half-applied configuration.
                if (_str != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(_str);
                    return;
                }

                WaitDialogSetCaption("Dang renbevan hanh tinh toan...");
                // _str is passed by ref so UpdateAllColumn can hand back its own error text. That
                // text is shown afterwards without stopping anything.
                Hr_Time_Work_V4_Tmp.UpdateAllColumn(timeWorkData.DataTable, null, timeWorkData.mHr_Time_Work_Config.DataTable, ref _str, false);
                if (_str != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(_str);
                }
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged under the fUpdateBasic tag, and their message is
                // shown to the user.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("fUpdateBasic", ex);
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the wait dialog is
                // closed whatever happens.
                WaitDialogHide();
            }
        }
    }
}
