/*
 * Handles grid and tree-list events for a time-work edit list: writing edited cell values back
 * into the bound rows, refreshing the shift plan when a row's work-time ID changes, and styling
 * column headers and cells by field-name pattern. GridValidatingCell commits the editor value to
 * the grid, the binding context and mHr_Time_Work before it hands the row to the business checks,
 * so the DataRow they receive already holds the new value. FocusedNodeChanged turns the focused
 * tree node into searchText and reapplies the grid filter. ApplyRowCellColors colors cells from
 * the Hr_Work_Time color field and from flag or zero values, and records each color through
 * grid.AddListItemCellColor.
 */
using System;
using System.Data;
using System.Drawing;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.Common;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
        /// <summary>
        /// Runs per validated cell: stores e.Value into the focused row, ends editing, then runs
        /// status checks for columns ending in _STT or _HR and a shift-plan update when
        /// WORK_TIME_ID changes.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                // Date editors that carry a Tag get their value written and committed here; the
                // same write happens again below for every editor type.
                if (!(gridview.ActiveEditor is LookUpEdit) && ((gridview.ActiveEditor is DateEdit) && (edit != null)))
                {
                    if ((edit.Tag != null) && (gridview.FocusedColumn != null))
                    {
                        if (gridview.FocusedRowHandle >= 0)
                        {
                            string str;
                            GridColumn column2 = gridview.FocusedColumn;
                            int focusedRowHandle = gridview.FocusedRowHandle;
                            this.grid.SetValue(focusedRowHandle, column2.FieldName, e.Value);
                            this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                            str = column2.FieldName.ToUpper();
                        }
                    }
                }

                GridColumn column = gridview.FocusedColumn;
                int gridviewRowHandle = gridview.FocusedRowHandle;
                // Read before SetValue below, so workTimeId holds the value the row had before
                // this edit, which the WORK_TIME_ID branch compares against.
                object workTimeId = grid.GetValue(gridviewRowHandle, "Work_Time_ID");
                this.grid.SetValue(gridviewRowHandle, column.FieldName, e.Value);
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                // Ends editing on the business object as well, so the row passed to
                // Check_StatusApproved and Update_Hr_Plan_Shift is committed.
                this.mHr_Time_Work.EndEdit();

                // The length guard keeps the Substring start index non-negative; for "A_STT"
                // (length 5) Substring(1) gives "_STT", while a name of exactly "_STT" is skipped.
                if (column.FieldName.Length > 4)
                {
                    if (column.FieldName.ToUpper().Substring(column.FieldName.Length - 4) == "_STT")
                    {
                        string strMessageUpdate_Stt = this.mHr_Time_Work.Check_StatusApproved(this.grid.ViewGrid.GetDataRow(gridviewRowHandle), column.FieldName);
                    }
                }
                // Same suffix test for hour columns; "X_HR" has length 4, so Substring(1) yields
                // "_HR".
                if (column.FieldName.Length > 3)
                {
                    if (column.FieldName.ToUpper().Substring(column.FieldName.Length - 3) == "_HR")
                    {
                        string strMessageUpdate_Hour = this.mHr_Time_Work.Check_StatusApproved(this.grid.ViewGrid.GetDataRow(gridviewRowHandle), column.FieldName);
                    }
                }

                // Compared in upper case, so the field name matches regardless of its casing.
                if (column.FieldName.ToUpper() == "WORK_TIME_ID")
                {
                    if (workTimeId != null)
                    {
                        // The shift plan is updated only when the stored value differs from the
                        // edited one. A null e.Value compares as an empty string.
                        if (workTimeId.ToString() != Convert.ToString(e.Value))
                        {
                            string message = this.mHr_Time_Work.Update_Hr_Plan_Shift(this.grid.ViewGrid.GetDataRow(gridviewRowHandle));
                            // A non-empty message is inserted into the localized WG0050 text and
                            // shown as an error; an empty string means nothing is reported.
                            if (message.Length > 0)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(String.Format(this.GARRERIAMain.MsgManager.Localize("WG0050"), message));
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; any other exception leaves this method.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Styles header text by field name and, for _STT and _HR columns, also sets the whole
        /// column's cell back color. Branch order matters: CALC_STT is tested before the _STT
        /// suffix, so it gets red bold instead of green. Any exception is swallowed and the header
        /// draws with whatever was set so far.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                    // Columns prefixed "_D_" get a blue underlined header, matching the date
                    // columns that ApplyRowCellColors compares against highlightDate.
                    if (e.Column.FieldName.StartsWith("_D_"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                    }
                    else if (e.Column.FieldName == "WEEK_NO")
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "_M_")
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "CALC_STT")
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.EndsWith("_STT"))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Column.AppearanceCell.BackColor = Color.LightGreen;
                    }
                    else if (e.Column.FieldName.EndsWith("_HR"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Column.AppearanceCell.BackColor = Color.LightPink;
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calls the base handler first, then takes the RelTreeListIdField value of the node's
        /// DataRowView as searchText. The indicator width is sized from the row count as it stands
        /// before the new filter is applied.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            searchText = ((DataRowView)treeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            ApplyGridFilter();
        }

        /// <summary>
        /// Chooses cell colors by column name, first matching branch wins. Exact names are checked
        /// before the prefix and suffix tests, so CALC_STT never reaches the generic _STT branch;
        /// "_M_X_HR" is handled by the _HR branch, not the _M_ one.
        /// </summary>
        private void ApplyRowCellColors(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are not data rows and are left unstyled.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "WORK_TIME_CODE")
                    {
                        // xử lý màu nền
                        DataRow r = mHr_Time_Work.DataSet.Tables["Hr_Work_Time"].Rows.Find(e.CellValue.ToString());
                        // Rows.Find looks the cell value up by the table's primary key; a missing
                        // row or an empty color string leaves the default appearance.
                        if (r != null)
                        {
                            if (r[Hr_Work_Time.COLOR_FIELD_NAME].ToString() != "")
                            {
                                e.Appearance.BackColor = Functions.String2Color(r[Hr_Work_Time.COLOR_FIELD_NAME].ToString());
                                // Records the field, the displayed text and the color, so the grid
                                // keeps a list of which displayed values were colored.
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color(r[Hr_Work_Time.COLOR_FIELD_NAME].ToString()));
                            }
                        }

                    }
                    else if (e.Column.FieldName == "GBLE_EMP_SHIFT_CODE")
                    {
                        // xử lý màu nền
                        DataRow r = mHr_Time_Work.DataSet.Tables["Hr_Work_Time"].Rows.Find(e.CellValue.ToString());
                        // Same lookup as WORK_TIME_CODE: the shift code cell is keyed into
                        // Hr_Work_Time for its color.
                        if (r != null)
                        {
                            if (r[Hr_Work_Time.COLOR_FIELD_NAME].ToString() != "")
                            {
                                e.Appearance.BackColor = Functions.String2Color(r[Hr_Work_Time.COLOR_FIELD_NAME].ToString());
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color(r[Hr_Work_Time.COLOR_FIELD_NAME].ToString()));
                            }
                        }
                    }
                    else if (e.Column.FieldName == "CODE")
                    {
                        // xử lý màu nền
                        DataRow r = mHr_Time_Work.DataSet.Tables["Hr_Work_Time"].Rows.Find(e.CellValue.ToString());
                        // CODE cells use the same Hr_Work_Time color lookup.
                        if (r != null)
                        {
                            if (r[Hr_Work_Time.COLOR_FIELD_NAME].ToString() != "")
                            {
                                e.Appearance.BackColor = Functions.String2Color(r[Hr_Work_Time.COLOR_FIELD_NAME].ToString());
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color(r[Hr_Work_Time.COLOR_FIELD_NAME].ToString()));
                            }
                        }
                    }
                    else if (e.Column.FieldName.StartsWith("_D_"))
                    {
                        // The comparison is exact, including time of day; a matching date has its
                        // foreground set to the background, hiding the text.
                        if (!(e.CellValue is DBNull) && Convert.ToDateTime(e.CellValue).CompareTo(highlightDate) == 0)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.FieldName == "IS_BLOCK")
                    {
                        // A DBNull flag makes Convert.ToInt16 throw, which the catch below passes
                        // to the exception manager; only the value 1 turns the cell red.
                        if (Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                    else if (e.Column.FieldName == "IS_DUPLICATE")
                    {
                        if (Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                    else if (e.Column.FieldName.EndsWith("_HR"))
                    {
                        // Negative hours are marked red and recorded; zero hours are hidden by
                        // matching foreground to background. For example -0.5 is red, 0 is blank,
                        // 7.5 keeps the default look.
                        if (!(e.CellValue is DBNull) && Convert.ToDecimal(e.CellValue) < 0)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                        else if (!(e.CellValue is DBNull) && Convert.ToDecimal(e.CellValue) == 0)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.FieldName.EndsWith("_STT"))
                    {
                        // CALC_STT is excluded here; other status columns hide a zero value.
                        if (e.Column.FieldName != "CALC_STT")
                        {
                            if (!(e.CellValue is DBNull) && Convert.ToDecimal(e.CellValue) == 0)
                            {
                                e.Appearance.ForeColor = e.Appearance.BackColor;
                            }
                        }
                    }
                    else if (e.Column.FieldName.StartsWith("_M_") || e.Column.FieldName == "WEEK_NO")
                    {
                        // No DBNull check here, so a null value throws and lands in the catch;
                        // zero counts are hidden.
                        if (Convert.ToDecimal(e.CellValue) == 0)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.FieldName == "WEEK_NAME")
                    {
                        // Week names longer than 19 characters, for example one of 20 characters,
                        // are marked red and recorded.
                        if (e.CellValue.ToString().Length > 19)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while styling a cell is handed to the shared exception manager
                // instead of stopping the grid paint.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
