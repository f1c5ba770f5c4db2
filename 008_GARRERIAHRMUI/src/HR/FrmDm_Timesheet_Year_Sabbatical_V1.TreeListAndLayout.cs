/*
 * Drives the tree-list navigation, grid layout and two button actions of a form built on
 * FrmDataEditList. BindTreeList builds the tree from the Dm_Timesheet_Year table with Ma_Nam and
 * DM_NHANVIEN_ID as its relation fields. FocusedNodeChanged stores the focused and parent ids of
 * the chosen node in the class fields focusedNodeId and parentNodeId. LoadLayout and LayoutGrid
 * use FormPermission flags to set the context menu, the auto-filter row and the edit rights of
 * each column. OnCalculateClick runs sabbaticalBusiness.Calc_Sabbatical_Last_Year over
 * startDate..endDate, and OnApplyClick recomputes So_Ngay_Con_Chuyenqua for the selected rows;
 * both finish with ApplyUnboundExpressions.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_V1 : FrmDataEditList
    {
        #region "FocusedNodeChanged"

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both ids are cleared first, so a GARRERIAException thrown by the base handler or
                // the record lookup leaves them empty rather than holding the previous node's
                // values. Only that exception type is caught here.
                focusedNodeId = string.Empty;
                parentNodeId = string.Empty;
                base.FocusedNodeChanged(node);
                // The ids are read from the node's DataRowView through the base class's
                // RelTreeListIdField and ParentRelGridIdField column names. A DBNull value becomes
                // an empty string through ToString.
                focusedNodeId = ((DataRowView)TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                parentNodeId = ((DataRowView)TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                // The indicator width is sized from the grid's row count as it stands after the
                // base handler has run.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion ""

        #region "Layout grid"

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // The auto-filter row appears only when the form permission allows searching.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = FormPermission.AllowSearch;
            // The column header row has a fixed height of 30 pixels.
            grid.ViewGrid.ColumnPanelRowHeight = 30;
        }

        #endregion

        #region "BindTreeList"

        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["Dm_Timesheet_Year"], "Ma_Nam", "DM_NHANVIEN_ID");
            // These tree columns are editable only when SelectPermission.AllowEdit is set.
            treeList.SetTextColumn(DataObject.GetFieldInfo("Ma_Nam"), SelectPermission.AllowEdit);
            treeList.SetTextColumn(DataObject.GetFieldInfo("DM_NHANVIEN_ID"), SelectPermission.AllowEdit);
            treeList.SetTextColumn(DataObject.GetFieldInfo("MA_DONVI"), SelectPermission.AllowEdit);

            // BindData runs after CreateTreeList and the column setup, so the data is shown
            // through columns that are already defined.
            treeList.BindData();
        }

        #endregion

        #region "LoadFormSetting"

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // ShowContextMenu is assigned before base.LoadLayout and again afterwards, so its
            // final value is the permission flag whatever the base layout sets.
            grid.ContextMenuStrip = contextMenu;
            ShowContextMenu = FormPermission.AllowContextMenu;
            base.LoadLayout(ftsmain);
            // These assignments follow base.LoadLayout, so the bvis flags decide the final
            // visibility of the New, Copy, Delete and SaveNew buttons.
            ToolBar.NewVisible = bvis.New;
            ToolBar.CopyVisible = bvis.Copy;
            ToolBar.DeleteVisible = bvis.Delete;
            ToolBar.SaveNewVisible = bvis.SaveNew;
            // The tooltips come from the module's localized resources. The text of actionButton6
            // is also the prompt that OnCalculateClick shows.
            actionButton6.ToolTip = ftsmain.ResourceManager.GetLocalizedText(ResourceVariable.ModuleNameSpace, ResourceVariable.FilterEqualGreaterZero);
            actionButton5.ToolTip = ftsmain.ResourceManager.GetLocalizedText(ResourceVariable.ModuleNameSpace, ResourceVariable.FilterEqualZero);
            ShowContextMenu = FormPermission.AllowContextMenu;

            #region "Layout grid"

            // Each listed column is editable only when FormPermission.AllowEdit is set. The
            // columns are looked up by field name, so a name missing from the view returns no
            // column and the assignment throws.
            grid.ViewGrid.Columns["Ten_Nam"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Nam_Lv"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Ngay_Vao_Cty"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["T_Thu"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["T_Den"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["So_BHXH"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Ngay_Di_lam_Sabb"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Ngay_Ve_Dieudong"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["So_Ngay_Sunday"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Ma_Ncc_Ve"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Cfirst_Name"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Clast_Name"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Ma_Ncc_Sab_Tram"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["DM_NHANVIEN_ID"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["MA_DONVI"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["So_Ngay_Ex"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["So_Ngay_Hr"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["So_Ngay_Con_Lai"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["So_Ngay_Dalam_Gmt"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["So_Ngay_Con_Chuyenqua"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Ghi_chu"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Nv_Sabbatical"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Gia_Tour_Before"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Gia_Tour_After"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Amt_Insurance_Salary"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["So_Ngay_Sabbatical_Pd"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["f_Amount_Airticket_Pd"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Ngay_Pb_Tnc_Sab_Cty"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;
            grid.ViewGrid.Columns["Ngay_Ve_Sab_Din"].OptionsColumn.AllowEdit = FormPermission.AllowEdit;

            #endregion "" 

        }
        #endregion

        #region "Get dynamic form dictionary"

        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list forms are resolved through the shared UI lookup, while edit-detail
            // forms below use the HRM-specific lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region "Event gridview process"

        private void UpdateMatchingRow(string data_field, string data_value)
        {
            DataRow row = null;
            // Only fields whose upper-cased name starts with MA_NAM, TEN_NAM, NAM_LV or
            // NGAY_VAO_CTY are saved, so a longer name such as Nam_Lv2 also matches.
            if (data_field.ToUpper().StartsWith("Ma_Nam".ToUpper()) || data_field.ToUpper().StartsWith("Ten_Nam".ToUpper()) || data_field.ToUpper().StartsWith("Nam_Lv".ToUpper()) || data_field.ToUpper().StartsWith("Ngay_Vao_Cty".ToUpper()))
            {
                DataRowCollection dataRowCollection = sabbaticalBusiness.mForm_Config.DataTable.Rows;
                object[] keyValues = new object[]
                {
                    Name.ToUpper(),
                    data_field
                };
                // Find searches on the table's primary key: the form Name in upper case plus
                // data_field exactly as passed. The config table must define that two-part key.
                row = dataRowCollection.Find(keyValues);
                // The row is written only if the new value differs ignoring case. For example, a
                // stored "abc" is not replaced by "ABC".
                if (row != null && !row["vaLue"].ToString().ToUpper().Equals(data_value.ToUpper()))
                {
                    row["vaLue"] = data_value;
                    row.EndEdit();
                }
            }
        }

        #endregion

        #region "Event click button"

        private void OnCalculateClick(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceVariable.ModuleNameSpace, ResourceVariable.FilterEqualGreaterZero)) == DialogResult.Yes)
                {
                    // The wait dialog is created before the calculation starts and is hidden both
                    // on success and in the catch block.
                    waitDialog = new DevExpress.Utils.WaitDialogForm("Calculate record", GARRERIAMain.ResourceManager.GetLocalizedText(ResourceVariable.SystemNameSpace, ResourceVariable.ProcessingMessage), new Size(350, 50));
                    sabbaticalBusiness.Calc_Sabbatical_Last_Year(startDate, endDate);
                    ApplyUnboundExpressions();
                    waitDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                // Any exception is shown with its full text, stack trace included.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        private void OnApplyClick(object sender, EventArgs e)
        {
            // An edit needs a focused data row, which has a handle of 0 or more. Without one,
            // message NO0011 is shown instead.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceVariable.ModuleNameSpace, ResourceVariable.NoteFillrowWork)) == DialogResult.Yes)
                {
                    int iSelectedRows = grid.ViewGrid.SelectedRowsCount;
                    int[] rowHandles = grid.ViewGrid.GetSelectedRows();

                    for (int i = 0; i < rowHandles.Length; i++)
                    {
                        int rowHandle = rowHandles[i];
                        // An empty (DBNull) cell counts as 0, both here and for So_Ngay_Sunday.
                        decimal iNam_Lv = grid.ViewGrid.GetRowCellValue(rowHandle, "So_Ngay_Sabbatical_Pd") is DBNull ? 0m : Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(rowHandle, "So_Ngay_Sabbatical_Pd"));
                        decimal iSo_Ngay_Sunday = grid.ViewGrid.GetRowCellValue(rowHandle, "So_Ngay_Sunday") is DBNull ? 0m : Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(rowHandle, "So_Ngay_Sunday"));
                        // So_Ngay_Sunday is subtracted from So_Ngay_Sabbatical_Pd and the result
                        // is floored at zero. For example, 12 - 4 = 8 stores 8, and 3 - 5 = -2
                        // stores 0.
                        decimal iSo_Ngay = iNam_Lv - iSo_Ngay_Sunday;
                        if (iSo_Ngay > 0)
                        {
                            grid.ViewGrid.SetRowCellValue(rowHandle, "So_Ngay_Con_Chuyenqua", iSo_Ngay);
                        }
                        else
                        {
                            grid.ViewGrid.SetRowCellValue(rowHandle, "So_Ngay_Con_Chuyenqua", 0);
                        }
                    }
                    // Unbound expressions are applied once, after every selected row has been
                    // updated.
                    ApplyUnboundExpressions();
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StandardMsgNo.NO0011));
            }
        }
        #endregion 
    }
}
