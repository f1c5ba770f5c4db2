/*
 * Loads, lays out and edits a monthly timekeeping list built on an Hr_Time_Work_V4_Tmp data object
 * held in timeWorkData. The first LoadData call only creates that object and loads its config, and
 * later calls pass in the period, employee, organisation list and work type, then reload data and
 * config. Selecting a node in the employee tree stores its id in filterText and reapplies the grid
 * filter. Cell edits on the employee code or on columns starting with S are written into the row,
 * and S columns are saved at once. LoadLayout and SaveLayout set up the toolbar and grid, and
 * store the config and context menu state.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.ComponentModel;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : FrmDataEditList
    {
        #region "Handle event"
        public override void BindTreeList()
        {
            // The tree is built from the Ref_Employee table of the loaded data set, with Name and
            // RelID passed as the two field names.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Ref_Employee"], "Name", "RelID");
            // Convert.ToInt32(false) != 0 is simply false and Convert.ToInt32(true) != 0 is true,
            // so Name and RelID get false here and Code gets true.
            treeList.SetTextColumn(DataObject.GetFieldInfo("Name"), Convert.ToInt32(false) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("RelID"), Convert.ToInt32(false) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Code"), Convert.ToInt32(true) != 0);
            treeList.BindData();
        }

        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            // The node's record is read as a DataRowView, and its RelTreeListIdField value becomes
            // filterText before ApplyComboFilter runs, so the filter sees the newly selected node.
            filterText = ((DataRowView)treeList.GetDataRecordByNode(node)).Row[RelTreeListIdField].ToString();
            // The row indicator width is resized to fit the grid's current row count.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            ApplyComboFilter();
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // Every header wraps its text, and only the prefix and names below change
                    // colour, all of them with an underline.
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    switch (e.Column.FieldName)
                    {
                        default:
                            // Fields starting with L are drawn in blue, V_M and O_M in red, and
                            // P_M in orange; all other headers keep their default colour.
                            if (e.Column.FieldName.StartsWith("L"))
                            {
                                e.Appearance.ForeColor = Color.Blue;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                            }else if (e.Column.FieldName == "V_M") {
                                e.Appearance.ForeColor = Color.Red;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                            }else if (e.Column.FieldName == "P_M") {
                                e.Appearance.ForeColor = Color.Orange;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                            }else if (e.Column.FieldName == "O_M") {
                                e.Appearance.ForeColor = Color.Red;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are logged rather than rethrown, so one bad header does not stop
                // the grid from painting.
                ExceptionManager.SaveLogError("GridCustomDrawCell", ex);
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                var focusedRowHandle = gridview.FocusedRowHandle;
                // A negative handle is not a data row, so there is nothing to write back.
                if (focusedRowHandle < 0)
                {
                    return;
                }
                var focusedColumn = gridview.FocusedColumn;
                // The method goes on only for EMPLOYEECODE or a field starting with S, compared in
                // upper case: "s01" and "S01" pass, while "L01" returns here.
                if (focusedColumn.FieldName.ToUpper() != "EMPLOYEECODE")
                {
                    if (!focusedColumn.FieldName.ToUpper().StartsWith("S"))
                    {
                        return;
                    }
                }

                // The editor value is pushed into the row and both binding and data edits are
                // ended, so the DataRow holds the new value before it is saved.
                grid.SetValue(focusedRowHandle, focusedColumn.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                timeWorkData.EndEdit();
                if (focusedColumn.FieldName.ToUpper() != "EMPLOYEECODE")
                {
                    // Only S columns are saved here, and an employee code change is just committed
                    // to the data.
                    if (focusedColumn.FieldName.ToUpper().StartsWith("S"))
                    {

                        System.Data.DataRow row = grid.ViewGrid.GetDataRow(focusedRowHandle);
                        var ret = SaveTmpData(row);
                    }
                }
            }
            catch (GARRERIAException GARRERIAException)
            {
                // Only GARRERIAException is handled here, and any other exception type leaves this
                // method.
                GARRERIAMain.ExceptionManager.ProcessException(GARRERIAException);
            }
        }

        public void LoadConfigExpression(string formName)
        {
            // An empty form name leaves FormName and ParaSQL as they were.
            if(formName != string.Empty)
            {
                timeWorkData.FormName = formName;
                timeWorkData.ParaSQL = new Hashtable();
                // Each date goes in as single-quoted dd/MM/yyyy text, or yyyy and yyyy/MM for the
                // year parameters. DayStart comes from lastRefreshDate, DayEnd from periodFrom,
                // and the wage parameters from dayStart.
                timeWorkData.ParaSQL.Add("DayStart", "'" + lastRefreshDate.ToString("dd/MM/yyyy") + "'");
                timeWorkData.ParaSQL.Add("DayEnd", "'" + periodFrom.ToString("dd/MM/yyyy") + "'");
                timeWorkData.ParaSQL.Add("pWageMonth", "'" + dayStart.ToString("dd/MM/yyyy") + "'");
                timeWorkData.ParaSQL.Add("pWageYear", "'" + dayStart.ToString("yyyy") + "'");
                timeWorkData.ParaSQL.Add("pYearMonth", "'" + dayStart.ToString("yyyy/MM") + "'");
                // The employee id goes through Functions.PopulateString rather than being wrapped
                // in quotes like the dates.
                timeWorkData.ParaSQL.Add("pEmployeeTypeId", Functions.PopulateString(employeeId));
                
            }
        }

        public override void LoadData()
        {
            try
            {
                WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("UISeacrh", "UISeacrh"), "");
                // The first call creates the data object and loads its config under an empty name,
                // but it loads no rows and sets neither isLoading nor isEditable.
                if (timeWorkData == null)
                {
                    DataObject = new Hr_Time_Work_V4_Tmp(GARRERIAMain, Convert.ToInt32(true) != 0);
                    timeWorkData = DataObject as Hr_Time_Work_V4_Tmp;
                    timeWorkData.LoadDataConfig(string.Empty);
                }
                else
                {
                    // ParaSQL is built only while FormName is empty, so once a name is set later
                    // calls keep the existing parameters and only the period fields below are
                    // refreshed.
                    if (timeWorkData.FormName == string.Empty)
                    {
                        timeWorkData.FormName = Name;
                        timeWorkData.ParaSQL = new Hashtable();
                        timeWorkData.ParaSQL.Add("DayStart", "'" + lastRefreshDate.ToString("dd/MM/yyyy") + "'");
                        timeWorkData.ParaSQL.Add("DayEnd", "'" + periodFrom.ToString("dd/MM/yyyy") + "'");
                        timeWorkData.ParaSQL.Add("pWageMonth", "'" + dayStart.ToString("dd/MM/yyyy") + "'");
                        timeWorkData.ParaSQL.Add("pWageYear", "'" + dayStart.ToString("yyyy") + "'");
                        timeWorkData.ParaSQL.Add("pYearMonth", "'" + dayStart.ToString("yyyy/MM") + "'");
                        timeWorkData.ParaSQL.Add("pEmployeeTypeId", Functions.PopulateString(employeeId));
                    }
                    timeWorkData.Day_Start = dayStart;
                    timeWorkData.Day_End = dayEnd;
                    timeWorkData.EmployeeId = employeeId;
                    timeWorkData.ListPrOrg = listPrOrg;
                    timeWorkData.TimeWorkTypeId = timeWorkTypeId;
                    // The data rows load first, and then the config is loaded under this form's
                    // name.
                    timeWorkData.LoadData();
                    timeWorkData.LoadDataConfig(Name);
                    isLoading = Convert.ToInt32(true) != 0;
                    // The list is editable only for a single day, when dayStart equals dayEnd; a
                    // range makes it read-only and the label shows both ends.
                    if(dayStart.CompareTo(dayEnd) == 0)
                    {
                        isEditable = Convert.ToInt32(true) != 0;
                        statusLabel.Text = GARRERIAMain.ResourceManager.GetLocalizedText(Name, this.Name) + dayStart.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        isEditable = Convert.ToInt32(false) != 0;
                        statusLabel.Text = GARRERIAMain.ResourceManager.GetLocalizedText(Name, this.Name) + dayStart.ToString("dd/MM/yyyy") + " - " + dayEnd.ToString("dd/MM/yyyy");
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed load clears isLoading, and the finally block hides the wait dialog on
                // both success and failure.
                isLoading = Convert.ToInt32(false) != 0;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                WaitDialogHide();
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // These flags and the context menu are set before the base layout call, and the
            // toolbar and grid options after it.
            ShowContextMenu = Convert.ToInt32(true) != 0;
            IsUpdateSummaryGrid = Convert.ToInt32(true) != 0;
            grid.ContextMenuStrip = gridContextMenu;
            base.LoadLayout(ftsmain);
            // New, save-new, copy, delete and config actions are hidden, because this list only
            // edits rows that already exist.
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            //Clear Filter Grid
            ClearFilter = Convert.ToInt32(true) != 0;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grid.ViewGrid.OptionsView.ShowGroupPanel = true;
            statusLabel.Text = string.Empty;
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            // The timekeeping config is stored after the base layout is saved.
            timeWorkData.mHr_Time_Work_Config.UpdateData();
            if (gridContextMenu != null)
            {
                for (int i = 0; i < gridContextMenu.Items.Count; i++)
                {
                    {
                        var withBlock = grid.ContextMenuStrip;
                        // Items are taken by index from gridContextMenu but checked on
                        // grid.ContextMenuStrip, which LoadLayout sets to that same menu;
                        // separators are skipped.
                        if (!(withBlock.Items[i] is ToolStripSeparator))
                        {
                            {
                                var withBlock1 = gridContextMenu.Items[i];
                                // For each menu item, its name, visibility, width and image index
                                // are stored under this form's name and the key contextMenuStrip.
                                GARRERIAMain.GridManager.SaveGridColumn_Config(Name, "contextMenuStrip", withBlock1.Name, Convert.ToInt32(true) != 0, withBlock1.Available, withBlock1.Width, withBlock1.ImageIndex, 0, Convert.ToInt32(false) != 0, Convert.ToInt32(true) != 0, Convert.ToInt32(true) != 0, "", "");
                            }
                        }
                    }
                }
            }
        }

        #endregion

    }
}
