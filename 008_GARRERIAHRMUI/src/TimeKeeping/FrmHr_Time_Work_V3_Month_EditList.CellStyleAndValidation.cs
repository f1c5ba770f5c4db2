/*
 * Handles the display and editing of a month's time-work grid. ColorizeCell paints single cells
 * from shift-list lookups, status values and hour values. GridColumnHeaderCustomDraw styles
 * headers and sets column cell backgrounds by field-name pattern. Edited values go through
 * GridValidatingCell, which writes into the grid row, ends the binding edit, commits mHr_Time_Work
 * and, for hour or amount columns, runs its approval status check. FocusedNodeChanged picks a tree
 * node, sets reportTitle2 from it and refreshes the employee view, while ApplyEditPermissions
 * unlocks hour columns only when the security check passes and mHr_Time_Work.Is_lock is false.
 */
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_EditList : FrmDataEditList
    {
        #region Form Events

        /// <summary>
        /// Row style handler for data rows: picks a back color per field and passes the same field,
        /// display text and color to grid.AddListItemCellColor. Any exception, such as a null cell
        /// value reaching ToString or a DBNull reaching Convert, goes to the exception manager
        /// instead of stopping the painting.
        /// </summary>
        private void ColorizeCell(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are not data rows, so only real rows are colored.
                if (e.RowHandle >= 0)
                {
                    #region Day in month
                    switch (e.Column.FieldName)
                    {
                        case "DAY_1":
                            {
                                // The cell value is used as a key into the shift list table.
                                // Rows.Find needs that table to have a primary key and returns
                                // null when no row matches, which leaves the cell uncolored.
                                DataRow drRow = mHr_Time_Work.DataSet.Tables[Hr_Time_Work.TABLE_NAME_V3_SHIFT_LIST].Rows.Find(e.CellValue.ToString());
                                if (drRow != null)
                                {
                                    // Shifts whose day_of_week equals DAY_OF_WEEK_SUNDAY keep the
                                    // default color; any other day_of_week text is turned into the
                                    // cell color.
                                    if (drRow["day_of_week"].ToString() != Hr_Time_Work.DAY_OF_WEEK_SUNDAY)
                                    {
                                        e.Appearance.BackColor = Functions.String2Color((string)drRow["day_of_week"]);
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)drRow["day_of_week"]));
                                    }
                                }
                                break;
                            }
                        // M_HOLIDAY_1 and P_DAY_1 repeat the DAY_1 lookup and coloring unchanged.
                        case "M_HOLIDAY_1":
                            {
                                DataRow drRow = mHr_Time_Work.DataSet.Tables[Hr_Time_Work.TABLE_NAME_V3_SHIFT_LIST].Rows.Find(e.CellValue.ToString());
                                if (drRow != null)
                                {
                                    if (drRow["day_of_week"].ToString() != Hr_Time_Work.DAY_OF_WEEK_SUNDAY)
                                    {
                                        e.Appearance.BackColor = Functions.String2Color((string)drRow["day_of_week"]);
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)drRow["day_of_week"]));
                                    }
                                }
                                break;
                            }
                        case "P_DAY_1":
                            {
                                DataRow drRow = mHr_Time_Work.DataSet.Tables[Hr_Time_Work.TABLE_NAME_V3_SHIFT_LIST].Rows.Find(e.CellValue.ToString());
                                if (drRow != null)
                                {
                                    if (drRow["day_of_week"].ToString() != Hr_Time_Work.DAY_OF_WEEK_SUNDAY)
                                    {
                                        e.Appearance.BackColor = Functions.String2Color((string)drRow["day_of_week"]);
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)drRow["day_of_week"]));
                                    }
                                }
                                break;
                            }
                        case "H_STATUS_1":
                            {
                                // Only status value 3 is marked red. Convert.ToInt16 turns a null
                                // cell into 0 (no color) but throws on DBNull or non-numeric text,
                                // which the outer catch handles.
                                if (Convert.ToInt16(e.CellValue) == 3)
                                {
                                    e.Appearance.BackColor = System.Drawing.Color.Red;
                                    grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), System.Drawing.Color.Red);
                                }
                                break;
                            }
                        // H1_STATUS_1 follows the same rule as H_STATUS_1.
                        case "H1_STATUS_1":
                            {
                                if (Convert.ToInt16(e.CellValue) == 3)
                                {
                                    e.Appearance.BackColor = System.Drawing.Color.Red;
                                    grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), System.Drawing.Color.Red);
                                }
                                break;
                            }
                        default:
                            {
                                #region Work hour
                                // Any other column ending in HOUR turns red when its value is not
                                // zero: 1.5 is red and 0 is not. HOUR_BEGIN_TIMES and
                                // HOUR_OVERTIME_1 do not end in HOUR, so they fall through to the
                                // branches below.
                                if (e.Column.FieldName.EndsWith("HOUR"))
                                {
                                    if (Convert.ToDecimal(e.CellValue) != 0)
                                    {
                                        e.Appearance.BackColor = System.Drawing.Color.Red;
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), System.Drawing.Color.Red);
                                    }
                                }
                                else if (e.Column.FieldName == "HOUR_BEGIN_TIMES")
                                {
                                    // Begin-times text longer than 20 characters is flagged, so a
                                    // 21-character value is red and a 20-character value is not.
                                    if (e.CellValue.ToString().Length > 20)
                                    {
                                        e.Appearance.BackColor = System.Drawing.Color.Red;
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), System.Drawing.Color.Red);
                                    }
                                }
                                else if (e.Column.FieldName == "HOUR_OVERTIME_1")
                                {
                                    // ToUpper makes the match case-insensitive, so both "x" and
                                    // "X" turn yellow.
                                    if (e.CellValue.ToString().ToUpper() == "X")
                                    {
                                        e.Appearance.BackColor = Functions.String2Color("Yellow");
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color("Yellow"));
                                    }
                                }
                                #endregion Work Hour
                                break;
                            }
                    }
                    #endregion day in month
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Validates an edited cell by writing e.Value into the focused row. It then ends the
        /// current binding edit so the value reaches the bound data, and calls
        /// mHr_Time_Work.EndEdit. Only GARRERIAException is caught here; other exceptions leave the
        /// method.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit edit = gridview.ActiveEditor;
                if (gridview.ActiveEditor as LookUpEdit == null)
                {
                    // For a DateEdit with a non-null Tag, the value is written and the binding
                    // edit ended here, before the unconditional write below. Such values therefore
                    // go through SetValue twice.
                    if (gridview.ActiveEditor as DateEdit != null && edit != null)
                    {
                        if (edit.Tag != null)
                        {
                            #region Chek hourr
                            if (gridview.FocusedColumn != null)
                            {
                                // A negative focused handle is not a data row, so this early write
                                // is skipped for it.
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    DevExpress.XtraGrid.Columns.GridColumn col1 = gridview.FocusedColumn;
                                    int r1 = gridview.FocusedRowHandle;
                                    this.grid.SetValue(r1, col1.FieldName, e.Value);
                                    this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                                    string strFieldName = col1.FieldName.ToUpper();
                                }
                            }

                            #endregion Chek hourr
                        }
                    }
                }

                // This write runs for every editor, lookups included, and needs a focused column,
                // unlike the guarded block above.
                DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                int r = gridview.FocusedRowHandle;
                this.grid.SetValue(r, col.FieldName, e.Value);
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                // The commit order is grid cell, then binding manager, then the data object, so
                // the row read by Check_StatusApproved already holds the new value.
                mHr_Time_Work.EndEdit();
                // The approval check runs only for fields ending in HOUR or _AMT after
                // upper-casing, so ot_hour and BONUS_AMT both qualify.
                if (col.FieldName.ToUpper().EndsWith("HOUR") || col.FieldName.ToUpper().EndsWith("_AMT"))
                {
                    string strMessageShortage = mHr_Time_Work.Check_StatusApproved(grid.ViewGrid.GetDataRow(r), col.FieldName.ToUpper());
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lookup handler that lets the GridLookUpEdit sender resolve its lookup value. Only when
        /// the editor reports a change is the current edit of DataObject's table ended, which
        /// pushes the value into the data set. A sender that is not a GridLookUpEdit fails the cast
        /// and reaches the general catch.
        /// </summary>
        private void ProcessLookupAndCommit(object sender, EventArgs e)
        {
            try
            {
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).ProcessLookup();
                if (((DevExpress.XtraEditors.GridLookUpEdit)sender).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion Form Events

        #region Special Methods

        /// <summary>
        /// Chooses the tree node whose record drives the employee view. While displayLimit is zero
        /// or below, the given node is replaced with the first root node when the tree has any;
        /// later calls use the node passed in. Either way reportTitle2 takes the node's
        /// RelTreeListIdField value, then displayLimit is incremented and RefreshEmployeeView runs.
        /// With displayLimit at 0, the first call jumps to the first root and raises the count to
        /// 1, so the next call takes the normal path.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (displayLimit > 0)
            {
                base.FocusedNodeChanged(node);
                reportTitle2 = ((DataRowView)this.treeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();

            }
            else
            {
                if (this.treeList.Nodes.Count > 0)
                {
                    int inTransID = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                    node = this.treeList.Nodes[0];
                }
                base.FocusedNodeChanged(node);
                // node can still be null here when the tree has no nodes, and then the title
                // update is skipped.
                DataRowView drvNode = node == null ? null : (DataRowView)this.treeList.GetDataRecordByNode(node);
                if (drvNode != null)
                {
                    reportTitle2 = drvNode[this.RelTreeListIdField].ToString();
                }
            }

            displayLimit++;
            RefreshEmployeeView();
        }

        /// <summary>
        /// Styles headers by field-name pattern, checked in order so the first match wins: a field
        /// such as DAY_HOUR gets the blue bold DAY_ header, not the HOUR styling. For _AMT and HOUR
        /// columns it also sets the column's AppearanceCell back color, so drawing the header
        /// changes the default background of every cell in that column. Any exception is swallowed
        /// so header drawing continues.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                    if (e.Column.FieldName.StartsWith("DAY_"))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "MON")
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "FORGOT_TIMEKEEPING")
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Orange;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "CAUTION")
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.EndsWith("_AMT"))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Green;
                        e.Column.AppearanceCell.BackColor = System.Drawing.Color.LightGreen;
                    }
                    else if (e.Column.FieldName.EndsWith("HOUR"))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        e.Column.AppearanceCell.BackColor = System.Drawing.Color.LightPink;
                    }
                }

            }
            catch {
            }
        }

        /// <summary>
        /// Runs the base footer setup first and then hides the toolbar, so the toolbar ends this
        /// call hidden even if the base showed it.
        /// </summary>
        public override void SetTextFooter()
        {
            base.SetTextFooter();
            this.ToolBar.Visible = false;
        }

        /// <summary>
        /// Sets editability of every column whose field name ends in HOUR. Editing is allowed only
        /// when CheckSecurity returns without throwing and mHr_Time_Work.Is_lock is false; a throw
        /// or a locked record disables it. Columns with other names, such as HOUR_BEGIN_TIMES, keep
        /// their current setting.
        /// </summary>
        private void ApplyEditPermissions()
        {
            bool boAllowEdit = false;
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_TIME_WORK_INSERT_EDITOVER, GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_INSERT_EDITOVER, GARRERIA.Base.Classes.DataAction.ExecuteAction, "");
                boAllowEdit = true;
                if (mHr_Time_Work.Is_lock)
                {
                    boAllowEdit = false;
                }

            }
            catch
            {
                boAllowEdit = false;
            }
            // The enumerator is walked by hand and disposed in finally when it implements
            // IDisposable, the same cleanup a foreach loop performs.
            IEnumerator columnEnumerator = this.grid.ViewGrid.Columns.GetEnumerator();
            try
            {
                while (columnEnumerator.MoveNext())
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = (DevExpress.XtraGrid.Columns.GridColumn)columnEnumerator.Current;
                    if (col.FieldName.EndsWith("HOUR"))
                    {
                        col.OptionsColumn.AllowEdit = boAllowEdit;
                    }
                }
                return;
            }
            finally
            {
                System.IDisposable disposable = columnEnumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        #endregion Special Methods

    }
}
