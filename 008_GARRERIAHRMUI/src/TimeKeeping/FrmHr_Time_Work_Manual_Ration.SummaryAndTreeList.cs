/*
 * Handles the timekeeping grid's cell edits, sets up grid summaries, and configures the department
 * tree list beside the grid. Editing a shift-code column fills in the flag column for the same
 * day. Values typed directly into a flag column are limited to the range 0 to 1. Tree list columns
 * take their order, width, caption, editability, pinning and summaries from per-form settings held
 * by the grid manager. The tree list is filled from the department table, using parent codes to
 * build the hierarchy.
 */
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Data;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual_Ration : FrmBaseForm
    {
        #region Code Load Mặc Định -- Không Thay Đổi
        private void grid_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The text after the 16-character prefix is the day number. For example,
            // "CODE_TIME_NORMAL05" gives 5, which points to the flag column "Manual Edit05".
            if (e.Column.Name.IndexOf("CODE_TIME_NORMAL") >= 0)
            {
                string CodeTime = grid.ViewAdv.GetRowCellValue(e.RowHandle, e.Column.Name).ToString();
                if (CodeTime != string.Empty)
                {
                    // Find searches by the table's primary key, so HR_TIME_NORMAL_TYPE must have
                    // one. If the code is not found, the flag column is left unchanged.
                    DataRow row = this.businessObject.DataSet.Tables["HR_TIME_NORMAL_TYPE"].Rows.Find(CodeTime);
                    if (row != null)
                    {
                        int the_time_thud = System.Convert.ToInt16(e.Column.Name.Substring(16, e.Column.Name.Length - 16));
                        // Codes whose HAVE_SHIFT value is above zero set the flag to 1. All other
                        // codes set it to 0.
                        if (Convert.ToDecimal(row["HAVE_SHIFT"]) > decimal.Zero)
                        {
                            grid.ViewAdv.SetRowCellValue(e.RowHandle, "Manual Edit" + the_time_thud.ToString("00"), 1);
                            return;
                        }
                        grid.ViewAdv.SetRowCellValue(e.RowHandle, "Manual Edit" + the_time_thud.ToString("00"), 0);
                        return;
                    }
                }
                else
                {
                    int the_time_thud2 = System.Convert.ToInt16(e.Column.Name.Substring(16, e.Column.Name.Length - 16));
                    // Clearing the code sets the flag to 2, which is different from both the shift
                    // and no-shift values.
                    grid.ViewAdv.SetRowCellValue(e.RowHandle, "Manual Edit" + the_time_thud2.ToString("00"), 2);
                    return;
                }
            }
            else if (e.Column.Name.IndexOf("Manual Edit") >= 0)
            {
                string content = grid.ViewAdv.GetRowCellValue(e.RowHandle, e.Column.Name).ToString();
                if (content == string.Empty)
                {
                    // An empty flag is stored as 0.
                    grid.ViewAdv.SetRowCellValue(e.RowHandle, e.Column.Name, 0);
                    return;
                }
                decimal the_error = System.Convert.ToDecimal(content);
                // Values above 0 and up to 1 are kept. Exactly 0 passes both tests and is also
                // kept. Values outside the range become 1, so 1.5 becomes 1 and -2 becomes 1.
                if (!(the_error > decimal.Zero) || !(the_error <= 1m))
                {
                    if (the_error > 1m || the_error < decimal.Zero)
                    {
                        grid.ViewAdv.SetRowCellValue(e.RowHandle, e.Column.Name, 1);
                    }
                }
            }
        }
        public void SetSummary(GridColumn c, string sumtype)
        {
            // The column's editor must have a display format. A format string of "n2" gives the
            // summary pattern "{0:n2}".
            c.SummaryItem.SetSummary(GetSummaryType(sumtype), "{0:" + c.ColumnEdit.DisplayFormat.FormatString + "}");
            // The same summary type and format are added again as a group summary, so each group
            // row shows the same figure as the column total.
            GridGroupSummaryItem gridGroupSummaryItem = ((GridView)grid.ViewAdv).GroupSummary.Add(GetSummaryType(sumtype), c.FieldName, c, "{0:" + c.ColumnEdit.DisplayFormat.FormatString + "}");
        }
        private SummaryItemType GetSummaryType(string sumtype)
        {
            // Matching ignores case and surrounding spaces, so " sum " gives Sum. Any text not
            // listed gives None.
            string aaa = sumtype.ToUpper().Trim();
            if (aaa == "SUM")
            {
                return SummaryItemType.Sum;
            }
            if (aaa == "MIN")
            {
                return SummaryItemType.Min;
            }
            if (aaa == "MAX")
            {
                return SummaryItemType.Max;
            }
            if (aaa == "COUNT")
            {
                return SummaryItemType.Count;
            }
            if (aaa == "AVERAGE")
            {
                return SummaryItemType.Average;
            }
            if (aaa == "CUSTOM")
            {
                return SummaryItemType.Custom;
            }
            return SummaryItemType.None;
        }
        public void ConfigTreeList()
        {
            // The visible positions saved for this form and business-object alias are applied
            // first.
            foreach (TreeListColumn col in treeList.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ColumnVisibleIndex(this.Name, this.businessObject.Alias, col.FieldName, col.AbsoluteIndex);
            }
            foreach (TreeListColumn item in treeList.Columns)
            {
                // The saved settings for each field supply its width, editability, caption and
                // pinning. A summary is added only when IsSum is set.
                GARRERIAGridColumnInfo GARRERIAGridColumnInfo = GARRERIAMain.GridManager.ColumnsInfo(this.Name, this.businessObject.Alias, item.FieldName);
                item.VisibleIndex = 0;
                item.Width = GARRERIAGridColumnInfo.Width;
                item.OptionsColumn.AllowEdit = GARRERIAGridColumnInfo.Enabled;
                item.Caption = GARRERIAGridColumnInfo.DisplayName;
                item.Fixed = (GARRERIAGridColumnInfo.FixColumn ? DevExpress.XtraTreeList.Columns.FixedStyle.Left : DevExpress.XtraTreeList.Columns.FixedStyle.None);
                if (GARRERIAGridColumnInfo.IsSum)
                {
                    treeList.SetSummary(item, GARRERIAGridColumnInfo.SumType);
                }
            }
            // The focus handler is attached only if ShowTreeList was already true when this method
            // ran, so the property must be set first.
            if (this.showTreeList)
            {
                treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnTreeListFocusedNodeChanged);
            }
        }
        public bool ShowTreeList
        {
            get
            {
                return this.showTreeList;
            }
            set
            {
                // Changing this value also shows or hides the tree list right away.
                this.showTreeList = value;
                treeList.Visible = this.showTreeList;
            }
        }
        public void BindTreeList()
        {
            // DEPARTMENT_CODE is the node key and PARENT_CODE links each node to its parent. The
            // three text columns are declared before BindData loads the data.
            treeList.CreateTreeList(this.businessObject.DataSet.Tables["HR_DEPARTMENT"], "DEPARTMENT_CODE", "PARENT_CODE");
            treeList.SetTextColumn(this.businessObject.GetFieldInfo("DEPARTMENT_CODE"), true);
            treeList.SetTextColumn(this.businessObject.GetFieldInfo("PARENT_CODE"), true);
            treeList.SetTextColumn(this.businessObject.GetFieldInfo("CODE_NAME"), true);
            treeList.BindData();
        }
        #endregion
    }
}
