/*
 * Supplies the cell-coloring, header-styling and editor-validation handlers for the monthly
 * time-work edit grid. Cells are colored in two ways: some take the holiday color of a row looked
 * up in the time-work table by the cell's value, and others turn red when their own value meets a
 * fixed test. Every color painted is also recorded through grid.AddListItemCellColor with the
 * column, display text and color. Editor validation writes the edited value into dataGrid, commits
 * the binding, then calls mHr_Time_Work.EndEdit, and for amount or time columns calls
 * Check_StatusApproved. Failures are passed to GARRERIAMain.ExceptionManager.
 */
#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
#endregion


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_All_EditList : FrmDataEditList
    {
        /// <summary>
        /// Row-cell style handler. Negative row handles, such as group rows, are skipped, so only
        /// data rows are colored.
        /// </summary>
        private void ColorizeCell(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName.Equals(C_Time_Work.COL_WORK_DATE))
                    {
                        // Rows.Find searches by the table's primary key, using the work-date
                        // cell's value as the key; a null result leaves the cell's default
                        // appearance.
                        DataRow row = mHr_Time_Work.DataSet.Tables[Hr_Time_Work_V3.TABLE_NAME].Rows.Find(dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_WORK_DATE));
                        if (row != null)
                        {
                            // A row whose holiday-color text equals NAME_TYPE_NGHI_LE is not
                            // colored; any other row's color string is converted and painted.
                            if (!row[Hr_Holiday_V3.COL_HOLIDAY_COLOR].ToString().Equals(Hr_Holiday_Type_V3.NAME_TYPE_NGHI_LE))
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row[Hr_Holiday_V3.COL_HOLIDAY_COLOR]);
                                // Records the same column, display text and color that were just
                                // painted onto the cell.
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)row[Hr_Holiday_V3.COL_HOLIDAY_COLOR]));
                            }
                        }
                    }
                    else if (e.Column.FieldName.Equals(C_Time_Work.COL_REASON_ID))
                    {
                        // Same lookup as the work-date branch, but keyed by the reason-id cell
                        // value against the same table's primary key.
                        DataRow row = mHr_Time_Work.DataSet.Tables[Hr_Time_Work_V3.TABLE_NAME].Rows.Find(dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_REASON_ID));
                        if (row != null)
                        {
                            if (!row[Hr_Holiday_V3.COL_HOLIDAY_COLOR].ToString().Equals(Hr_Holiday_Type_V3.NAME_TYPE_NGHI_LE))
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row[Hr_Holiday_V3.COL_HOLIDAY_COLOR]);
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)row[Hr_Holiday_V3.COL_HOLIDAY_COLOR]));
                            }
                        }
                    }
                    else if (e.Column.FieldName.Equals(C_Time_Work.COL_CHECK_OUT1))
                    {
                        // Same lookup again, keyed by the check-out value.
                        DataRow row = mHr_Time_Work.DataSet.Tables[Hr_Time_Work_V3.TABLE_NAME].Rows.Find(dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_CHECK_OUT1));
                        if (row != null)
                        {
                            if (!row[Hr_Holiday_V3.COL_HOLIDAY_COLOR].ToString().Equals(Hr_Holiday_Type_V3.NAME_TYPE_NGHI_LE))
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row[Hr_Holiday_V3.COL_HOLIDAY_COLOR]);
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)row[Hr_Holiday_V3.COL_HOLIDAY_COLOR]));
                            }
                        }
                    }
                    // A new if chain begins here, independent of the lookup chain above; within
                    // it, the first matching branch wins.
                    if (e.Column.FieldName.Equals(C_Time_Work.COL_ABSENT_BREAK_NAME))
                    {
                        if (dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_ABSENT_BREAK_NAME).ToString() != null)
                        {
                            if (dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_ABSENT_BREAK_NAME).ToString().Length > 0)
                            {
                                // The comparison is on the uppercased text, so both "t" and "T"
                                // select the fixed color string.
                                if (dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_ABSENT_BREAK_NAME).ToString().ToUpper().Equals("T"))
                                {
                                    e.Appearance.BackColor = Functions.String2Color("255,150,100");
                                    grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color("255,150,100"));
                                }
                            }
                                
                        }
                    }
                    else if (e.Column.FieldName.Equals(C_Time_Work.COL_ABSENT_BREAK_NAME_OLD))
                    {
                        if (dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_ABSENT_BREAK_NAME_OLD).ToString() != null)
                        {
                            if (dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_ABSENT_BREAK_NAME_OLD).ToString().Length > 0)
                            {
                                if (dataGrid.ViewGrid.GetRowCellValue(e.RowHandle, C_Time_Work.COL_ABSENT_BREAK_NAME_OLD).ToString().ToUpper().Equals("T"))
                                {
                                    e.Appearance.BackColor = Functions.String2Color("255,150,100");
                                    grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color("255,150,100"));
                                }
                            }

                        }
                    }
                    else if (e.Column.FieldName.Equals(C_Time_Work.COL_LATE_IN1))
                    {
                        // DBNull is ruled out before conversion; only a value of exactly 5 turns
                        // the cell red (4 or 6 stay unchanged). Non-numeric text or a value
                        // outside the Int16 range makes Convert throw, which is handled by the
                        // catch below.
                        if (!(e.CellValue is DBNull) && System.Convert.ToInt16(e.CellValue) == 5)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                    else if (e.Column.FieldName.Equals(C_Time_Work.COL_EARLY_OUT1))
                    {
                        if (!(e.CellValue is DBNull) && System.Convert.ToInt16(e.CellValue) == 5)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                    else if (e.Column.FieldName.EndsWith(C_Time_Work.POSTFIX_AMOUNT))
                    {
                        // Any nonzero amount is marked, e.g. 0.00 stays plain while -1.5 or 3
                        // turns red.
                        if (!(e.CellValue is DBNull) && Convert.ToDecimal(e.CellValue) != 0)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                    else if (e.Column.FieldName.Equals(C_Shift_Error.COL_TIME1))
                    {
                        // Marks text longer than four characters, e.g. "0800" stays plain while
                        // "08:00" turns red; a DBNull value prints as empty and stays plain.
                        if (((object)e.CellValue).ToString().Length > 4)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised while styling a cell are handed to the exception manager rather
                // than escaping the grid's paint handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Whenever tree focus changes, resizes the row indicator to fit the current row count and
        /// clears the status text.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            statusLabel.Text = "";
        }

        /// <summary>
        /// Turns on header word wrap for real columns; null columns are skipped and any exception
        /// is swallowed silently.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
            }
            catch { }
        }

        #region Event

        /// <summary>
        /// The branches are tested in order and the first match wins, so a column starting with
        /// COL_WORK_MONTH gets bold blue even if it also ends with a time or amount postfix.
        /// </summary>
        private void DrawColumnHeaderStyle(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    if (e.Column.FieldName.StartsWith(C_Time_Work.COL_WORK_MONTH))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(C_Time_Work.COL_AL_NET))
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(C_Time_Work.COL_REMAIN_COMP))
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.EndsWith(C_Time_Work.POSTFIX_TIME))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        // This sets the column's cell background, not just the header, so every
                        // cell in time columns shows light green once the header is drawn.
                        e.Column.AppearanceCell.BackColor = Color.LightGreen;
                    }
                    else if (e.Column.FieldName.EndsWith(C_Time_Work.POSTFIX_AMOUNT))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Column.AppearanceCell.BackColor = Color.LightPink;
                    }
                }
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
		
		
        /// <summary>
        /// Delegates to UpdateStatusFromFocusedRow each time the focused row changes.
        /// </summary>
        private void HandleFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateStatusFromFocusedRow();
        }

        /// <summary>
        /// Only ever sets Cancel to false, and only when the focused row has a shift id that is
        /// neither null nor DBNull; otherwise Cancel keeps the value it arrived with.
        /// </summary>
        private void ValidateFocusedCell(object sender, CancelEventArgs e)
        {
            object shiftId = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, C_Work_Shift.COL_WORK_SHIFT_ID);
            if (shiftId != null && !shiftId.Equals(DBNull.Value))
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Commits editor values straight into the data source during validation instead of waiting
        /// for the grid to post them.
        /// </summary>
        private void ValidateEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                GridView view = (GridView)sender;

                // Get the editor in  the view
                BaseEdit edit = view.ActiveEditor;
                GridColumn col;
                int rowHandle;
                // For editors other than LookUpEdit, a DateEdit with a non-null Tag writes its
                // value early when a column and a data row are focused; the general write below
                // still runs afterwards.
                if (view.ActiveEditor as LookUpEdit == null)
                {
                    switch (true)
                    {
                        case true when view.ActiveEditor is DateEdit && edit != null:
                            if (edit.Tag != null)
                            {

                                if (view.FocusedColumn != null)
                                {
                                    if (view.FocusedRowHandle >= 0)
                                    {
                                        GridColumn column = view.FocusedColumn;
                                        int rowHandle1 = view.FocusedRowHandle;
                                        dataGrid.SetValue(rowHandle1, column.FieldName, e.Value);
                                        // EndCurrentEdit on the binding manager for dataGrid's
                                        // source and member pushes the pending change into the
                                        // bound row.
                                        dataGrid.BindingContext[dataGrid.DataSource, dataGrid.DataMember].EndCurrentEdit();
                                    }
                                }
                            }

                            break;

                    }
                }

                // Runs for every editor type: the focused cell receives e.Value, the binding is
                // committed, and only then is mHr_Time_Work.EndEdit called, so the model sees the
                // updated row.
                col = view.FocusedColumn;
                rowHandle = view.FocusedRowHandle;
                dataGrid.SetValue(rowHandle, col.FieldName, e.Value);
                dataGrid.BindingContext[dataGrid.DataSource, dataGrid.DataMember].EndCurrentEdit();
                mHr_Time_Work.EndEdit();
                // The field name is uppercased before the suffix test, so it is the uppercase form
                // that gets compared with the postfix constants.
                if (col.FieldName.ToUpper().EndsWith(C_Time_Work.POSTFIX_AMOUNT) || col.FieldName.ToUpper().EndsWith(C_Time_Work.POSTFIX_TIME))
                {
                    // Passes the focused data row and the edited column name to
                    // Check_StatusApproved, only for amount and time columns.
                    string messError = mHr_Time_Work.Check_StatusApproved(dataGrid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		
        
        #endregion

    }


}
