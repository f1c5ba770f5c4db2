/*
 * Lays out and edits a monthly shift-plan grid, one DAY_NO_n column per day of the month that
 * dayStart falls in. LayoutGrid applies the saved column settings and shows only the day columns
 * that exist in that month. BindTreeList fills the side tree with shift groups.
 * BulkEditSelectedRows writes one dialog-chosen value into the current column of every selected
 * row. ReindexDayColumns places the day columns in day order after DAY_NO_1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.HRM;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_Editlist : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Methods

        /// <summary>
        /// Runs two passes over the columns: the first assigns a stored visible index, defaulting
        /// to the column's absolute index, and the second applies the full saved column info, which
        /// overrides that index.
        /// </summary>
        protected override void LayoutGrid()
        {
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;

            // Despite its name, this holds a width. It starts at 22 and takes DAY_NO_1's saved
            // width once that column is reached, so visible day columns handled after it get the
            // same width.
            int visbleIndex = 22;
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, GARRERIAEnvironment.MOD_TIME_KEEPING, col.FieldName, col.AbsoluteIndex);

            }
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo colInfor = GARRERIAMain.GridManager.LoadColumnInfo(Name, GARRERIAEnvironment.MOD_TIME_KEEPING, col.FieldName);
                col.VisibleIndex = colInfor.VisibleIndex;
                col.Width = colInfor.Width;
                col.OptionsColumn.AllowEdit = colInfor.Enabled;
                col.OptionsFilter.AllowFilter = colInfor.Filtered;

                if (col.FieldName.IndexOf("DAY_NO_") == 0)
                {
                    if (col.FieldName == "DAY_NO_1")
                    {
                        visbleIndex = col.Width;
                    }
                    // The text after the seven-character "DAY_NO_" prefix is the day number.
                    int day = Convert.ToInt32(col.FieldName.Substring(7));
                    try
                    {
                        // The DateTime constructor throws for a day past the month's end, so
                        // DAY_NO_31 in a 30-day month falls into the catch and is hidden under a
                        // "Dummy" caption.
                        DateTime date = new DateTime(dayStart.Year, dayStart.Month, day);
                        col.Caption = FormatDayHeader(Name, date);
                        col.Visible = true;
                    }
                    catch
                    {
                        col.Caption = "Dummy";
                        col.Visible = false;
                    }
                }
                else
                {
                    col.Caption = colInfor.DisplayName;
                }
                col.Fixed = colInfor.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                if (colInfor.IsSum)
                {
                    grid.SetSummary(col, colInfor.SumType);
                }

                if (col is IRequire)
                {
                    ((IRequire)col).Require = colInfor.Require;
                    if (((IRequire)col).Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
                // This second day-column check runs after the caption, fix, summary and required
                // settings, and resizes only the columns the first check left visible.
                if (col.FieldName.IndexOf("DAY_NO_") == 0)
                {
                    if (col.Visible == true)
                    {
                        int day = Convert.ToInt32(col.FieldName.Substring(7));
                        try
                        {
                            DateTime date = new DateTime(dayStart.Year, dayStart.Month, day);
                            col.Width = visbleIndex;
                        }
                        catch
                        {
                            col.Width = 100;
                        }
                    }
                }
            }

            // Japanese UI text is shown in the MS Gothic font.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("MS Gothic");
            }
        }

        public override void BindTreeList()
        {
            // The tree is built from the HR_SHIFT_GROUP table of the form's data set, with
            // ME_GROUP and SHIFT_GROUP_ID passed as its two linking fields; the three text columns
            // are set before BindData.
            treeList.CreateTreeList(DataObject.DataSet.Tables["HR_SHIFT_GROUP"], "ME_GROUP", "SHIFT_GROUP_ID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("ME_GROUP"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("SHIFT_GROUP_ID"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), true);
            treeList.BindData();
        }

        #endregion
        #region private void
        /// <summary>
        /// Menu handler that shows a value dialog for the current column, then assigns the entered
        /// value to every selected data row.
        /// </summary>
        private void BulkEditSelectedRows(object sender, EventArgs e)
        {
            try
            {
                int focustRowHande = grid.ViewGrid.FocusedRowHandle;
                int[] row = grid.ViewGrid.GetSelectedRows();
                var label = "";
                string columnName = grid.CurrentColumnName;
                var currenEditable = grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit;
                // A negative focused handle, meaning no data row is focused, leaves the label
                // empty, so the method returns without changes. It also returns when the focused
                // row's HAS_VALUE is empty.
                if (grid.ViewGrid.FocusedRowHandle >= 0) label = grid.ViewGrid.GetFocusedRowCellValue("HAS_VALUE").ToString();

                if (string.Equals(label, string.Empty)) return;

                // Only the menu item named "grdAttendance.Grid" triggers the edit.
                if (string.Equals(((ToolStripMenuItem)sender).Name, "grdAttendance.Grid"))
                {
                    if (currenEditable)
                    {
                        if (row.Length != 0)
                        {
                            var fieldInfo = grid.ViewGrid.Columns[columnName];
                            var frmAddValue = new FrmAdd_Value_Column(GARRERIAMain, fieldInfo);
                            DialogResult res = frmAddValue.ShowDialog();

                            if (frmAddValue.DialogResult == DialogResult.OK)
                            {
                                ArrayList selectedDataRows = new ArrayList();
                                // Negative handles are group rows, not data rows, so they are
                                // skipped. The DataRow objects are collected before any write,
                                // because edits can re-sort or re-filter the view and shift the
                                // row handles.
                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (row[i] >= 0)
                                    {
                                        int idx = selectedDataRows.Add(grid.ViewGrid.GetDataRow(row[i]));
                                    }
                                }

                                try
                                {
                                    // BeginUpdate and EndUpdate in the finally block keep the view
                                    // from repainting after each row's assignment.
                                    grid.ViewGrid.BeginUpdate();

                                    for (int i = 0; i < selectedDataRows.Count; i++)
                                    {
                                        ((DataRow)selectedDataRows[i])[columnName] = frmAddValue.value;
                                    }
                                }
                                finally
                                {
                                    grid.ViewGrid.EndUpdate();
                                }

                            }
                        }
                    }
                    else
                    {
                        // Shows a localized error, key E000072, when the current column is
                        // read-only.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("E000072", "Không thể chỉnh sửa!"));
                    }
                }
            }
            catch (GARRERIAException)
            {
            }
        }

        /// <summary>
        /// Puts each visible DAY_NO_n column, apart from DAY_NO_1, at DAY_NO_1's visible index plus
        /// n. For example, if DAY_NO_1 sits at 5, DAY_NO_15 is placed at 20.
        /// </summary>
        private void ReindexDayColumns()
        {
            try
            {
                // Used as the starting index when no DAY_NO_1 column exists.
                int visibleIndexStar = 22;
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    if (col.FieldName == "DAY_NO_1")
                    {
                        visibleIndexStar = col.VisibleIndex;
                        break;
                    }

                }
                int number = 1;
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    if (col.FieldName != "DAY_NO_1")
                    {
                        if (col.FieldName.StartsWith("DAY_NO_"))
                        {
                            if (col.Visible == true)
                            {
                              // If the suffix does not parse, TryParse sets number to 0, so the
                              // column is placed at the starting index itself.
                              bool aa =  int.TryParse(col.FieldName.Replace("DAY_NO_", "").ToString(), out number);
                                col.VisibleIndex = visibleIndexStar + number;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user with the full exception text.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        #endregion
    }
}
