/*
 * Shows a read-only employee list with certification and education details, with no toolbar delete
 * or save. The constructor sets the org_code relation fields, binds the organization tree and grid
 * columns, and applies the layout. It then focuses a tree node and applies a fixed work_end
 * filter, showing a wait dialog for most of that work. LoadData builds the shared DataObject once
 * and keeps a typed reference in EmployeeObj, and BindGrid and BindTreeList then read their tables
 * from it. The education_level cell button opens a document list dialog for the focused employee.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.Utils;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Certification_All_EditList : FrmDataEditList
    {
        /// <summary>
        /// Created at the start of the constructor and hidden both after loading and in the catch
        /// block, so it does not stay on screen if setup fails.
        /// </summary>
        private WaitDialogForm WaitDialogForm;
        /// <summary>
        /// Typed view of DataObject, set by the first LoadData call; NewRecord writes EMPLOYEE_ID
        /// on it.
        /// </summary>
        private Hr_Employee_Cerfitication EmployeeObj;
        public FrmHr_Employee_Certification_All_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Certification_All_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            try
            {
                WaitDialogForm = new WaitDialogForm("1007", GARRERIAMain.ResourceManager.GetLocalizedText("wmHR", "DATA_PROCCESSING"), new Size(280, 74));

                // All three relation names match the key and parent columns that BindTreeList
                // gives VIEW_HR_ORGANIZATION, so grid rows and tree nodes share org_code values.
                RelTreeListIdField = "org_code";
                RelGridIdField = "org_code";
                ParentRelGridIdField = "parent_org_code";

                ShowTreeList = false;
                BindTreeList();

                ShowTextFooter = false;
                ConfigGrid();
                ConfigTreeList();

                LoadLayout(ftsmain);

                // Focus is set here only when there are at least two root nodes; with zero or one,
                // no node is focused by this step.
                if (treeList.Nodes.Count > 1)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                WaitDialogForm.Hide();

                // Runs after the wait dialog is hidden, so the filter is applied to a grid that is
                // already bound and laid out.
                FilterData();
            }
            catch (Exception ex)
            {
                if (WaitDialogForm != null) WaitDialogForm.Hide();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        public override void LoadData()
        {
            // The first call creates the business object against HR_EMPLOYEE and caches the cast;
            // every later call reloads through that same object instead of creating a new one.
            if (EmployeeObj == null)
            {
                DataObject = new Hr_Employee_Cerfitication(GARRERIAMain, HR_Table_Name.HR_EMPLOYEE);
                EmployeeObj = (Hr_Employee_Cerfitication)DataObject;
            }
            else EmployeeObj.LoadData();
        }

        public override void BindGrid()
        {
            // The grid is created before any column is configured, and BindData comes last, so
            // each Set call must be placed between these two steps.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("percent"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("employee_id"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), false, false);
            // Combo columns show names looked up from lookup tables in the same DataSet, matched
            // by the given key column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("location_name"), DataObject.DataSet.Tables["HR_LOCATION"], "location", "location_name", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("org_short_name"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("location_position_name"), DataObject.DataSet.Tables["EXT_HR_LOCATION_POSITION_alias"], "codeername", "location_position_name", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("location_position_code"), DataObject.DataSet.Tables["EXT_HR_POS_UNIT"], "oecode", "location_position_code", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("org_name"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("work_begin"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("hire_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("join_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_OF_BIRTH"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("BIRTH_PLACE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INDENTITY_CARD"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("addr_nationality"), false, false);

            // type_name and manage_card_code both use EXT_HR_GROUP_FLOW_TYPE keyed by code; each
            // shows a different column of it.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("type_name"), DataObject.DataSet.Tables["EXT_HR_GROUP_FLOW_TYPE"], "code", "type_name", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("manage_card_code"), DataObject.DataSet.Tables["EXT_HR_GROUP_FLOW_TYPE"], "code", "manage_card_code", ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("duration_exp"), 2);

            // This "..." button is the one GridButtonClick responds to; no other column's button
            // has any effect.
            grid.SetButton(DataObject.GetFieldInfo("education_level"), "...");
            grid.SetDateColumn(DataObject.GetFieldInfo("E_EDU_UNIV_YEAR"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("EDU_RANK"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EDU_FULL_SCHOOL"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EDU_FIELD_CODE"), DataObject.DataSet.Tables["ext_hr_guide_tech"], "CODE", "EDU_FIELD_CODE", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_CODE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("parent_org_code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_PARENT_NAME"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("gender"), DataObject.DataSet.Tables["EXT_GENDER"], "CODE", "GENDER", ComboComType.NameOnly, false);
            grid.BindData();
        }

        public override void BindTreeList()
        {
            // org_code is the node key and parent_org_code points to the parent node, which builds
            // the organization hierarchy.
            treeList.CreateTreeList(DataObject.DataSet.Tables["VIEW_HR_ORGANIZATION"], "org_code", "parent_org_code");
            treeList.SetTextColumn(DataObject.GetFieldInfo("org_code"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("parent_org_code"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("org_name"), false);
            treeList.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Delete and all three save actions are hidden, so the toolbar cannot change data from
            // this list.
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            WindowState = FormWindowState.Maximized;
        }

        protected override void LayoutGrid()
        {
            // Set before the base layout runs, so the auto filter row is turned off when the base
            // method lays out the grid.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            base.LayoutGrid();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            // Resizes the row indicator to match the current row count after the focused node
            // changes.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list forms come from the shared type lookup, while edit detail forms come
            // from the HRM lookup below.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void NewRecord()
        {
            string EmployeeID = grid.ViewGrid.GetFocusedRowCellValue("employee_id").ToString();
            // EMPLOYEE_ID is set only when the trimmed ID differs from HR_Table_Name.HR_EMPLOYEE;
            // it is written before base.NewRecord so the new record is created with it.
            if (EmployeeID.Trim() != HR_Table_Name.HR_EMPLOYEE)
            {
                EmployeeObj.EMPLOYEE_ID = EmployeeID;
            }
            base.NewRecord();
        }

        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            // A negative row handle means no data row is focused, for example a group row, and
            // then the button does nothing.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name == "education_level")
                {
                    string LocationName = string.Empty;
                    string PositionName = string.Empty;
                    string EmployeeName = string.Empty;

                    string Table_Name = HR_Table_Name.HR_EMPLOYEE_EDUCATION;
                    EmployeeName = grid.ViewGrid.GetFocusedRowCellValue("employee_name").ToString();
                    string EmployeeIDRef = grid.ViewGrid.GetFocusedRowCellValue("employee_id").ToString();
                    LocationName = grid.ViewGrid.GetFocusedRowCellValue("location_name").ToString();
                    // The server date is used instead of the local clock to pick the employee's
                    // organization record that is latest as of today.
                    DateTime today = Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                    var HrPrOrganizationId = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, EmployeeIDRef, today);
                    // PositionName is passed empty, and the dialog is opened against the
                    // HR_EMPLOYEE_EDUCATION table for this employee.
                    Form frmEditDetail = new FrmHr_Document_Filestream_EditList(GARRERIAMain, EmployeeIDRef, PositionName, EmployeeName, string.Empty, Table_Name, LocationName, HrPrOrganizationId);
                    frmEditDetail.Owner = GARRERIAMain.MainWindow;
                    // Opens as a modal dialog owned by the main window, so this list waits until
                    // the dialog closes.
                    DialogResult result = frmEditDetail.ShowDialog();
                }
            }
        }

        private void FilterData()
        {
            try
            {
                string CurrentDate = "";
                // Any earlier column filters are cleared first, so only the work_end filter below
                // is active afterwards.
                grid.ViewGrid.ClearColumnsFilter();
                // The custom filter compares the trimmed work_end text to CurrentDate; the value
                // is used as the filter expression literal and as both display values.
                grid.ViewGrid.Columns["work_end"].FilterInfo = new ColumnFilterInfo("TRIM([work_end]) = '" + CurrentDate + "'", CurrentDate, CurrentDate, ColumnFilterType.Custom);
                grid.ViewGrid.UpdateSummary();
            }
            catch (Exception)
            {
            }
        }
    }
}
