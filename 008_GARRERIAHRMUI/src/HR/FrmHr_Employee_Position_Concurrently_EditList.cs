/*
 * Edits an employee's concurrent position records in a grid. The records are loaded and saved
 * through a Hr_Employee_Position_Concurrently business object, held both as DataObject and as
 * pHr_Position. Each constructor sets the employee id and mode fields, then calls LoadData,
 * ConfigGrid and LoadLayout; the session-employee constructor also adds an organization tree
 * through BindTreeList. LoadData creates the business object when pHr_Position is null; otherwise
 * it fills it from the database or, when a permission list and a non-empty JSON key are present,
 * from stored JSON data for a workflow step. Cell edits pass through lookup, validation and
 * show-editor handlers that enforce per-column permissions and security rights, and UpdateRecord
 * copies the "_P" columns into their base fields before saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Position_Concurrently_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {

        /// <summary>
        /// Refers to the same object as DataObject once LoadData has run with it null. It is the
        /// reference used for members reached through the concrete type, such as EMPLOYEE_ID,
        /// Type_menu and CopyRecord.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Employee_Position_Concurrently pHr_Position;
        /// <summary>
        /// True when the form is opened as a dialog; LoadLayout and UpdateRecord branch on it. Only
        /// the first constructor sets it, and it does so after LoadData has run.
        /// </summary>
        private bool      isdlg = false;
        private GARRERIAFunction mGARRERIAFunction_Access = null;
        /// <summary>
        /// Column-edit permissions per table. When null, ViewGridShowingEditor leaves every column
        /// open and LoadData takes the plain database path; when set, LoadData switches the
        /// business object to JSON loading.
        /// </summary>
        private List<UserPermission> commonpermissionsensitiveinfo = null;
        /// <summary>
        /// Workflow step passed with fr_key_Json to the JSON loader; it is zero unless the second
        /// constructor supplies it.
        /// </summary>
        private int step_id = 0;
        /// <summary>
        /// Read from the FR_IS_VIEW_COMPARE_MODE system variable on every LoadData. BindGrid uses
        /// it to bind organization and position as combos instead of lookup text columns.
        /// </summary>
        private bool isViewCompareMode = false;
        string employee_id = string.Empty;
        /// <summary>
        /// Organization list copied from the business object after each load.
        /// </summary>
        string org_view = string.Empty;
        string type_menu = string.Empty;
        /// <summary>
        /// Identity organization id from the system variables. GridTextBoxLookup treats a row whose
        /// organization equals it the same as an empty organization and lists all positions.
        /// </summary>
        string typeorg = string.Empty;
        /// <summary>
        /// Key of the stored JSON data; when it is empty, LoadData reads from the database even
        /// with a permission list.
        /// </summary>
        string fr_key_Json = string.Empty;

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuGrid;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolUpdateSalary;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolUpdatePos;


        #region khởi tạo

        /// <summary>
        /// Parameterless constructor; it builds only the designer controls and loads no data.
        /// </summary>
        public FrmHr_Employee_Position_Concurrently_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a given employee, optionally as a dialog. The fields are reset and
        /// the designer controls built, then LoadData runs before isdlg is stored; LoadData does
        /// not read isdlg, and LoadLayout, which does, runs last. _type_menu reaches the business
        /// object through Type_menu.
        /// </summary>
        public FrmHr_Employee_Position_Concurrently_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, string _type_menu, List<UserPermission> permissions = null)
            : base(ftsmain, isdlg)
        {
            this.employee_id = string.Empty;
            this.org_view = string.Empty;
            this.type_menu = string.Empty;
            this.typeorg = string.Empty;
            this.fr_key_Json = string.Empty;
            InitializeComponent();
            this.employee_id = employee_id;
            this.type_menu = _type_menu;
            pHr_Position.Type_menu = this.type_menu;
            commonpermissionsensitiveinfo = permissions;
            LoadData();
            this.isdlg = isdlg;
            ShowTextFooter = Convert.ToInt32(1) != 0;
            ShowGroupPanel = Convert.ToInt32(1) != 0;
            ConfigGrid();
            LoadLayout();

        }

        /// <summary>
        /// Workflow constructor. fr_key_Json and step_id are stored before anything loads, so
        /// LoadData can take the JSON path. Here LoadData runs after ConfigGrid and LoadLayout, the
        /// reverse of the first constructor's order, and Type_menu is set to an empty string.
        /// </summary>
        public FrmHr_Employee_Position_Concurrently_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain)
        {
            this.employee_id = string.Empty;
            this.org_view = string.Empty;
            this.type_menu = string.Empty;
            this.typeorg = string.Empty;
            this.fr_key_Json = string.Empty;
            this.fr_key_Json = fr_key_Json;
            this.employee_id = employeeID;
            commonpermissionsensitiveinfo = permissions;
            this.step_id = step_id;
            pHr_Position.Type_menu = "";
            InitializeComponent();
            ShowTextFooter = Convert.ToInt32(1) != 0;
            ShowGroupPanel = Convert.ToInt32(1) != 0;
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        /// <summary>
        /// Self-service constructor for the logged-in employee. It loads the business object
        /// directly instead of through LoadData and adds an organization tree beside the grid.
        /// </summary>
        public FrmHr_Employee_Position_Concurrently_EditList(GARRERIAMain ftsmain, bool is_max_startdate)
            : base(ftsmain)
        {
            employee_id = string.Empty;
            org_view = string.Empty;
            type_menu = string.Empty;
            typeorg = string.Empty;
            fr_key_Json = string.Empty;
            InitializeComponent();
            // The session employee id drives both the load and LoadLayout. LoadLayout compares
            // employee_id with Session.EmployeeID, so this form always gets the own-record layout
            // with the quick-edit context menu.
            employee_id = Session.EmployeeID;
            pHr_Position.EMPLOYEE_ID = employee_id;
            pHr_Position.LoadData();

            // The tree and the grid are related on PR_ORGANIZATION_ID, with PARENT_ORGANIZATION_ID
            // giving the hierarchy. These fields are set ahead of BindTreeList and ConfigTreeList.
            RelTreeListIdField = GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID;
            RelGridIdField = GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID;
            ParentRelGridIdField = GARRERIADictionaryFieldNameCollection.PARENT_ORGANIZATION_ID;

            ShowTreeList = Convert.ToInt32(1) != 0;

            BindTreeList();

            ShowTextFooter = Convert.ToInt32(1) != 0;
            ShowGroupPanel = Convert.ToInt32(1) != 0;
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            // The first root node is focused only when one exists, so an empty organization table
            // never indexes an empty node collection.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }


        #endregion

        /// <summary>
        /// Runs after the base layout, so the toolbar, column visibility and edit settings below
        /// are applied on top of it.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The match against the session employee ignores letter case. Viewing one's own record
            // shows groupTop, attaches the quick-edit context menu, hides the delete, copy, save
            // and filter buttons, and hides the id and status columns.
            if (string.Equals(employee_id, Session.EmployeeID, StringComparison.OrdinalIgnoreCase))
            {
                grid.ContextMenuStrip = contextMenuGrid;
                ToolBar.DeleteVisible = BarItemVisibility.Never;
                ToolBar.CopyVisible = BarItemVisibility.Never;
                ToolBar.SaveVisible = BarItemVisibility.Never;
                ToolBar.FilterVisible = BarItemVisibility.Never;
                ShowContextMenu = Convert.ToInt32(0) != 0;

                grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_POSITION_ID].Visible = Convert.ToInt32(0) != 0;
                grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_RECORD_STATUS].Visible = Convert.ToInt32(0) != 0;
                // On one's own record the check-out date can be seen but not edited.
                grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_CHECK_OUT_DATE].OptionsColumn.ReadOnly = Convert.ToInt32(1) != 0;

                // Sizes the row indicator to the current row count.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToInt32(0) != 0;
                groupTop.Visible = Convert.ToInt32(1) != 0;
            }
            else
            {
                groupTop.Visible = Convert.ToInt32(0) != 0;
            }
            // The non-dialog branch runs after the own-record block, so outside dialogs Copy and
            // Save are set back to Always. The own-record hiding of those two buttons therefore
            // lasts only in dialog mode.
            if (!isdlg)
            {
                ToolBar.NewVisible = BarItemVisibility.Always;
                ToolBar.SaveNewVisible = BarItemVisibility.Always;
                ToolBar.PreviousVisible = BarItemVisibility.Always;
                ToolBar.NextVisible = BarItemVisibility.Always;
                ToolBar.RefreshVisible = BarItemVisibility.Always;
                ToolBar.HelpVisible = BarItemVisibility.Always;
                ToolBar.UndoVisible = BarItemVisibility.Always;
                ToolBar.CopyVisible = BarItemVisibility.Always;
                ToolBar.SaveVisible = BarItemVisibility.Always;
                ToolBar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                // In dialog mode, save-and-new, print and undo are hidden, along with the id and
                // status columns.
                ToolBar.SaveNewVisible = BarItemVisibility.Never;
                ToolBar.PrintVisible = BarItemVisibility.Never;
                ToolBar.UndoVisible = BarItemVisibility.Never;

                grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_POSITION_ID].Visible = Convert.ToInt32(0) != 0;
                grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_RECORD_STATUS].Visible = Convert.ToInt32(0) != 0;
            }

            // Edit rights are set in both modes: the id and record status are locked, while work
            // place, organization name, position name, from date and status stay editable.
            grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_POSITION_ID].OptionsColumn.AllowEdit = Convert.ToInt32(0) != 0;
            grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_RECORD_STATUS].OptionsColumn.AllowEdit = Convert.ToInt32(0) != 0;
            grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.VIEW_WORK_PLACE].OptionsColumn.AllowEdit = Convert.ToInt32(1) != 0;
            grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME].OptionsColumn.AllowEdit = Convert.ToInt32(1) != 0;
            grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_POSITION_NAME].OptionsColumn.AllowEdit = Convert.ToInt32(1) != 0;
            grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_FROM_DATE].OptionsColumn.AllowEdit = Convert.ToInt32(1) != 0;
            grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.HR_STATUS].OptionsColumn.AllowEdit = Convert.ToInt32(1) != 0;

            // Selects the first data row only when there are rows.
            if (grid.ViewGrid.DataRowCount > 0)
                grid.ViewGrid.SelectRow(0);
        }

        #region overide form

        /// <summary>
        /// LoadData has two roles. With pHr_Position null, it only creates the business object and
        /// assigns it to both DataObject and pHr_Position, without reading rows. With pHr_Position
        /// set, it fills the object for employee_id. The system variables at the end are read on
        /// every call.
        /// </summary>
        public override void LoadData()
        {
            if (pHr_Position == null)
            {
                DataObject = new Hr_Employee_Position_Concurrently(GARRERIAMain, Convert.ToInt32(0) != 0);
                pHr_Position = (Hr_Employee_Position_Concurrently)DataObject;
            }
            else
            {
                pHr_Position.EMPLOYEE_ID = employee_id;
                // Without a permission list the object loads straight from the database.
                if (commonpermissionsensitiveinfo == null)
                {
                    pHr_Position.LoadData();
                    org_view = pHr_Position.view_organization_id;
                }
                else
                {
                    // With a permission list, JSON loading is switched on and given the key and
                    // step. An empty key still falls back to a database load.
                    pHr_Position.IsLoadFromJsonData = Convert.ToInt32(1) != 0;
                    pHr_Position.Fr_Key_JsonData = fr_key_Json;
                    pHr_Position.Step_ID = step_id;
                    if (fr_key_Json == string.Empty)
                    {
                        pHr_Position.LoadData();
                        org_view = pHr_Position.view_organization_id;
                    }
                    else
                    {
                        // Reads the stored JSON for the key and step and copies it into
                        // DataObject, then calls LoadOtherDm on the object just filled.
                        Json_Data jData = new Json_Data(GARRERIAMain, Convert.ToInt32(0) != 0);
                        jData.LoadDataByMasterFrKey(fr_key_Json, step_id);
                        jData.LoadJsonDataToObjectBase(DataObject);
                        pHr_Position.LoadOtherDm();
                    }
                }
                // Reads org_view again on every path, including the JSON path, which sets no
                // org_view above.
                org_view = pHr_Position.view_organization_id;
            }
            typeorg = GARRERIAMain.SystemVars[GARRERIASystemVarCollection.IDENTITY_ORGANIZATION].ToString();
            // Convert.ToBoolean parses the variable's text, so it must read "True" or "False" in
            // any letter case; any other text throws FormatException here.
            isViewCompareMode = Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIASystemVarCollection.FR_IS_VIEW_COMPARE_MODE].ToString());
        }

        /// <summary>
        /// Builds the grid columns from the DataObject field definitions, choosing an editor for
        /// each field: text, date, number, check, combo over a DataSet table, lookup text or
        /// button. BindData runs only after every column is set, and the validate and show-editor
        /// handlers are attached after it.
        /// </summary>
        public override void BindGrid()
        {
            short pagesize = Convert.ToInt16(GARRERIAMain.SystemVars[GARRERIASystemVarCollection.HR_PAGESIZE]);
            // Creates the grid over DataObject's DataSet and main table before any column is
            // configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_POSITION_ID), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_ID), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_RECORD_STATUS), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_EMPLOYEE_ID), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_START_DATE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_ORGANIZATION_ID), Convert.ToInt32(1) != 0, Convert.ToInt32(0) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_ISSUE_DATE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_PLACE_OF_ISSUE), Convert.ToInt32(1) != 0, Convert.ToInt32(0) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_LAST_START_DATE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_WORK_PLACE), Convert.ToInt32(1) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_SHIFT_ID), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            // In compare mode, organization and position are combos over the HR_ORGANIZATION and
            // HR_POSITION tables. Otherwise they are lookup text columns with separate name
            // columns, served by GridTextBoxLookup.
            if (isViewCompareMode)
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID), DataObject.DataSet.Tables[HR_Table_Name.HR_ORGANIZATION], GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME, GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_POSITION_ID), DataObject.DataSet.Tables[HR_Table_Name.HR_POSITION], GARRERIADictionaryFieldNameCollection.HR_POSITION_NAME, GARRERIADictionaryFieldNameCollection.HR_POSITION_ID, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            }
            else
            {
                grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID));
                grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME), Convert.ToInt32(1) != 0, Convert.ToInt32(0) != 0);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_POSITION_ID));
                grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_POSITION_NAME), Convert.ToInt32(1) != 0, Convert.ToInt32(0) != 0);
            }
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.PARENT_ORGANIZATION_ID), Convert.ToInt32(1) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_DOCUMENT_REF), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            // The current job title column and its "_P" twin both take their names from
            // VIEW_JOB_TITLE, and the two security level columns both use VIEW_SECURITY.
            // UpdateRecord later copies each "_P" value into its base field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID), DataObject.DataSet.Tables["VIEW_JOB_TITLE"], GARRERIADictionaryFieldNameCollection.HR_JOB_TITLE_NAME, GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID_P), DataObject.DataSet.Tables["VIEW_JOB_TITLE"], GARRERIADictionaryFieldNameCollection.HR_JOB_TITLE_NAME, GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_SECURITY_LEVEL), DataObject.DataSet.Tables["VIEW_SECURITY"], GARRERIADictionaryFieldNameCollection.HR_SECURITY_LEVEL_NAME, GARRERIADictionaryFieldNameCollection.HR_SECURITY_LEVEL, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_SECURITY_LEVEL_P), DataObject.DataSet.Tables["VIEW_SECURITY"], GARRERIADictionaryFieldNameCollection.HR_SECURITY_LEVEL_NAME, GARRERIADictionaryFieldNameCollection.HR_SECURITY_LEVEL, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_WORK_TYPE), DataObject.DataSet.Tables["VIEW_WORK_TYPE"], GARRERIADictionaryFieldNameCollection.VIEW_WORK_TYPE_ID, GARRERIADictionaryFieldNameCollection.VIEW_WORK_TYPE, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_CHECK_OUT_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_IS_AUTO), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_IS_END));
            grid.SetFreeComboColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_IS_CONKIEM), (object)DataObject.DataSet.Tables["HR_IS_CONKIEM"], GARRERIADictionaryFieldNameCollection.HR_IS_CONKIEM);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_STATUS_ID));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_ISSUER_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_ISSUER_JOB_TITLE), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_ID_1));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_JOB_TITLE_1), Convert.ToInt32(1) != 0, Convert.ToInt32(0) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_ID_1));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_JOB_TITLE_1), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_STATUS_ID), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_ID_2), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_JOB_TITLE_2), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_ID_2), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_JOB_TITLE_2), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_CITY_P), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_DISTRICT_P), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_WARD_P), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_DECISION), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_PLAN_DECISION), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_ISSUED), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            // HR_FROM_DATE is the only date-time column and uses the hour-minute format.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_FROM_DATE), FormatString._hh_mm);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_ASSIGNED_START_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_ASSIGNED_END_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_APPROVED_DATE), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_APPROVED_MONEY), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_COST_BASE), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_COST_INSURANCE), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_STATUS), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_CREATED_USER), Convert.ToInt32(0) != 0, Convert.ToInt32(0) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_SALARY_SCALE_ID), DataObject.DataSet.Tables[HR_Table_Name.HR_POSITION_SALARY_SCALE], GARRERIADictionaryFieldNameCollection.HR_SALARY_SCALE_NAME, GARRERIADictionaryFieldNameCollection.VIEW_SALARY_SCALE_ID, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_CHECK_OUT), DataObject.DataSet.Tables["view_status_in_out"], GARRERIADictionaryFieldNameCollection.HR_STATUS_ID_IN_OUT, GARRERIADictionaryFieldNameCollection.HR_CHECK_OUT, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_APPROVED_ID), DataObject.DataSet.Tables["view_approved"], GARRERIADictionaryFieldNameCollection.HR_DECISION_NO, GARRERIADictionaryFieldNameCollection.HR_APPROVED_ID, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_CHECK_IN), DataObject.DataSet.Tables["view_status_in"], GARRERIADictionaryFieldNameCollection.HR_STATUS_ID_IN, GARRERIADictionaryFieldNameCollection.HR_CHECK_IN, ComboComType.NameOnly, Convert.ToInt32(0) != 0);
            // These are the button columns. GridButtonClick dispatches on the clicked column's
            // Name, CMDEDIT or VIEW_FILE.
            grid.SetButton(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.CMDEDIT), GARRERIADictionaryFieldNameCollection.CMDEDIT);
            grid.SetButton(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.VIEW_FILE), GARRERIADictionaryFieldNameCollection.CMDEDIT);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_IS_EXECUTION));
            grid.BindData();
            grid.ValidateColumn += GridValidateColumn;
            grid.ViewGrid.ShowingEditor += ViewGridShowingEditor;
        }

        /// <summary>
        /// Runs before a cell editor opens. With a permission list, the first entry whose TableName
        /// equals DataObject.TableName decides: a column missing from its ListColumnEdit raises an
        /// error naming the table and the column, and the editor is cancelled. With no list, or no
        /// entry for the table, every column stays open.
        /// </summary>
        private void ViewGridShowingEditor(object sender, CancelEventArgs e)
        {
            var view = sender as GridView;
            var focusedView = view.FocusedColumn;
            var currentRowIndex = view.FocusedRowHandle;

            if (commonpermissionsensitiveinfo != null)
            {
                var editSecureInfo = commonpermissionsensitiveinfo.Where(x => x.TableName.Equals(DataObject.TableName)).FirstOrDefault();
                if (editSecureInfo != null && !editSecureInfo.ListColumnEdit.Contains(focusedView.FieldName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetString(HRM_GARRERIAMessageBoxCollection.THERE_TABLE_EFFECT_EDIT_TABLE3_COLUMN), DataObject.TableName, focusedView.FieldName));
                    e.Cancel = Convert.ToInt32(1) != 0;
                }
            }
        }

        /// <summary>
        /// Builds the organization tree from the HR_ORGANIZATION table in the DataSet, keyed by
        /// PR_ORGANIZATION_ID and linked to parents by PARENT_ORGANIZATION_ID. Its three columns
        /// are added before BindData.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[HR_Table_Name.HR_ORGANIZATION], GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID, GARRERIADictionaryFieldNameCollection.PARENT_ORGANIZATION_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID), Convert.ToInt32(0) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.PARENT_ORGANIZATION_ID), Convert.ToInt32(0) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME), Convert.ToInt32(0) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Only edits to HR_BASE_SALARY and HR_POSITION_ID are checked against security rights; all
        /// other fields pass unchecked. An exception other than GARRERIAException is reported, and
        /// the row edit is kept.
        /// </summary>
        private void GridValidateColumn(object sender, ColumnInfoEventArgs e)
        {
            try
            {
                // Editing base salary or position requires its own execute right. A denial undoes
                // the row's edit in the handler below.
                if (e.FieldName == GARRERIADictionaryFieldNameCollection.HR_BASE_SALARY)
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_SALARY, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_SALARY, DataAction.ExecuteAction, "");
                }
                if (e.FieldName == GARRERIADictionaryFieldNameCollection.HR_POSITION_ID)
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION, DataAction.ExecuteAction, "");
                }

            }
            catch (GARRERIAException ex)
            {
                // CancelUpdateCurrentRow restores the focused row's values from before the edit.
                // UpdateSummary then recomputes the footer totals so they match the restored
                // values.
                grid.ViewGrid.CancelUpdateCurrentRow();
                grid.ViewGrid.UpdateSummary();
                // The exception is reported only after the row has been restored.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception systemException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(systemException);
            }

        }

        /// <summary>
        /// Acts only on a focused data row. A negative handle, such as a group row, does nothing.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, GridColumn ncol)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // Opens the document file form for the row. The suggestion joins VIEW_EMPLOYEE_ID
                // and the start date with a dash; for example, employee code E01 gives "E01-"
                // followed by the start date in DateSecondPattern0.
                if (ncol.Name == GARRERIADictionaryFieldNameCollection.CMDEDIT)//sửa hồ sơ
                {
                    string fr_key_position = string.Empty,
                           moduleid = string.Empty,
                           suggestion = string.Empty,
                           strsql = string.Empty,
                           tableName = HR_Table_Name.HR_EMPLOYEE_POSITION;
                    suggestion = grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.VIEW_EMPLOYEE_ID).ToString();
                    DateTime start_date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.HR_START_DATE));
                    suggestion = suggestion + "-" + start_date.ToString(FormatString.DateSecondPattern0);
                    fr_key_position = grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_ID).ToString();
                    // The organization is looked up for the form's employee_id at the row's start
                    // date. fr_key_position, in contrast, comes from the row's own HR_EMPLOYEE_ID
                    // cell.
                    string org_id = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, employee_id, start_date);
                    Form f = new FrmHr_Document_Filestream_EditList(GARRERIAMain, employee_id, moduleid, suggestion, strsql, tableName, fr_key_position, org_id);
                    f.MdiParent = null;
                    // The form is shown modally, and the method then returns, so the VIEW_FILE
                    // check below is not reached.
                    DialogResult result = f.ShowDialog();
                    return;
                }
                // Opens the salary form for the employee with the row's HR_RECORD_STATUS. A true
                // result reloads the data, and the saved row handle is put back afterwards because
                // a reload can move the focus.
                if (ncol.Name == GARRERIADictionaryFieldNameCollection.VIEW_FILE)
                {
                    try
                    {
                        int rowIndex_Emp_Pos_Edit = grid.ViewGrid.FocusedRowHandle;
                        if (FrmPr_Employee_Salary_Base_New_EditList.ShowFormSalary(GARRERIAMain, employee_id, grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.HR_RECORD_STATUS).ToString()))
                        {
                            LoadData();
                        }
                        grid.ViewGrid.FocusedRowHandle = rowIndex_Emp_Pos_Edit;
                    }
                    catch (Exception ex)
                    {
                        // Errors in this branch are shown as a message box instead of going to the
                        // exception manager.
                        GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a lookup table name to its list form type through the shared type registry.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region contextmenu grid

        /// <summary>
        /// Reads the focused row's HR_EMPLOYEE_POSITION_ID into strsql, its HR_RECORD_STATUS into
        /// strOrgName and its HR_ORGANIZATION_NAME into strJobName. An empty id ends the handler
        /// before either action runs.
        /// </summary>
        private void ContextUpdateClick(object sender, EventArgs e)
        {
            try
            {
                int focrowhandld = grid.ViewGrid.FocusedRowHandle;
                String strsql = "";
                String strOrgName = "";
                String strJobName = "";
                // This local type_menu hides the field of the same name and holds the focused
                // column's name. That column's AllowEdit flag decides whether the bulk edit below
                // is allowed.
                var type_menu = grid.CurrentColumnName;
                var isEditable = grid.ViewGrid.Columns[type_menu].OptionsColumn.AllowEdit;

                // With no focused row, strsql stays empty and the check below returns.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    strsql = grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_POSITION_ID).ToString();
                    strOrgName = grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.HR_RECORD_STATUS).ToString();
                    strJobName = grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME).ToString();
                }
                if (string.Empty == strsql)
                {
                    return;
                }
                FrmHr_Employee_Position_EditList oform = null;
                string _sender = (((ToolStripMenuItem)sender).Name);

                if (_sender == "toolUpdateSalary")
                {
                    // Opens the position form for the focused id, with the three values appended
                    // to its title. For id 15, status A and organization Sales, the title becomes
                    // the old title plus ": 15 - A - Sales". The old title is restored after the
                    // dialog closes, and on OK the focus returns to the row.
                    oform = new FrmHr_Employee_Position_EditList(GARRERIAMain, strsql, Convert.ToInt32(1) != 0, Convert.ToInt32(1) != 0, string.Empty, null);
                    string oldText = oform.Text;
                    oform.Text = oldText + ": " + strsql + " - " + strOrgName + " - " + strJobName;
                    if (oform.ShowDialog() == DialogResult.OK)
                    {
                        grid.ViewGrid.FocusedRowHandle = focrowhandld;
                    }
                    oform.Text = oldText;
                }
                else if (_sender == "toolUpdatePos")
                {
                    if (focrowhandld >= 0)
                    {
                        // Collects the DataRows of the selected rows, skipping negative handles
                        // such as group rows, before any value changes. Writing values under a
                        // sort or filter can move rows and change their handles.
                        int[] selectedRowHandles = grid.ViewGrid.GetSelectedRows();
                        if (selectedRowHandles.Length != 0)
                        {
                            ArrayList listDataRow = new ArrayList();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (selectedRowHandles[i] >= 0)
                                    listDataRow.Add(grid.ViewGrid.GetDataRow(selectedRowHandles[i]));
                            }
                            // The bulk edit runs only when the focused column is editable.
                            // FrmAdd_Value_Column asks for one value, which is then written to
                            // that column in every collected row; three selected rows all receive
                            // the same value.
                            if (isEditable)
                            {
                                GridColumn col = grid.ViewGrid.Columns[type_menu];

                                FrmAdd_Value_Column oform1 = new FrmAdd_Value_Column(GARRERIAMain, col);
                                DialogResult result = oform1.ShowDialog();
                                if (oform1.DialogResult == DialogResult.OK)
                                {
                                    try
                                    {
                                        // BeginUpdate holds back repaints while the rows change.
                                        // The finally block runs EndUpdate even if a write throws,
                                        // so the grid resumes drawing.
                                        grid.ViewGrid.BeginUpdate();
                                        for (int i = 0; i < listDataRow.Count; i++)
                                        {
                                            ((DataRow)listDataRow[i])[type_menu] = oform1.value;
                                        }
                                    }
                                    finally
                                    {
                                        grid.ViewGrid.EndUpdate();
                                    }
                                }
                            }
                            else
                            {
                                // When the focused column is not editable, an error is shown
                                // instead of the value prompt.
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString(GARRERIA_GARRERIAMessageBoxCollection.STATUS_INVALID_FOR_EDIT));
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {

            }
        }

        #endregion

        /// <summary>
        /// Runs the lookup for the cell being edited and fills the cells that depend on it, one
        /// branch per column. Exceptions from any branch, including those from a security check, go
        /// to the exception manager.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                Object CurrVal = sendgrid.GetValue(nrow, ncol);
                string fieldName = ncol.FieldName.ToUpper();
                // Organization lookup. With multiple organizations, the row's VIEW_WORK_PLACE must
                // appear in the comma-separated view_organization_id list before the tree lookup
                // opens. If it is missing, a message names the row's VIEW_SHIFT_ID value instead.
                if (fieldName == GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID)
                {
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        string currOrg = grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.VIEW_WORK_PLACE).ToString();
                        string currOrgName = grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.VIEW_SHIFT_ID).ToString();
                        string inOrg = pHr_Position.view_organization_id;
                        string[] inOrgs = inOrg.Split(',');
                        // j records the last index checked and becomes -1 on a match, so j equals
                        // the last index only when nothing matched. For the list "A,B" and work
                        // place "C", j ends at 1 and the message shows; for "B", the match at
                        // index 1 sets j to -1. Split always returns at least one element, so an
                        // empty list still has one entry.
                        int j = 0;
                        int i = j;
                        for (; i < inOrgs.Length; i++)
                        {
                            if (inOrgs[i] == currOrg)
                            {
                                #region col
                                // Tree lookup over HR_ORGANIZATION by GARRERIA_PARENT_ID, passing
                                // organization name and work place in both column lists.
                                ProcessLookupColumnTree(sendgrid, textbox, HR_Table_Name.HR_ORGANIZATION, GARRERIADictionaryFieldNameCollection.GARRERIA_PARENT_ID, nrow, ncol, new string[]
                                {
                                    GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME,
                                    GARRERIADictionaryFieldNameCollection.VIEW_WORK_PLACE
                                },
                                new string[]
                                {
                                    GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME,
                                    GARRERIADictionaryFieldNameCollection.VIEW_WORK_PLACE
                                });
                                #endregion
                                j = -1;
                                break;
                            }
                            else
                            {
                                j = i;
                            }
                        }
                        if (j == inOrgs.Length - 1)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(HRM_GARRERIAMessageBoxCollection.ORG_ID_IS_INVALID) + ": " + currOrgName);
                        }
                    }
                    else
                    {
                        #region col
                        ProcessLookupColumnTree(sendgrid, textbox, HR_Table_Name.HR_ORGANIZATION, GARRERIADictionaryFieldNameCollection.GARRERIA_PARENT_ID, nrow, ncol, new string[]
                        {
                                GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME,
                                GARRERIADictionaryFieldNameCollection.VIEW_WORK_PLACE
                        },
                        new string[]
                        {
                                GARRERIADictionaryFieldNameCollection.HR_ORGANIZATION_NAME,
                                GARRERIADictionaryFieldNameCollection.VIEW_WORK_PLACE
                        });
                        #endregion
                    }


                }
                else if (fieldName == GARRERIADictionaryFieldNameCollection.HR_POSITION_ID)
                {
                    // The position right is checked before the lookup opens, so an exception from
                    // the check stops the lookup and goes to the catch below.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION, DataAction.ExecuteAction, "");
                    if (GARRERIAMain.isSelect_Pos_By_Org)
                    {
                        // With position-by-organization on, the list is filtered to the row's
                        // organization, with single quotes doubled: O'Hara becomes 'O''Hara' in
                        // the filter. An empty organization, or one equal to typeorg, shows every
                        // position through "1=1".
                        string orgId = grid.GetValue(nrow, GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID).ToString().Trim();
                        if (orgId != string.Empty && orgId != typeorg)
                        {
                            ProcessLookupColumn(sendgrid, textbox, HR_Table_Name.HR_POSITION, GARRERIADictionaryFieldNameCollection.PR_ORGANIZATION_ID + " = '" + orgId.Replace("'", "''") + "'", nrow, ncol, null, null);
                        }
                        else
                        {
                            ProcessLookupColumn(sendgrid, textbox, HR_Table_Name.HR_POSITION, "1=1", nrow, ncol, null, null);
                        }
                    }
                    else
                    {
                        ProcessLookupColumn(sendgrid, textbox, HR_Table_Name.HR_POSITION, "1=1", nrow, ncol, null, null);
                    }
                    // After the lookup, Position_Or_StartDate_Change updates the row for the new
                    // position. The chosen position's job title is then copied into
                    // VIEW_JOB_TITLE_ID.
                    pHr_Position.Position_Or_StartDate_Change(sendgrid.ViewGrid.GetDataRow(nrow));
                    // Rows.Find needs a primary key, so HR_POSITION_ID is made the key of the
                    // HR_POSITION table on each call. No match, or an empty job title, leaves the
                    // row's job title unchanged.
                    DataColumn[] _key = new DataColumn[1];
                    _key[0] = DataObject.DataSet.Tables[HR_Table_Name.HR_POSITION].Columns[GARRERIADictionaryFieldNameCollection.HR_POSITION_ID];

                    DataObject.DataSet.Tables[HR_Table_Name.HR_POSITION].PrimaryKey = _key;
                    DataRow foundRow = DataObject.DataSet.Tables[HR_Table_Name.HR_POSITION].Rows.Find(grid.GetValue(nrow, ncol));
                    var prJobTitle = foundRow != null ? foundRow[GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID].ToString() : string.Empty;
                    if (prJobTitle == string.Empty)
                    {
                        return;
                    }
                    else
                    {
                        grid.SetValue(nrow, grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID], prJobTitle);
                    }
                }
                else if (fieldName == GARRERIADictionaryFieldNameCollection.VIEW_STATUS_ID)
                {
                    // Status lookup over HR_STATUS_HR, pairing HR_STATUS_ID with HR_RECORD_STATUS.
                    ProcessLookupColumn(sendgrid, textbox, HR_Table_Name.HR_STATUS_HR, GARRERIADictionaryFieldNameCollection.HR_STATUS_NAME, nrow, ncol, new string[]
                    {
                        GARRERIADictionaryFieldNameCollection.HR_STATUS_ID
                    },
                    new string[]
                    {
                        GARRERIADictionaryFieldNameCollection.HR_RECORD_STATUS
                    });
                }
                else if (fieldName == GARRERIADictionaryFieldNameCollection.VIEW_ISSUER_ID)
                {
                    // Issuer lookup. When the issuer changes, signer 1, authorised 1 and their job
                    // titles are cleared, because those choices depend on the issuer.
                    ProcessLookupColumn(sendgrid, textbox, "VIEW_ISSUER", "1=1", nrow, ncol, new string[]
                    {
                        GARRERIADictionaryFieldNameCollection.VIEW_ISSUER_JOB_TITLE
                    },
                    new string[]
                    {
                        GARRERIADictionaryFieldNameCollection.VIEW_ISSUER_JOB_TITLE
                    });
                    // If the cell still holds the same object that was read before the lookup, the
                    // dependent fields are kept.
                    if (grid.GetValue(nrow, ncol) == CurrVal)
                    {
                        return;
                    }
                    grid.SetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_ID_1, "");
                    grid.SetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_ID_1, "");
                    grid.SetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_JOB_TITLE_1, "");
                    grid.SetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_JOB_TITLE_1, "");
                }
                else if (fieldName == GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_ID_1)
                {
                    // Signer 1 can be picked only after an issuer is set; with no issuer the
                    // lookup does not open. VIEW_SIGNER_1 is reloaded through the table manager,
                    // filtered on HR_EMPLOYEE_ID equal to the issuer id with quotes doubled, and
                    // the lookup then reads it with "1=1".
                    string issuerId = (grid.GetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_ISSUER_ID)).ToString().Trim();
                    if (issuerId != string.Empty)
                    {
                        DataTable dtEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "VIEW_SIGNER_1", GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_ID, GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_ID + " = '" + (grid.GetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_ISSUER_ID))?.ToString().Replace("'", "''") + "'");
                        ProcessLookupColumn(sendgrid, textbox, "VIEW_SIGNER_1", "1=1", nrow, ncol, new string[]
                        {
                            GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_JOB_TITLE_1
                        },
                        new string[]
                        {
                            GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_JOB_TITLE_1
                        });
                        if (grid.GetValue(nrow, ncol) == CurrVal)
                        {
                            return;
                        }
                        // A changed signer clears authorised 1 and its job title, so the chain of
                        // issuer, signer and authorised stays consistent.
                        grid.SetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_ID_1, "");
                        grid.SetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_JOB_TITLE_1, "");
                    }
                }
                else if (fieldName == GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_ID_1)
                {
                    // Authorised 1 follows the same pattern one level down: it requires signer 1
                    // and reloads VIEW_AUTHORISED_1 filtered by the signer id.
                    if ((grid.GetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_ID_1)).ToString().Trim() != string.Empty)
                    {
                        DataTable dtEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "VIEW_AUTHORISED_1", GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_ID, GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_ID + " = '" + (grid.GetValue(nrow, GARRERIADictionaryFieldNameCollection.VIEW_SIGNER_ID_1))?.ToString().Replace("'", "''") + "'");
                        ProcessLookupColumn(sendgrid, textbox, "VIEW_AUTHORISED_1", "1=1", nrow, ncol, new string[]
                        {
                            GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_JOB_TITLE_1
                        },
                        new string[]
                        {
                            GARRERIADictionaryFieldNameCollection.VIEW_AUTHORISED_JOB_TITLE_1
                        });
                    }
                }

            }
            catch (Exception x)
            {
                GARRERIAMain.ExceptionManager.ProcessException(x);
            }
        }

        /// <summary>
        /// Deletes every row in the business object, then saves through UpdateData.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Position.DeleteAll();
            pHr_Position.UpdateData();
        }

        /// <summary>
        /// Saves the edits. When either "_P" column is visible, each non-deleted row first copies
        /// VIEW_SECURITY_LEVEL_P into HR_SECURITY_LEVEL and VIEW_JOB_TITLE_ID_P into
        /// VIEW_JOB_TITLE_ID wherever their text differs, so the visible "_P" choice is what gets
        /// saved. Every exception goes to the exception manager.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.VIEW_SECURITY_LEVEL_P].Visible || grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID_P].Visible)
                {
                    IEnumerator enm = DataObject.DataTable.Rows.GetEnumerator();
                    while (enm.MoveNext())
                    {
                        DataRow dr = (DataRow)enm.Current;
                        // Deleted rows are skipped because reading their current values throws
                        // DeletedRowInaccessibleException.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.VIEW_SECURITY_LEVEL_P].Visible)
                            {
                                // The values are compared as text, so DBNull and an empty string
                                // count as equal. A null HR_SECURITY_LEVEL beside an empty
                                // VIEW_SECURITY_LEVEL_P is left alone, and no assignment marks the
                                // row modified.
                                if (dr[GARRERIADictionaryFieldNameCollection.HR_SECURITY_LEVEL].ToString() !=
                                    dr[GARRERIADictionaryFieldNameCollection.VIEW_SECURITY_LEVEL_P].ToString())
                                {
                                    dr[GARRERIADictionaryFieldNameCollection.HR_SECURITY_LEVEL] = dr[GARRERIADictionaryFieldNameCollection.VIEW_SECURITY_LEVEL_P];
                                }
                            }
                            if (grid.ViewGrid.Columns[GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID_P].Visible)
                            {
                                if (dr[GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID].ToString() !=
                                    dr[GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID_P].ToString())
                                {
                                    dr[GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID] = dr[GARRERIADictionaryFieldNameCollection.VIEW_JOB_TITLE_ID_P];
                                }
                            }
                        }
                    }
                }
                // Dialogs save through the base form. Otherwise the pending cell edit is committed
                // and the required grid columns are checked before the business object saves.
                if (isdlg)
                {
                    base.UpdateRecord();
                }
                else
                {
                    EndEdit();
                    CheckGridRequire(grid);
                    pHr_Position.UpdateData();
                }
            }
            catch (Exception e)
            {
                GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }

        /// <summary>
        /// Keeps the last remaining row: non-deleted rows are counted, and with exactly one left
        /// the method returns without a message. Three rows with one already deleted count as two,
        /// so the base delete runs; with zero rows the base delete also runs.
        /// </summary>
        public override void DeleteRecord()
        {
            var countListRow = 0;
            IEnumerator enm = pHr_Position.DataTable.Rows.GetEnumerator();
            while (enm.MoveNext())
            {
                DataRow dr = (DataRow)enm.Current;
                if (dr.RowState != DataRowState.Deleted)
                {
                    countListRow++;
                }
            }
            if (countListRow == 1)
            {
                return;
            }
            base.DeleteRecord();
        }

        /// <summary>
        /// Copies rows through the business object and then selects the new copies. It returns at
        /// once unless both new and copy are allowed, and the add-action security check runs before
        /// anything is copied.
        /// </summary>
        public override void CopyRecord()
        {
            if (!AllowNew || !AllowCopy)
            {
                return;
            }
            CheckSecurityBussiess(DataAction.AddAction);
            EndEdit();
            // The row count in the binding list before copying marks where the copies will start.
            BindingManagerBase cm = grid.BindingContext[grid.DataSource, grid.DataMember];
            int current_count = cm.Count;
            if (grid.ViewGrid.GetSelectedRows() != null)
            {
                System.Collections.Generic.List<DataRow> listDataRow = new System.Collections.Generic.List<DataRow>();
                int[] selectedRowHandles = grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < selectedRowHandles.Length; i++)
                {
                    int selectionRow = selectedRowHandles[i];
                    DataRow currentDataRow = grid.ViewGrid.GetDataRow(selectionRow);
                    listDataRow.Add(currentDataRow);
                }

                // All rows are gathered before any is copied, because adding rows can change
                // handles. A null result from CopyRecord stops the copying and skips the
                // reselection below.
                foreach (DataRow dataRow in listDataRow)
                {
                    var drnew = pHr_Position.CopyRecord(dataRow);
                    if (drnew == null) return;
                }
            }
            else
            {
                // This branch runs only when GetSelectedRows returns null; it copies the focused
                // row.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow currDr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    var drnew = pHr_Position.CopyRecord(currDr);
                }
            }
            // Moves to the last index and selects from the old count to it. With 5 rows before and
            // 2 copied, the count is 7, the position moves to index 6, and indexes 5 and 6 are
            // selected through their row handles.
            cm = grid.BindingContext[grid.DataSource, grid.DataMember];
            var new_current = cm.Count - 1;
            grid.ViewGrid.ClearSelection();
            if (cm.Count > 0)
            {
                if (new_current < cm.Count)
                {
                    cm.Position = new_current;
                }
            }
            for (int i = current_count; i <= new_current; i++)
            {
                grid.ViewGrid.SelectRow(grid.ViewGrid.GetRowHandle(i));
            }
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Reads the focused row's employee id and check-out date; a GARRERIAException shows its
        /// ExceptionID as an error message.
        /// </summary>
        public override void PrintRecord()
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    object employee_id = grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.HR_EMPLOYEE_ID);
                    DateTime start_date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(GARRERIADictionaryFieldNameCollection.HR_CHECK_OUT_DATE));
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMessageBox.ShowErrorMessage(fex.ExceptionID);
            }

        }

        /// <summary>
        /// Registers the security functions the form needs: the data object's own function, plus
        /// the salary-edit and position-edit execute functions checked in GridValidateColumn and
        /// GridTextBoxLookup. Both branches leave exactly these three entries, and nothing is
        /// registered without a data object or its function.
        /// </summary>
        public override void AddListMIRORIAFunction()
        {
            if (DataObject == null || DataObject.mMIRORIAFunction == null)
            {
                return;
            }
            if (listMIRORIAFunction != null)
            {
                listMIRORIAFunction.Clear();
                listMIRORIAFunction.Add(DataObject.mMIRORIAFunction);
                listMIRORIAFunction.Add(MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_SALARY);
                listMIRORIAFunction.Add(MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION);
            }
            else
            {
                listMIRORIAFunction = new List<MIRORIAFunction>();
                listMIRORIAFunction.Add(DataObject.mMIRORIAFunction);
                listMIRORIAFunction.Add(MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_SALARY);
                listMIRORIAFunction.Add(MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION);
            }
        }

        /// <summary>
        /// Maps a table name to its HRM edit-detail form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Commits any open cell edit first, so that edit is counted, then reports whether
        /// DataObject has unsaved changes.
        /// </summary>
        public Boolean Check_Edit_HrMain()
        {
            EndEdit();
            if (DataObject.HasChanged())
            {
                return Convert.ToInt32(1) != 0;
            }
            return Convert.ToInt32(0) != 0;
        }

        protected override void ImportExcel()
        {
            base.ImportExcel();
        }

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // On an explicit dispose, frees the designer components held in components, then lets
            // the base form release its own resources.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the quick-edit context menu. Both items route to ContextUpdateClick,
        /// which tells them apart by their Name values "toolUpdateSalary" and "toolUpdatePos";
        /// renaming either item leaves it matching no branch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Position_Concurrently_EditList));
            this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolUpdateSalary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolUpdatePos = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.contextMenuGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(14, 54);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupGrid.Size = new System.Drawing.Size(1401, 298);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Size = new System.Drawing.Size(1057, 489);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.split.Size = new System.Drawing.Size(1057, 489);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupTop.Size = new System.Drawing.Size(1056, 55);
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.toolUpdateSalary,
            this.toolStripSeparator3,
            this.toolUpdatePos});
            this.contextMenuGrid.Name = "contextMenuGrid";
            this.contextMenuGrid.Size = new System.Drawing.Size(260, 90);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(256, 6);
            // 
            // toolUpdateSalary
            // 
            this.toolUpdateSalary.Image = ((System.Drawing.Image)(resources.GetObject("toolUpdateSalary.Image")));
            this.toolUpdateSalary.Name = "toolUpdateSalary";
            this.toolUpdateSalary.Size = new System.Drawing.Size(259, 32);
            this.toolUpdateSalary.Text = "Sửa nhanh level 1";
            this.toolUpdateSalary.Click += new System.EventHandler(this.ContextUpdateClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(256, 6);
            // 
            // toolUpdatePos
            // 
            this.toolUpdatePos.Image = ((System.Drawing.Image)(resources.GetObject("toolUpdatePos.Image")));
            this.toolUpdatePos.Name = "toolUpdatePos";
            this.toolUpdatePos.Size = new System.Drawing.Size(259, 32);
            this.toolUpdatePos.Text = "Sửa nhanh chức vụ";
            this.toolUpdatePos.Click += new System.EventHandler(this.ContextUpdateClick);
            // 
            // FrmHr_Employee_Position_Concurrently_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1430, 534);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmHr_Employee_Position_Concurrently_EditList";
            this.Text = "Quá trình công tác, thu nhập, năng lực";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.contextMenuGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
