/*
 * Links an employee tree list to the banded grid of the ration shift form. It builds and
 * configures the tree, filters the grid when a tree node gains focus, and custom-paints band
 * headers and certain cells. BindTreeList fills the tree from the "tbItem" table. ConfigTreeList
 * applies the saved column settings and subscribes the focus handler only when allowEditing is
 * set. ShowTreeList reads and writes that same flag and the tree's visibility. Header painting
 * turns the text after the first '_' in each band name into a day of dayStart's month and colors
 * Sundays and holidays.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport.ReportClass.TimeKeeping;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_Ration_Shift : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Clears every column filter, then filters on the focused row's keyColumnName value. Root
        /// nodes with clearFilterOnRoot set stay unfiltered. Otherwise, when dateColumnName is
        /// non-empty, a node with children filters the date column and a leaf filters the code
        /// column. With no date column, the code column is used. FocusedNodeChanged runs in every
        /// case except a null node.
        /// </summary>
        private void OnFocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // A null node leaves the grid filter as it is and skips FocusedNodeChanged.
            if (e.Node == null)
                return;

            if (e.Node.ParentNode == null)
            {
                if (this.clearFilterOnRoot)
                {
                    grid.ViewAdv.ClearColumnsFilter();
                }
                else
                {
                    grid.ViewAdv.ClearColumnsFilter();
                    // The focused record must be a DataRowView, or this cast throws.
                    string FocusedEmployee = ((DataRowView)treeList.GetDataRecordByNode(e.Node))[keyColumnName].ToString();
                    if (!string.Equals(this.dateColumnName, string.Empty))
                    {
                        if (e.Node.HasChildren)
                        {
                            BandedGridColumn bc = (grid.ViewAdv as BandedGridView).Columns[this.dateColumnName];
                            // For example, a focused parent with key "05" gives the filter
                            // [dateColumnName] = '05', so the grid shows only that date's rows.
                            bc.FilterInfo = new ColumnFilterInfo($"[{dateColumnName}] = '{FocusedEmployee}'", string.Empty, FocusedEmployee, ColumnFilterType.Value);
                        }
                        else
                        {
                            BandedGridColumn bc = (grid.ViewAdv as BandedGridView).Columns[this.codeColumnName];
                            bc.FilterInfo = new ColumnFilterInfo($"[{codeColumnName}] = '{FocusedEmployee}'", string.Empty, FocusedEmployee, ColumnFilterType.Value);
                        }
                    }
                    else
                    {
                        BandedGridColumn bc = (grid.ViewAdv as BandedGridView).Columns[this.codeColumnName];
                        bc.FilterInfo = new ColumnFilterInfo($"[{codeColumnName}] = '{FocusedEmployee}'", string.Empty, FocusedEmployee, ColumnFilterType.Value);
                    }

                }
            }
            else
            {
                grid.ViewAdv.ClearColumnsFilter();
                string FocusedTreeNode = ((DataRowView)treeList.GetDataRecordByNode(e.Node))[keyColumnName].ToString();
                if (!string.Equals(this.dateColumnName, string.Empty))
                {
                    if (e.Node.HasChildren)
                    {
                        BandedGridColumn bc = (grid.ViewAdv as BandedGridView).Columns[this.dateColumnName];
                        bc.FilterInfo = new ColumnFilterInfo($"[{dateColumnName}] = '{FocusedTreeNode}'", string.Empty, $"'{FocusedTreeNode}'", ColumnFilterType.Value);
                    }
                    else
                    {
                        BandedGridColumn bc = (grid.ViewAdv as BandedGridView).Columns[this.codeColumnName];
                        bc.FilterInfo = new ColumnFilterInfo($"[{codeColumnName}] = '{FocusedTreeNode}'", string.Empty, FocusedTreeNode, ColumnFilterType.Value);
                    }
                }
                else
                {
                    BandedGridColumn bc = (grid.ViewAdv as BandedGridView).Columns[this.codeColumnName];
                    bc.FilterInfo = new ColumnFilterInfo($"[{codeColumnName}] = '{FocusedTreeNode}'", string.Empty, FocusedTreeNode, ColumnFilterType.Value);
                }
            }
            FocusedNodeChanged(e.Node);
        }

        /// <summary>
        /// Paints the whole header orange and draws the caption, then repaints non-excluded day
        /// bands. Setting Handled keeps the grid's default painting from drawing over this.
        /// </summary>
        private void DrawBandHeader(object sender, BandHeaderCustomDrawEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            if (!Functions.InList(e.Band.Name, excludedBandNames))
            {
                // If the name has no '_', IndexOf returns -1, the start becomes 0 and the whole
                // name is parsed as the day.
                int subStringStartIndex = e.Band.Name.IndexOf('_');
                subStringStartIndex += 1;
                // For a band named "X_7" with dayStart in March, temp is 7 and tempDate is 7
                // March. A non-numeric suffix makes Convert.ToInt16 throw, and a day past the
                // month's end makes the DateTime constructor throw.
                int temp = Convert.ToInt16(e.Band.Name.Substring(subStringStartIndex, e.Band.Name.Length - subStringStartIndex));
                DateTime tempDate = new DateTime(dayStart.Year, dayStart.Month, temp);
                if (tempDate.DayOfWeek == DayOfWeek.Sunday || employeeRationShift.IsHoliday(tempDate))
                {
                    Rectangle r = e.Info.Bounds;
                    // The holiday test comes before the Sunday case, so a Sunday that is also a
                    // holiday is painted red, not dark red.
                    if (employeeRationShift.IsHoliday(tempDate))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.Red))
                        {
                            e.Cache.Graphics.FillRectangle(brush, r);
                        }
                    }
                    else
                    {
                        using (SolidBrush brush = new SolidBrush(Color.DarkRed))
                        {
                            e.Cache.Graphics.FillRectangle(brush, r);
                        }
                    }

                    // The caption is drawn again because the fill just covered the first one.
                    using (SolidBrush brush = new SolidBrush(e.Appearance.ForeColor))
                    {
                        SizeF size = e.Graphics.MeasureString(e.Info.Caption, e.Appearance.Font);
                        r.X = (r.Width - Convert.ToInt32(size.Width)) / 2;
                        e.Cache.DrawString(e.Info.Caption, e.Appearance.Font, brush, e.Info.CaptionRect, e.Appearance.TextOptions.GetStringFormat());
                    }
                }
            }

            // These calls draw the left and top edges in dark blue. The third call has equal end
            // points, so it marks only the bottom-right corner.
            e.Graphics.DrawLine(Pens.DarkBlue, e.Bounds.Location, new Point(e.Bounds.X, e.Bounds.Bottom));
            e.Graphics.DrawLine(Pens.DarkBlue, e.Bounds.Location, new Point(e.Bounds.Right, e.Bounds.Y));
            e.Graphics.DrawLine(Pens.DarkBlue, new Point(e.Bounds.Right, e.Bounds.Bottom - 1), new Point(e.Bounds.Right, e.Bounds.Bottom - 1));

            e.Handled = true;
        }

        /// <summary>
        /// Colors only data rows (a non-negative RowHandle) in columns whose name contains
        /// "cbthem". A value of 1 gives violet, and any other number gives light sea green. A
        /// DBNull or non-numeric value makes Convert.ToInt16 throw, and the catch passes that to
        /// the exception manager, so the cell keeps its default look.
        /// </summary>
        private void StyleRowCell(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Column.Name.IndexOf("cbthem") >= 0)
                    {
                        if (Convert.ToInt16((grid.ViewAdv.GetRowCellValue(e.RowHandle, e.Column.FieldName))) == 1)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Violet;
                        }
                        else
                        {
                            e.Appearance.BackColor = System.Drawing.Color.LightSeaGreen;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Cấu hình gốc của treelist
        /// </summary>
        public void ConfigTreeList()
        {
            // The first pass sets each column's saved position under the "Employee" layout key,
            // falling back to its AbsoluteIndex as the default argument.
            foreach (TreeListColumn column in treeList.Columns)
            {
                column.VisibleIndex = GARRERIAMain.GridManager.GetGridConfigColumnIndex(this.Name, "Employee", column.FieldName, column.AbsoluteIndex);
            }
            foreach (TreeListColumn column in treeList.Columns)
            {
                GARRERIAGridColumnInfo gridColumn = GARRERIAMain.GridManager.GetGridConfigColumnInfo(this.Name, "Employee", column.FieldName);
                // The second pass sets VisibleIndex to -1 for every column, which hides it, and
                // then copies width, editability, caption and fixing from the saved settings.
                column.VisibleIndex = -1;
                column.Width = gridColumn.Width;
                column.OptionsColumn.AllowEdit = gridColumn.Enabled;
                column.Caption = gridColumn.DisplayName;
                // Only a FixColumn value of exactly true pins the column to the left. False or any
                // other value leaves it unpinned.
                column.Fixed = gridColumn.FixColumn == true ? DevExpress.XtraTreeList.Columns.FixedStyle.Left : DevExpress.XtraTreeList.Columns.FixedStyle.None;
                if (gridColumn.IsSum)
                {
                    treeList.SetSummary(column, gridColumn.SumType);
                }
            }
            // Each call with allowEditing set adds one more subscription. Calling this twice would
            // run OnFocusedNodeChanged twice per focus change.
            if (allowEditing)
                treeList.FocusedNodeChanged += OnFocusedNodeChanged;
        }

        /// <summary>
        /// Shares allowEditing with ConfigTreeList, so its value at the time ConfigTreeList runs
        /// decides whether focus filtering is wired. Setting it to false later hides the tree but
        /// does not unsubscribe the handler.
        /// </summary>
        public bool ShowTreeList
        {
            get
            {
                return allowEditing;
            }
            set
            {
                allowEditing = value;
                treeList.Visible = allowEditing;
            }
        }

        /// <summary>
        /// Passes "Employee_Code" and "_id" as the tree's field arguments. It then sets up text
        /// columns for the code, _id and name fields from employeeRationShift's field info before
        /// BindData loads the rows.
        /// </summary>
        public void BindTreeList()
        {
            treeList.CreateTreeList(employeeRationShift.DataSet.Tables["tbItem"], "Employee_Code", "_id");
            treeList.SetTextColumn(employeeRationShift.GetFieldInfo("Employee_Code"), true);
            treeList.SetTextColumn(employeeRationShift.GetFieldInfo("_id"), true);
            treeList.SetTextColumn(employeeRationShift.GetFieldInfo("Employee_Name"), true);
            treeList.BindData();
        }
    }
}
