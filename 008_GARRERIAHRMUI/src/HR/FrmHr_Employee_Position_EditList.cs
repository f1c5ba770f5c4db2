/*
 * Lists and edits the position history rows of one employee in a DevExpress grid, backed by one
 * Hr_Employee_Position object that is held both as the base DataObject and as pHr_Position. The
 * constructors choose how rows arrive: a plain load for an employee, a JSON-backed load keyed by
 * fr_key_Json and step id when permissions are passed, or a load for the SP employee id with a
 * position tree bound beside the grid. LoadData also reads the system variables that BindGrid and
 * GridTextBoxLookup consult. LoadLayout then shows or hides toolbar buttons and columns from
 * application settings. Edits pass through lookup handlers that fill dependent columns and through
 * a per-table column permission check, and save, copy and delete write back through pHr_Position.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Common;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.Properties;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareUI.HRM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Derives from FrmDataEditList, which supplies the grid, treeList, ToolBar, groupTop and
	/// DataObject members used below, together with the overridable hooks (LoadData, BindGrid,
	/// UpdateRecord and the rest) that this form fills in.
	/// </summary>
	public class FrmHr_Employee_Position_EditList : FrmDataEditList
    {
		/// <summary>
		/// Typed alias of DataObject, set when LoadData first creates the object. The loaders,
		/// lookup side effects, save, delete-all, copy and print all go through it, so it must not
		/// be swapped for another instance without also replacing DataObject.
		/// </summary>
		public GARRERIA.HRMBusiness.HR.Hr_Employee_Position pHr_Position;
		/// <summary>
		/// Employee whose rows are loaded. LoadLayout lower-cases it and compares it with
		/// TextAppConst.EmployeeID.SP to pick the layout that has the context menu and the extra
		/// toolbar settings.
		/// </summary>
		public string pEmployee_ID = string.Empty;

        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set from the isdlg argument of the first constructor and false otherwise. When true,
		/// UpdateRecord saves through the base path and LoadLayout applies the dialog toolbar
		/// settings.
		/// </summary>
		private bool _IsShowForm = false;
		private GARRERIAFunction _FunctionName;
		/// <summary>
		/// When non-null, LoadData takes the JSON-aware path, and the ShowingEditor handler limits
		/// editing to the columns listed for this table.
		/// </summary>
		private List<UserPermission> _UserPermission;
		/// <summary>
		/// Step number passed with fr_key_Json to select which stored JSON snapshot LoadData reads.
		/// </summary>
		private int _step_id = 0;
		/// <summary>
		/// Copy of pHr_Position.view_organization_id, refreshed after each load that reads rows.
		/// </summary>
		private string _Old_View_Organization_ID = string.Empty;
		/// <summary>
		/// System variable string read in LoadData. In the organization-position lookup, a row
		/// whose position id equals this value gets the plain active-only filter instead of the
		/// organization condition.
		/// </summary>
		private string _Config_Position_By_Customer = string.Empty;
		/// <summary>
		/// Parsed in LoadData from a system variable. In BindGrid it decides whether position,
		/// organization position and employee level are drop-down combos or lookup text columns.
		/// </summary>
		private bool _Use_Org_Org_In_Position;
		/// <summary>
		/// Menu type passed in by the first constructor and copied onto pHr_Position.Type_menu.
		/// </summary>
		private string _type_menu = string.Empty;
		/// <summary>
		/// Attached to the grid only in the SP layout. Both of its menu items share
		/// toolStripMenu_Click.
		/// </summary>
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenu_Copy;
		private ToolStripSeparator toolStripSeparator2;
		private GARRERIAButton btn;
		private ToolStripMenuItem toolStripMenu_TimeSheet;
		/// <summary>
		/// Key of the stored JSON data. When it is empty, LoadData reads rows normally even though
		/// permissions were supplied.
		/// </summary>
		private string fr_key_Json = "";



		/// <summary>
		/// Parameterless constructor, used by the designer, that builds only the controls and loads
		/// no data.
		/// </summary>
		public FrmHr_Employee_Position_EditList()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Opens the list for one employee, optionally as a dialog, with an optional permission
		/// list that switches LoadData to its JSON-aware path.
		/// </summary>
		public FrmHr_Employee_Position_EditList(GARRERIAMain ftsmain,string employee_id, bool isshowtoolbar,
            bool isdlg,string _type_menu ,List<UserPermission> permissions=null) : base(ftsmain, isdlg)
        {
            InitializeComponent();
			pEmployee_ID = employee_id;
			this._type_menu = _type_menu;
			this._UserPermission = permissions;
			this.pHr_Position.Type_menu = this._type_menu;

			// At this point pEmployee_ID and _UserPermission are already set, and they decide
			// which loading path LoadData takes.
			LoadData();
            // _IsShowForm is first read in LoadLayout, so setting it after LoadData but before
            // LoadLayout is enough.
            _IsShowForm = isdlg;
            ShowTextFooter = Settings.Default.Show_Footer_HrEmployeePosition != 0;
            ShowGroupPanel = Settings.Default.Show_GroupPanel_HrEmployeePosition != 0;
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Opens the list for the SP employee id, loads rows directly, and binds a position tree
        /// alongside the grid. The is_max_startdate argument is not read here.
        /// </summary>
        public FrmHr_Employee_Position_EditList(GARRERIAMain ftsmain,
            bool is_max_startdate) : base(ftsmain)
        {
            InitializeComponent();
            // Using the SP id makes LoadLayout attach the context menu and apply the SP toolbar
            // and column settings.
            pEmployee_ID =TextAppConst.EmployeeID.SP;
            pHr_Position.EMPLOYEE_ID = pEmployee_ID;
            pHr_Position.LoadData();
            // These three fields link the tree to the grid. The tree node key and the grid row key
            // are both the position id, and the parent id gives the hierarchy.
            RelTreeListIdField = GARRERIAConst.FINO_FIELD_POSITION_ID;
            RelGridIdField = GARRERIAConst.FINO_FIELD_POSITION_ID;
            ParentRelGridIdField = GARRERIAConst.FINO_FIELD_PARENT_ID;
            ShowTreeList = Settings.Default.Show_TreeList_HrEmployeePosition != 0;
            BindTreeList();

            ShowTextFooter = Settings.Default.Show_Footer_HrEmployeePosition != 0;
            ShowGroupPanel = Settings.Default.Show_GroupPanel_HrEmployeePosition != 0;
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();

            // Focusing the first root node gives the grid an initial tree selection. When the tree
            // is empty this step is skipped.
            if (treeList.Nodes.Count > 0)
            {
                int focusnode = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }

        /// <summary>
        /// Opens the list from a stored JSON snapshot. fr_key_Json, step_id and the permissions are
        /// stored first because LoadData, which runs last, reads them.
        /// </summary>
        public FrmHr_Employee_Position_EditList(GARRERIAMain ftsmain
           ,string fr_key_Json, string employeeID,
           List<UserPermission> permissions=null, int step_id = 0) : base(ftsmain)
        {
            this.fr_key_Json = fr_key_Json;
            pEmployee_ID = employeeID;
            this._UserPermission = permissions;
            this._step_id = step_id;
            this.pHr_Position.Type_menu = "";
            InitializeComponent();
            ShowTextFooter = Settings.Default.Show_Footer_HrEmployeePosition != 0;
            ShowGroupPanel = Settings.Default.Show_GroupPanel_HrEmployeePosition != 0;
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        /// <summary>
        /// Applies the base layout, then overrides the visibility and editability of buttons and
        /// columns from application settings. It finishes by selecting the first data row, if there
        /// is one.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The SP layout attaches the context menu and takes the toolbar, context menu, column
            // and group panel visibility from the HrEmployeePosition settings. Every other
            // employee only toggles the top panel.
            if (pEmployee_ID.ToLower() == TextAppConst.EmployeeID.SP)
            {
                grid.ContextMenuStrip = contextMenuStrip1;
				// Each setting is an integer cast to BarItemVisibility, so the stored number must
				// be a valid member of that enum.
				ToolBar.DeleteVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_DeleteVisible;
                ToolBar.CopyVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_CopyVisible;
                ToolBar.SaveVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_SaveVisible;
                ToolBar.FilterVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_FilterVisible;
                ShowContextMenu = Settings.Default.Change_ContextMenu_HrEmployeePosition_Visible != 0;
                grid.ViewGrid.Columns[Hr_Employee_Position.FINO_EMPLOYEE_ID].Visible = Settings.Default.Change_Grid_HrEmployeePosition_Column_Position_Visible != 0;
                grid.ViewGrid.Columns[Hr_Employee_Position.FINO_POSITION_ID].Visible = Settings.Default.Change_Grid_HrEmployeePosition_Column_Employee_Visible != 0;
                grid.ViewGrid.Columns[AppConst.FIELD_START_DATE].OptionsColumn.ReadOnly = Settings.Default.Change_Grid_HrEmployeePosition_Column_Employee_Readonly != 0;
                // Sizes the row indicator to fit the current row count, so that row numbers are
                // not clipped.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                grid.ViewGrid.OptionsView.ShowGroupPanel = Settings.Default.Change_Grid_HrEmployeePosition_ShowGroupPanel != 0;
                groupTop.Visible = Settings.Default.Change_Panel_HrEmployeePosition_Visible != 0;
            }
            else
            {
                groupTop.Visible = Settings.Default.Change_Panel_HrEmployee_PositionVisible != 0;
            }

            // A non-dialog form takes the full set of navigation and edit buttons from settings. A
            // dialog form only adjusts SaveNew, Print and Undo and re-applies the employee and
            // position column visibility.
            if (!_IsShowForm)
            {
                ToolBar.NewVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_NewVisible;
                ToolBar.SaveNewVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_SaveNewVisible;
                ToolBar.PreviousVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_PreviousVisible;
                ToolBar.NextVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_NextVisible;
                ToolBar.RefreshVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_RefreshVisible;
                ToolBar.HelpVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_HelpVisible;
                ToolBar.UndoVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_UndoVisible;
                ToolBar.CopyVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_CopyVisible;
                ToolBar.SaveVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_SaveVisible;
                ToolBar.SaveNewVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_HrEmployeePosition_SaveNewVisible;
            }
            else
            {
                ToolBar.SaveNewVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_Dialog_HrEmployeePosition_SaveNewVisible;
                ToolBar.PrintVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_Dialog_HrEmployeePosition_PrintVisible;
                ToolBar.UndoVisible = (BarItemVisibility)Settings.Default.Change_Toolbar_Dialog_HrEmployeePosition_UndoVisible;
                grid.ViewGrid.Columns[Hr_Employee_Position.FINO_EMPLOYEE_ID].Visible = Settings.Default.Change_Grid_HrEmployeePosition_Column_Employee_Visible != 0;
                grid.ViewGrid.Columns[Hr_Employee_Position.FINO_POSITION_ID].Visible = Settings.Default.Change_Grid_HrEmployeePosition_Column_Position_Visible != 0;
            }

            // The AllowEdit flags apply in both layouts and come from separate settings. The tax
            // field column is editable in both cases.
            grid.ViewGrid.Columns[Hr_Employee_Position.FINO_EMPLOYEE_ID].OptionsColumn.AllowEdit = Settings.Default.Change_Grid_HrEmployeePosition_Column_Employee_AllowEdit != 0;
            grid.ViewGrid.Columns[Hr_Employee_Position.FINO_POSITION_ID].OptionsColumn.AllowEdit = Settings.Default.Change_Grid_HrEmployeePosition_Column_Position_AllowEdit != 0;
            grid.ViewGrid.Columns[Hr_Employee_Position.FINO_VIEW_ORGANIZATION_ID].OptionsColumn.AllowEdit = Settings.Default.Change_Grid_HrEmployeePosition_Column_WorkStatus_AllowEdit != 0;
            grid.ViewGrid.Columns[Hr_Employee_Position.FINO_POSITION_NAME].OptionsColumn.AllowEdit = Settings.Default.Change_Grid_HrEmployeePosition_Column_RateSalary_AllowEdit != 0;
            grid.ViewGrid.Columns[Hr_Employee_Position.FINO_ORGANIZATION_POSITION_NAME].OptionsColumn.AllowEdit = Settings.Default.Change_Grid_HrEmployeePosition_Column_TimeSheetType_AllowEdit != 0;
            grid.ViewGrid.Columns[Hr_Employee_Position.FINO_IS_ROUND_TO_SALARY].OptionsColumn.AllowEdit = Settings.Default.Change_Grid_HrEmployeePosition_Column_IsRoundToSalary_AllowEdit != 0;
            grid.ViewGrid.Columns[Hr_Employee_Position.FINO_ROUND_TO_SALARY].OptionsColumn.AllowEdit = Settings.Default.Change_Grid_HrEmployeePosition_Column_RoundToSalary_AllowEdit != 0;
            grid.ViewGrid.Columns[Hr_Employee_Position.FINO_TAX_FIELD_ID].OptionsColumn.AllowEdit = true;
            // DataRowCount counts only data rows, so a grid without data rows, which may still
            // show group rows, is left without a selection.
            if (grid.ViewGrid.DataRowCount > 0)
            {
                grid.ViewGrid.SelectRow(0);
            }
        }

        /// <summary>
        /// The first call only creates the data object and points both DataObject and pHr_Position
        /// at it, without reading rows. Later calls reload rows for pEmployee_ID. Both kinds of
        /// call re-read the two system variables at the end.
        /// </summary>
        public override void LoadData()
        {
            if (pHr_Position == null)
            {
                DataObject = new Hr_Employee_Position(GARRERIAMain, false);
                pHr_Position = (Hr_Employee_Position)DataObject;
            }
            else
            {
                // The employee id is pushed onto the data object before any load so the query is
                // scoped to it.
                pHr_Position.EMPLOYEE_ID = pEmployee_ID;
                if(this._UserPermission == null)
                {
                    pHr_Position.LoadData();
                    this._Old_View_Organization_ID = pHr_Position.view_organization_id;
                }
                else
                {
                    // With permissions present, the JSON flags, key and step are set on the data
                    // object even when the key is empty and the normal LoadData is used.
                    pHr_Position.IsLoadFromJsonData = true;
					pHr_Position.Fr_Key_JsonData = this.fr_key_Json;
					pHr_Position.Step_ID = this._step_id;
                    if (this.fr_key_Json == string.Empty )
                    {
                        pHr_Position.LoadData();
                        this._Old_View_Organization_ID = pHr_Position.view_organization_id;
                    }
                    else
                    {
                        // Reads the JSON stored under this key and step and copies it into
                        // DataObject. No database load of the position rows happens on this path.
                        Json_Data json_data = new GARRERIA.HRMBusiness.Common.Json_Data(GARRERIAMain, false);
                        json_data.LoadDataByMasterFrKey(this.fr_key_Json, this._step_id);
                        json_data.LoadJsonDataToObjectBase(DataObject);
                        this._Old_View_Organization_ID = pHr_Position.view_organization_id;
                    }    
                }
            }
            // Read on every call, so a change to the system variable takes effect on the next
            // LoadData.
            _Config_Position_By_Customer = GARRERIAMain.SystemVars[Hr_System_Vars.CONFIG_POSITION_BY_CUSTOMER].ToString();
            // Convert.ToBoolean on a string accepts only "True" or "False", in any letter case,
            // and throws FormatException for other text, such as "1".
            _Use_Org_Org_In_Position = Convert.ToBoolean(GARRERIAMain.SystemVars[Hr_System_Vars.USE_ORG_ORG_IN_POSITION].ToString());
        }

        /// <summary>
        /// Builds the grid from the data object's table and configures each column's editor and
        /// visibility from settings. It then binds the data and wires column validation and the
        /// permission check that runs before an editor opens.
        /// </summary>
        public override void BindGrid()
        {
            short Digit = Convert.ToInt16(GARRERIAMain.SystemVars[SysVarHRM.DIGITS_OF_POSITION_CODE]);
			// The grid is created from the DataSet and the main table before any column is
			// configured, because every Set*Column call below refers to columns of that table.
			this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			// SetTextColumn takes the field info, false, and a visibility flag. The flag is the
			// matching DisplayColumn setting compared with zero.
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_EMPLOYEE_ID),false,
				Settings.Default.DisplayColumn_HrEmployee_PositionEmployeeCode != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ORGANIZATION_ID),false
				,Settings.Default.DisplayColumn_HrEmployee_PositionEmployeeCode != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_POSITION_ID),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionPositionID != 0 );
            grid.SetTextColumn(DataObject.GetFieldInfo(AppConst.BOND_SIGN_CODE),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionBondSignCode != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_START_DATE));
			grid.SetTextColumn(DataObject.GetFieldInfo(AppConst.FIELD_START_TIME_ATTENDENCE), false, 
				Settings.Default.DisplayColumn_HrEmployee_PositionStartTime != 0);
			grid.SetDateColumn(DataObject.GetFieldInfo(AppConst.FIELD_FINISH_DATE));
			grid.SetTextColumn(DataObject.GetFieldInfo(AppConst.FIELD_FINISH_TIME_ATTENDENCE), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionFinishTime != 0);
			grid.SetDateColumn(DataObject.GetFieldInfo(AppConst.FIELD_SIGN_DATE));
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_VIEW_ORGANIZATION_ID),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionOrganizationPositonID != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_VIEW_ORGANIZATION_NAME),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionViewOrgID != 0);
            
            // In org-org mode, position, organization position, work status and employee level are
            // combos filled from tables already in the DataSet. Otherwise most of them become
            // lookup text columns, which open a dictionary form through GridTextBoxLookup, with
            // their name columns shown next to them.
            if (_Use_Org_Org_In_Position)
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAConst.FINO_FIELD_POSITION_ID),  
				DataObject.DataSet.Tables[GARRERIAConst.FINO_TABLE_DM_POSITION],
				 Hr_Employee_Position.FINO_POSITION_NAME, GARRERIAConst.FINO_FIELD_POSITION_ID,
                     ComboComType.NameOnly);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ORGANIZATION_POSITION_ID),
                DataObject.DataSet.Tables[Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TABLE],
                 Hr_Employee_Position.FINO_ORGANIZATION_POSITION_NAME, Hr_Employee_Position.FINO_ORGANIZATION_POSITION_ID,
                ComboComType.NameOnly);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_WORK_STATUS),
                DataObject.DataSet.Tables[Ds_Filter_Info.FINO_WORK_STATUS_TABLE],
                Ds_Filter_Info.FINO_WORK_STATUS_CODE, Hr_Employee_Position.FINO_WORK_STATUS,
                ComboComType.NameOnly);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_IS_ROUND_TO_SALARY),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionViewOrgID != 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID),
                DataObject.DataSet.Tables[Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_TABLE],
				Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_NAME, Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID, 
                ComboComType.NameOnly);
            }
            else
            {
                grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIAConst.FINO_FIELD_POSITION_ID));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_POSITION_NAME),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionPositionID != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_POSITION_NAME_EN),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionPositionName != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_OBJECT_ACTIVE),false,
                Settings.Default.DisplayColumn_HrEmployee_PositonPositionNameEN != 0);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ORGANIZATION_POSITION_ID));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ORGANIZATION_POSITION_NAME),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionOrganizationPositonID != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ORGANIZATION_NAME),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionOrganizationInPosition != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ORGANIZATION_NAME_EN),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionOrganizationNameInPosition != 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_WORK_STATUS), 
                DataObject.DataSet.Tables[Ds_Filter_Info.FINO_WORK_STATUS_TABLE], 
                Ds_Filter_Info.FINO_WORK_STATUS_CODE, Hr_Employee_Position.FINO_WORK_STATUS, 
                ComboComType.NameOnly);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_IS_ROUND_TO_SALARY), false,
                Settings.Default.DisplayColumn_HrEmployee_PositionViewOrgID != 0);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_NAME), false,
                Settings.Default.DisplayColumn_HrEmployee_PositionViewOrgName != 0);
            }
            
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAConst.FINO_FIELD_PARENT_ID), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_IS_NUMBER_OF_LEAVE_DAY), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionIsNumberOfLeaveDay != 0);
			// A second employee-level combo over the same level table. UpdateRecord copies its
			// value into the employee level id column when this column is visible.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(AppConst.EMPLOYEE_LEVEL_IN_POSITION),
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_TABLE],
				Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_NAME, Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID,
				ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_NUMBER_OF_LEAVE_DAY), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionNumberOfLeaveDay != 0);
			// Both organization-name columns use the same view-organization table. UpdateRecord
			// copies OU_NAME_IN_POSITION into FINO_ORGANIZTAION_NAME when it is visible.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Position.FINO_ORGANIZTAION_NAME),
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_VIEW_ORG_TABLE_NAME],
				AppConst.OU_NAME, Dm_Position.FINO_ORGANIZTAION_NAME,
				ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(AppConst.OU_NAME_IN_POSITION),
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_VIEW_ORG_TABLE_NAME],
				AppConst.OU_NAME, Dm_Position.FINO_ORGANIZTAION_NAME,
				ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_CHANGE_TYPE_CODE), 
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_TABLE_CHANGE_TYPE_CODE],
				Hr_Employee_Position.FINO_FIELD_CHANGE_TYPE_CODE, Hr_Employee_Position.FINO_CHANGE_TYPE_CODE,
				ComboComType.NameOnly);
			grid.SetDateColumn(DataObject.GetFieldInfo(AppConst.FIELD_START_DATE));
			grid.SetDateColumn(DataObject.GetFieldInfo(AppConst.FIELD_END_DATE));
			grid.SetCheckColumn (DataObject.GetFieldInfo(Hr_Employee_Position.FINO_NOT_CAL_COST)); 
			// A free combo over the shared combo table, so the level id may also hold values that
			// are not in the list.
			grid.SetFreeComboColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_LEVEL_ID),
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_TABLE_COMBO], Hr_Employee_Position.FINO_LEVEL_ID);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_MANAGE_LEVEL_ID));
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_BOARD_ID));
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_BOARD_CODE), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionBoardCode != 0);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_BOOK_ID));
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_BOOK_CODE), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionBookCode != 0);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_COMPANY_GROUP));
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_COMPANY_GROUP_CODE), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionCompanyGroupCode != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_MANAGE_LEVEL_NAME), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionManageName != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_LEVEL_NAME), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionLevelName != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_START_DATE_REF), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionStartDateRef != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_FINISH_DATE_REF), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionFinishDateRef != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_TITLE), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionTitle != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_IS_ASSISTANT_ID), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionIsAssistantID != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_IS_LOCATED_ID), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionIsLocatedID != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_IS_DICISION_ID), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionIsDicisionID != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_STATUS_CODE),false,
                Settings.Default.DisplayColumn_HrEmployee_PositionStatusCode != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_STATUS_NAME), false,
                Settings.Default.DisplayColumn_HrEmployee_PositionStatusName != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_BAND_SALARY_ID), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionBandSalaryID != 0);
			// The round-to-salary column gets a DateTime editor whose display expression joins the
			// key description, " - ", and the column's own value.
			grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ROUND_TO_SALARY),
				Ds_HR_Common.FINO_FIELD_KEY_DESCRIPTION + " + ' - ' + [" + Hr_Employee_Position.FINO_ROUND_TO_SALARY + "]");
			grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ASSIGNMENT_DATE));
			grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_DICISION_DATE));
			grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_MATURE_DATE));
			grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_COEFFICIENT_SALARY), 2);
			grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_COEFFICIENT_POSITION), 2);
			grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_COEFFICIENT_RESPONSIBLE), 2);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_TAX_FIELD_ID), false,
				Settings.Default.DisplayColumn_HrEmployee_PositionTaxFieldID != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_DESCRIPTION), false, true);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_DICISION_MENT),
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_TABLE_DICISION_MENT],
				Hr_Employee_Position.FINO_FIELD_DICISION_MENT, Hr_Employee_Position.FINO_DICISION_MENT,
				ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TYPE_CODE),
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_TABLE_ORGANIZATION_POSITION_TYPE],
				Hr_Employee_Position.FINO_FIELD_ORGANIZATION_POSITION_TYPE_NAME, Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TYPE_CODE,
				ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_TIME_SHEET_TYPE_ID),
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_TABLE_TIME_SHEET_TYPE],
				Hr_Employee_Position.FINO_FIELD_TIME_SHEET_TYPE_NAME, Hr_Employee_Position.FINO_TIME_SHEET_TYPE_ID,
				ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_WORK_PLACE_ID),
				DataObject.DataSet.Tables[Hr_Employee_Position.FINO_TABLE_WORK_PLACE],
				Hr_Employee_Position.FINO_FIELD_WORK_PLACE_NAME, Hr_Employee_Position.FINO_WORK_PLACE_ID,
				ComboComType.NameOnly);
			// Button columns for the attachment and the salary detail are handled in
			// GridButtonClick, which branches on the column name.
			grid.SetButton(DataObject.GetFieldInfo(AppConst.FIELD_ATTACH_FILE), AppConst.BUTTON_CAPTION);
			grid.SetButton(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_SALARY_DETAIL), AppConst.BUTTON_CAPTION);
			grid.SetCheckColumn(DataObject.GetFieldInfo(AppConst.FIELD_OPEN_CLOSE));
			// Binding comes after all column setup so the configured editors apply to the bound
			// data.
			grid.BindData();
			grid.ValidateColumn += new ValidateColumnEventHandler(grid_ValidateColumn);
			// Runs before any cell editor opens. The permission entry is the first one whose
			// TableName equals this table. With no permission list or no matching entry, editing
			// proceeds. Otherwise a column missing from ListColumnEdit shows an error naming the
			// table and field, and the editor is cancelled.
			grid.ViewGrid.ShowingEditor += (object sender, CancelEventArgs e) =>
			{
				GridView view = (GridView)sender;
				DevExpress.XtraGrid.Columns.GridColumn column = view.FocusedColumn;
				int currentRow = view.FocusedRowHandle;
				if (_UserPermission != null)
				{
					UserPermission current_user_permission = this._UserPermission.Where(x => x.TableName == this.DataObject.TableName).FirstOrDefault();
					if (current_user_permission != null)
					{
						if (!current_user_permission.ListColumnEdit.Contains(column.FieldName))
						{
							GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetString(TextResource.MESSA_EXTEND_DELETE_CUST_UNAUTHORIZE_FIELD)
								, this.DataObject.TableName, column.FieldName));
							e.Cancel = true;
						}
					}
				}
			};
		}

        /// <summary>
        /// Binds the tree to the position table in the DataSet, with the position id as node key
        /// and the parent id as parent key. It shows the position id, parent id and name columns
        /// according to settings.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[GARRERIAConst.FINO_TABLE_DM_POSITION],
                GARRERIAConst.FINO_FIELD_POSITION_ID,
                GARRERIAConst.FINO_FIELD_PARENT_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAConst.FINO_FIELD_POSITION_ID)
                , Settings.Default.DisplayColumn_HrEmployee_TreeListPositionID != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAConst.FINO_FIELD_PARENT_ID)
                , Settings.Default.DisplayColumn_HrEmployee_TreeListParentID != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Position.FINO_POSITION_NAME)
                , Settings.Default.DisplayColumn_HrEmployee_TreeListPositonName != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Checks rights when the rate salary or organization position column is validated. A
        /// refused right surfaces as a GARRERIAException, which the exception manager reports. The
        /// summary is refreshed first so the totals stay in step with the grid.
        /// </summary>
        private void grid_ValidateColumn(object sender, ColumnInfoEventArgs e)
        {
            try
            {
                if (e.FieldName == Hr_Employee_Position.FINO_RATE_SALARY)
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_SALARY
                        , MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_SALARY);
                }

                if (e.FieldName == Hr_Employee_Position.FINO_ORGANIZATION_POSITION_ID)
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION
                        , MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION);
                }
            }
            catch (GARRERIAException fex)
            {
                grid.ViewGrid.UpdateSummary();
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

		/// <summary>
		/// Opens another instance of this form as a dialog for the selected row's employee id,
		/// passing the current permissions. The title appends the employee id, position id and
		/// position name. On OK the grid refocuses the row that was focused before.
		/// </summary>
		private void grid_SelectRow(object sender, SelectRowEventArgs e)
		{
			try
			{
				DataRow datarow = e.rowvalue;
				string master_code = datarow[Hr_Employee_Position.FINO_EMPLOYEE_ID].ToString();
				string master_name = datarow[Hr_Employee_Position.FINO_POSITION_ID].ToString();
				string master_name_en = datarow[Hr_Employee_Position.FINO_POSITION_NAME].ToString();
				int currentRow = grid.ViewGrid.FocusedRowHandle; 
				FrmHr_Employee_Position_EditList frm = new FrmHr_Employee_Position_EditList(GARRERIAMain, master_code
					, true, true, string.Empty, UserPermissions);
				string prevText = frm.Text;
				frm.Text = prevText + Consts.COLON + master_code + Consts.DASH + master_name + Consts.SEPARATOR + master_name_en;
				if (frm.ShowDialog() == DialogResult.OK)
				{
					grid.ViewGrid.FocusedRowHandle = currentRow;
				}
				// Runs after the dialog has closed and restores the dialog's own caption.
				frm.Text = prevText;
			}
			catch (GARRERIAException fex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Handles the two button columns. Both branches act only when the focused row is a data
		/// row; negative handles are group rows or the new-item row.
		/// </summary>
		public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow,
            DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name == AppConst.FIELD_ATTACH_FILE)
                {
                    string doc_type_code = string.Empty;
                    string description = string.Empty;
                    string pkDec = string.Empty;
                    string table_name = HR_Table_Name.HR_EMPLOYEE_POSITION;
                    // The attachment key is the bond sign code, then Consts.DELIMITER, then the
                    // start date formatted with Consts.DATE_FORMAT_DAY. The start date must be
                    // set, because Convert.ToDateTime does not accept DBNull.
                    pkDec = grid.ViewGrid.GetFocusedRowCellValue(AppConst.BOND_SIGN_CODE).ToString();
                    DateTime valid_date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_START_DATE));
                    pkDec = pkDec + Consts.DELIMITER + valid_date.ToString(Consts.DATE_FORMAT_DAY);
                    // The organization id column becomes the document type code, and the position
                    // id column is passed as organization_id, in the order the document form's
                    // constructor expects.
                    doc_type_code = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_ORGANIZATION_ID).ToString();
                    string organization_id = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAConst.FINO_FIELD_POSITION_ID).ToString();
                    Form frm = new FrmHr_Document_Filestream_EditList(GARRERIAMain, pEmployee_ID, description, pkDec, string.Empty, table_name, doc_type_code, organization_id);
                    // Owning the dialog by the MDI parent keeps it above the main window while it
                    // is open.
                    frm.Owner = Main.MdiParent;
                    DialogResult result = frm.ShowDialog();
                }
                else if (ncol.Name == Hr_Employee_Position.FINO_SALARY_DETAIL)
                {
                    try
                    {
                        int currentRow = grid.ViewGrid.FocusedRowHandle;
                        // Opens the salary form for the row's employee and position. The focused
                        // row is then restored, and any error is shown as a message rather than
                        // raised.
                        FrmPr_Employee_Salary_Base_New_EditList.ShowFormSalary(GARRERIAMain, grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_EMPLOYEE_ID).ToString(), grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_POSITION_ID).ToString());
                        ((GridView)grid.ViewGrid).FocusedRowHandle = currentRow;
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Shared click handler for the Copy and TimeSheet menu items, told apart by the item's
        /// Name. It does nothing when there is no focused data row, because employee_id then stays
        /// empty. A GARRERIAException ends the handler without a message.
        /// </summary>
        private void toolStripMenu_Click(object sender, EventArgs e)
        {
            try
            {
                int currentRow = grid.ViewGrid.FocusedRowHandle;
                string employee_id = "";
                string position_id = "";
                string position_name = "";
                string column_name = grid.CurrentColumnName;
                // AllowEdit is read from the column under the cursor before any dialog opens, and
                // it decides whether the TimeSheet action may write to that column.
                bool allow_edit = grid.ViewGrid.Columns[column_name].OptionsColumn.AllowEdit;
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    employee_id = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_EMPLOYEE_ID).ToString();
                    position_id = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_POSITION_ID).ToString();
                    position_name = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_POSITION_NAME).ToString();
                }

                if (employee_id == string.Empty)
                {
                    return;
                }

                string menu_name = ((ToolStripMenuItem)sender).Name;
                // Copy opens this form as a dialog for the focused row's employee, in the same way
                // as grid_SelectRow.
                if (menu_name == "toolStripMenu_Copy")
                {
                    if (employee_id != string.Empty)
                    {
                        FrmHr_Employee_Position_EditList frm = new FrmHr_Employee_Position_EditList(GARRERIAMain, employee_id
                            , true, true, string.Empty, UserPermissions);
                        string prevText = frm.Text;
                        frm.Text = prevText + Consts.COLON + employee_id + Consts.DASH + position_id + Consts.SEPARATOR + position_name;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = currentRow;
                        }
                        frm.Text = prevText;
                    }
                }
                else if (menu_name == "toolStripMenu_TimeSheet")
                {
                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        // Selected handles are turned into DataRow objects before the value dialog
                        // opens, so the rows are still found even if handles change. Negative
                        // handles, which are group rows, are skipped. For example, with handles
                        // {-1, 2, 4} selected, only rows 2 and 4 are updated.
                        int[] rows = grid.ViewGrid.GetSelectedRows();
                        if (rows.Length != 0)
                        {
                            ArrayList selected_rows = new ArrayList();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (rows[i] >= 0)
                                {
                                    selected_rows.Add(grid.ViewGrid.GetDataRow(rows[i]));
                                }
                            }

                            if (allow_edit)
                            {
                                DevExpress.XtraGrid.Columns.GridColumn column = grid.ViewGrid.Columns[column_name];
                                FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, column);
                                DialogResult result = frm.ShowDialog();
                                // On OK the entered value is written into the current column of
                                // every collected row. BeginUpdate and EndUpdate make the grid
                                // repaint once, and the finally block keeps the grid from staying
                                // frozen if a write throws.
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    try
                                    {
                                        grid.ViewGrid.BeginUpdate();
                                        for (int i = 0; i < selected_rows.Count; i++)
                                        {
                                            ((DataRow)selected_rows[i])[column_name] = frm.value;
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
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString(TextResource.MESSA_COLUMN_NOT_ALLOW_EDIT));
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {
            }
        }

        /// <summary>
        /// Runs when a lookup text column is edited. It opens the matching dictionary lookup,
        /// writes the chosen values back to the row, and applies side effects per field: security
        /// checks, a level copy, or clearing dependent columns. codenum keeps the value from before
        /// the lookup so later steps can tell whether it changed.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                object codenum = sendgrid.GetValue(nrow, ncol);
                DataRow row;
                string organization_name;
                // The case labels are field-name constants, matched against the upper-cased field
                // name, so each constant must be upper case to match.
                switch (ncol.FieldName.ToUpper())
                {
                    case GARRERIAConst.FINO_FIELD_POSITION_ID:
                        // With multiple organizations, the row's view organization must appear in
                        // the comma-separated list in pHr_Position.view_organization_id. For
                        // example, with the list "A,B,C" and row org "B", the lookup opens and
                        // break leaves the loop at index 1. With row org "D", index reaches 3 and
                        // an info message names the organization. Entries are compared exactly, so
                        // "A, B" would not match "B".
                        if (GARRERIAMain.IsMultiOrganization)
                        {
                            String curOrgID = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_VIEW_ORGANIZATION_ID).ToString();
                            String curOrgName = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_VIEW_ORGANIZATION_NAME).ToString();
                            String sOrgReferences = pHr_Position.view_organization_id;
                            String[] ListOrgString = sOrgReferences.Split(new char[] { ',' });
                            int index = 0;
                            while (index < ListOrgString.Length)
                            {
                                if (ListOrgString[index] == curOrgID)
                                {
                                    // The lookup fills the position name and view organization id
                                    // in the row as well as the position id.
                                    ProcessLookupColumnTree(sendgrid, textbox,
                                                                GARRERIAConst.FINO_TABLE_DM_POSITION,
                                                                GARRERIAConst.FINO_FRM_DIC_POS,
                                                                nrow, ncol,
                                                                new string[2] { Hr_Employee_Position.FINO_POSITION_NAME, Hr_Employee_Position.FINO_VIEW_ORGANIZATION_ID },
                                                                new string[2] { Hr_Employee_Position.FINO_POSITION_NAME, Hr_Employee_Position.FINO_VIEW_ORGANIZATION_ID });
                                    break;
                                }
                                index = index + 1;
                            }

                            if (index == ListOrgString.Length)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MessageResource.MESSA_ORG_NOT_IN_REFERENCES) + Consts.COLON + curOrgName);
                            }
                        }
                        else
                        {
                            ProcessLookupColumnTree(sendgrid, textbox,
                                                        GARRERIAConst.FINO_TABLE_DM_POSITION,
                                                        "",
                                                        nrow, ncol,
                                                        new string[2] { Hr_Employee_Position.FINO_POSITION_NAME, Hr_Employee_Position.FINO_VIEW_ORGANIZATION_ID },
                                                        new string[2] { Hr_Employee_Position.FINO_POSITION_NAME, Hr_Employee_Position.FINO_VIEW_ORGANIZATION_ID });
                        }
                        break;
                    case Hr_Employee_Position.FINO_ORGANIZATION_POSITION_ID:
                        // CheckSecurity signals a refusal by throwing, so no lookup runs for a
                        // user without the position-edit right. The outer catch reports the
                        // exception.
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION
                            , MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION);
                        // When positions are chosen by organization, the filter depends on the
                        // row's position id. For the org-org customer it is an IN list of mapped
                        // ids, or FINO_FALSE when none are mapped. For others it is an
                        // organization id check joined with the active flag. An empty id, or one
                        // equal to _Config_Position_By_Customer, uses only the active flag.
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            String condition = string.Empty;
                            String presentChk = grid.GetValue(nrow, GARRERIAConst.FINO_FIELD_POSITION_ID).ToString().Trim();
                            if (GARRERIAMain.Customer == CustomerIndex.ORGANIZATION_ORGANIZATION_POSITION && presentChk != string.Empty)
                            {
                                String list = Dm_Pr_Organization_Position_Map.GetListPositionIdByPrOrg(GARRERIAMain, presentChk);
                                if (list != string.Empty)
                                {
                                    condition = Dm_Position.FINO_FIELD_POSITION_ID + " IN " + Functions.PopulateString(list);
                                }
                                else
                                {
                                    condition = GARRERIAConst.FINO_FALSE;
                                }
                            }
                            else
                            {
                                // Single quotes in the id are doubled so the value stays inside
                                // its quoted literal in the filter string.
                                condition = String.Format("{0} = '{1}'AND {2}", GARRERIAConst.FINO_FIELD_ORGANIZATION_ID_CHECK, presentChk.Replace("'", "''"), Dm_Position.FINO_FIELD_IS_OBJECT_ACTIVE);
                            }

                            if (presentChk.Equals(string.Empty) || presentChk.Equals(_Config_Position_By_Customer))
                            {
                                ProcessLookupColumn(sendgrid, textbox,
                                Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TABLE,
                                Dm_Position.FINO_FIELD_IS_OBJECT_ACTIVE,
                                nrow, ncol,
                                null, GARRERIAConst.GARRERIAConstDomain);
                            }
                            else
                            {
                                ProcessLookupColumn(sendgrid, textbox,
                                    Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TABLE,
                                    condition, nrow, ncol,
                                    null, GARRERIAConst.GARRERIAConstDomain);
                            }
                        }
                        else
                        {
                            // Without selection by organization, only the org-org customer with a
                            // non-empty position id gets a condition. Every other case falls back
                            // to the active-flag filter.
                            String condition = string.Empty;
                            String presentChk = grid.GetValue(nrow, GARRERIAConst.FINO_FIELD_POSITION_ID).ToString().Trim();
                            if (GARRERIAMain.Customer == CustomerIndex.ORGANIZATION_ORGANIZATION_POSITION)
                            {
                                if (presentChk != string.Empty)
                                {                                                                       
                                    String list = Dm_Pr_Organization_Position_Map.GetListPositionIdByPrOrg(GARRERIAMain, presentChk);
                                    if (list != string.Empty)
                                    {
                                        condition = Dm_Position.FINO_FIELD_POSITION_ID + " IN " + Functions.PopulateString(list);
                                    }
                                    else
                                    {
                                        condition = GARRERIAConst.FINO_FALSE;
                                    }
                                }
                            }
                            ProcessLookupColumn(sendgrid, textbox,
                                                    Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TABLE,
                                                    condition == string.Empty ? Dm_Position.FINO_FIELD_IS_OBJECT_ACTIVE : condition, nrow, ncol,
                                                    null, GARRERIAConst.GARRERIAConstDomain);
                        }
                        // Lets the data object react to the new organization position on this row
                        // before the employee level is copied.
                        pHr_Position.Position_Or_StartDate_Change(sendgrid.ViewGrid.GetDataRow(nrow));
                        // Rows.Find needs a primary key on the table and throws
                        // MissingPrimaryKeyException without one. Setting it here makes the lookup
                        // by organization position id possible.
                        DataObject.DataSet.Tables[Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TABLE].PrimaryKey = new DataColumn[]{
                            DataObject.DataSet.Tables[Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TABLE].Columns[Hr_Employee_Position.FINO_ORGANIZATION_POSITION_ID]};
                        row = DataObject.DataSet.Tables[Hr_Employee_Position.FINO_ORGANIZATION_POSITION_TABLE].Rows.Find(grid.GetValue(nrow, ncol));
                        // Takes the employee level id from the chosen organization position's row.
                        // When the row is not found or the level is empty, the row's employee
                        // level is left unchanged.
                        organization_name = row == null ? string.Empty : row[Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID].ToString();
                        if (organization_name == string.Empty) break;
                        grid.SetValue(nrow, grid.ViewGrid.Columns[Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID], organization_name);
                        break;
                    case Hr_Employee_Position.FINO_MANAGE_LEVEL_ID:
                        ProcessLookupColumn(sendgrid, textbox,
                                                GARRERIAConst.FINO_TABLE_DM_MANAGE_LEVEL,
                                                AppConst.MANAGE_LEVEL_FILTER,
                                                nrow, ncol,
                                                new string[1] { Hr_Employee_Position.FINO_MANAGE_LEVEL_NAME },
                                                new string[1] { Hr_Employee_Position.FINO_POSITION_ID });
                        break;
                    // After the level lookup, the data object updates the row's position id from
                    // the chosen employee level.
                    case Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID:
                        ProcessLookupColumn(sendgrid, textbox,
                                                Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_TABLE,
                                                Dm_Position.FINO_FIELD_IS_OBJECT_ACTIVE,
                                                nrow, ncol,
                                                new string[1] { Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_NAME },
                                                new string[1] { Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_NAME });
                        pHr_Position.ChangePositionIdByEmployeeLevelId(sendgrid.ViewGrid.GetDataRow(nrow));
                        break;
                    case Hr_Employee_Position.FINO_BOARD_ID:
                        ProcessLookupColumn(sendgrid, textbox,
                                                    GARRERIAConst.FINO_TABLE_DM_BOARD_NEW,
                                                    Dm_Position.FINO_FIELD_IS_OBJECT_ACTIVE,
                                                    nrow, ncol,
                                                    new string[1] { Hr_Employee_Position.FINO_BOARD_CODE },
                                                    new string[1] { Hr_Employee_Position.FINO_BOARD_CODE });
                        // Board, book and company group form a chain. When the board value differs
                        // from the one before the lookup, the book, company group and their code
                        // columns are cleared, so that no values from the old board remain.
                        if (grid.GetValue(nrow, ncol) != codenum)
                        {
                            grid.SetValue(nrow, Hr_Employee_Position.FINO_BOOK_ID, "");
                            grid.SetValue(nrow, Hr_Employee_Position.FINO_COMPANY_GROUP, "");
                            grid.SetValue(nrow, Hr_Employee_Position.FINO_BOOK_CODE, "");
                            grid.SetValue(nrow, Hr_Employee_Position.FINO_COMPANY_GROUP_CODE, "");
                        }
                        break;
                    case Hr_Employee_Position.FINO_BOOK_ID:
                        // A book lookup only opens once a board is set. The book table is loaded
                        // into the DataSet filtered by that board, with quotes doubled, so that
                        // the lookup offers only that board's books.
                        if (grid.GetValue(nrow, Hr_Employee_Position.FINO_BOARD_ID).ToString().Trim() != string.Empty)
                        {
                            DataTable book_table = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, GARRERIAConst.FINO_TABLE_DM_BOOK, GARRERIAConst.FINO_ALL_FIELDS,
                                GARRERIAConst.FINO_BOARD_ID_FILTER + grid.GetValue(nrow, Hr_Employee_Position.FINO_BOARD_ID)?.ToString()?.Replace("'", "''") + GARRERIAConst.FINO_QUOTE);
                            ProcessLookupColumn(sendgrid, textbox,
                                                    GARRERIAConst.FINO_TABLE_DM_BOOK,
                                                    Dm_Position.FINO_FIELD_IS_OBJECT_ACTIVE,
                                                    nrow, ncol,
                                                    new string[1] { Hr_Employee_Position.FINO_BOOK_CODE },
                                                    new string[1] { Hr_Employee_Position.FINO_BOOK_CODE });
                            // A different book clears the company group and its code, which belong
                            // to the old book.
                            if (grid.GetValue(nrow, ncol) != codenum)
                            {
                                grid.SetValue(nrow, Hr_Employee_Position.FINO_COMPANY_GROUP, "");
                                grid.SetValue(nrow, Hr_Employee_Position.FINO_COMPANY_GROUP_CODE, "");
                            }
                        }
                        break;
                    case Hr_Employee_Position.FINO_COMPANY_GROUP:
                        // Same pattern one level down: the company group lookup needs a book and
                        // loads only the company groups of that book.
                        if (grid.GetValue(nrow, Hr_Employee_Position.FINO_BOOK_ID).ToString().Trim() != string.Empty)
                        {
                            DataTable company_group_table = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, GARRERIAConst.FINO_TABLE_DM_COMPANY_GROUP, GARRERIAConst.FINO_ALL_FIELDS,
                                GARRERIAConst.FINO_BOOK_ID_FILTER + grid.GetValue(nrow, Hr_Employee_Position.FINO_BOOK_ID)?.ToString()?.Replace("'", "''") + GARRERIAConst.FINO_QUOTE);
                            ProcessLookupColumn(sendgrid, textbox,
                                                    GARRERIAConst.FINO_TABLE_DM_COMPANY_GROUP,
                                                    Dm_Position.FINO_FIELD_IS_OBJECT_ACTIVE,
                                                    nrow, ncol,
                                                    new string[1] { Hr_Employee_Position.FINO_COMPANY_GROUP_CODE },
                                                    new string[1] { Hr_Employee_Position.FINO_COMPANY_GROUP_CODE });
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Marks every row deleted and saves immediately, without asking for confirmation and
        /// without the base delete path.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Position.DeleteAll();
            pHr_Position.UpdateData();
        }

        /// <summary>
        /// Saves the rows. Visible shadow columns are first copied into the columns they mirror. A
        /// dialog form saves through the base, while an embedded form commits the edit, checks
        /// required columns and saves the data object. Errors are reported through the exception
        /// manager.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (this.grid.ViewGrid.Columns[AppConst.OU_NAME_IN_POSITION].Visible
					|| this.grid.ViewGrid.Columns[AppConst.EMPLOYEE_LEVEL_IN_POSITION].Visible )
				{
					foreach (DataRow currrow in this.DataObject.DataTable.Rows)
					{
						// Deleted rows are skipped, because reading their current values throws
						// DeletedRowInaccessibleException.
						if (currrow.RowState != DataRowState.Deleted)
						{
							// A row is only written when the shadow value differs. For example,
							// with OU_NAME_IN_POSITION "X" and organization name "Y", the
							// organization name becomes "X". A row with "X" in both stays
							// unchanged, so its state does not become Modified.
							if (this.grid.ViewGrid.Columns[AppConst.OU_NAME_IN_POSITION].Visible
								&& currrow[Dm_Position.FINO_ORGANIZTAION_NAME].ToString() != currrow[AppConst.OU_NAME_IN_POSITION].ToString())
							{
								currrow[Dm_Position.FINO_ORGANIZTAION_NAME] = currrow[AppConst.OU_NAME_IN_POSITION];
							}

							if (this.grid.ViewGrid.Columns[AppConst.EMPLOYEE_LEVEL_IN_POSITION].Visible
								&& currrow[Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID].ToString() != currrow[AppConst.EMPLOYEE_LEVEL_IN_POSITION].ToString())
							{
								currrow[Hr_Employee_Position.FINO_EMPLOYEE_LEVEL_ID] = currrow[AppConst.EMPLOYEE_LEVEL_IN_POSITION];
							}
						}
					}
				}

				if (_IsShowForm)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // EndEdit commits a cell still being edited, so that the required-column check
                    // and the save both see it.
                    EndEdit();
                    this.CheckGridRequire(grid);
                    pHr_Position.UpdateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Counts the rows that are not marked deleted, and passes to the base delete only when at
        /// least one is left. For example, a table whose three rows are all already deleted does
        /// nothing.
        /// </summary>
        public override void DeleteRecord()
        {
            int checkdel = 0;
            foreach (DataRow currrow in this.pHr_Position.DataTable.Rows)
            {
                if (currrow.RowState != DataRowState.Deleted)
                {
                    checkdel += 1;
                }
            }

            if (checkdel == 0)
            {
                return;
            }

            base.DeleteRecord();
        }

        /// <summary>
        /// Copies the selected rows, or only the focused row if there is no selection array,
        /// through pHr_Position.CopyRecord, after the new, copy and add-security checks. It then
        /// moves to and selects the appended copies.
        /// </summary>
        public override void CopyRecord()
        {
            if (!AllowNew) return;

			if (!AllowCopy) return;

			CheckSecurityBussiess(DataAction.AddAction);
            EndEdit();
            BindingManagerBase cm = this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember];
            // The row count before copying marks where the copies start. For example, with 5 rows,
            // copying 2 gives oldMaxRow 5 and newMaxRow 6, so list rows 5 and 6 are selected.
            int oldMaxRow = cm.Count;
            if (grid.ViewGrid.GetSelectedRows() != null)
            {
                // The DataRows are collected first so that copying, which adds rows, does not
                // shift the rows still waiting to be copied.
                List<DataRow> ListOfSelectedRows = new List<DataRow>();
                int[] rows = grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < rows.Length; i++)
                {
                    int currentHandle = rows[i];
                    DataRow frow = grid.ViewGrid.GetDataRow(currentHandle);
                    ListOfSelectedRows.Add(frow);
                }
                foreach (DataRow row1 in ListOfSelectedRows)
                {
                    // A null result from CopyRecord stops the remaining copies and returns before
                    // the selection is updated.
                    if (pHr_Position.CopyRecord(row1) == null) return;
                }
            }
            else
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow row1 = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    DataRow row_new = pHr_Position.CopyRecord(row1);
                }
            }

			// The binding manager is fetched again to read the count after the copies were added.
			cm = this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember];
			int newMaxRow = cm.Count - 1;
            grid.ViewGrid.ClearSelection();
            if (cm.Count > 0)
            {
                if (newMaxRow < cm.Count)
                    cm.Position = newMaxRow;
            }
            // GetRowHandle turns each list index into a grid row handle before selecting it. The
            // loop does not run when nothing was added.
            for (int i = oldMaxRow; i <= newMaxRow; i++)
                grid.ViewGrid.SelectRow(grid.ViewGrid.GetRowHandle(i));
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
			
		}

		/// <summary>
		/// Opens the print dialog for the focused data row, passing the data object, the row's
		/// organization id, the employee and the row's start date. A GARRERIAException is shown by
		/// its ExceptionID.
		/// </summary>
		public override void PrintRecord()
        {
            try
            {
                if (((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle >= 0)
                {
					object orgID = this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Position.FINO_ORGANIZATION_ID);
                    DateTime Start_Date = Convert.ToDateTime(this.grid.ViewGrid.GetFocusedRowCellValue(AppConst.FIELD_START_DATE));
                    FrmHr_Employee_Position_Print frm = new FrmHr_Employee_Position_Print(GARRERIAMain, pHr_Position, orgID, pEmployee_ID, false, Start_Date);
                    DialogResult result = frm.ShowDialog();
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMessageBox.ShowErrorMessage(fex.ExceptionID);
            }
        }

		/// <summary>
		/// Builds the function list for this form: the data object's own function, plus the
		/// salary-edit and position-edit functions, which grid_ValidateColumn and GridTextBoxLookup
		/// check. An existing list is cleared and refilled instead of being replaced.
		/// </summary>
		public override void AddListMIRORIAFunction()
        {
            if ((DataObject== null) || (DataObject.mMIRORIAFunction == null)) return;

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
        /// Maps a table name to the dictionary list form type that lookups open. Edit-detail forms
        /// come from the HRM mapping below instead.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Check change edit main when Employee data and profile are change
        /// </summary>
        /// <returns>Check true if edit</returns>
        public bool Check_Edit_HrMain()
        {
            // EndEdit first commits a cell still being edited, so that a change not yet committed
            // also counts.
            EndEdit(); 
            return (DataObject.HasChanged());
        }

		/// <summary>
		/// Opens the expired-position view as a dialog. On OK it reloads the rows and rebuilds the
		/// grid binding from the reloaded DataSet.
		/// </summary>
		private void btnViewExpirePosition_Click(object sender, EventArgs e)
		{
			FrmHr_Employee_Position_Exp_View_Edit frmShow = new FrmHr_Employee_Position_Exp_View_Edit ( GARRERIAMain,true );
			if ( frmShow.ShowDialog ( ) == DialogResult.OK )
			{
				LoadData();
				grid.ResetBinding();
				grid.CreateGrid ( DataObject.DataSet, DataObject.DataTable,DataObject.TableName );
				grid.BindData();
				grid.Refresh();
			}
		}

		/// <summary>
		/// Only delegates to the base import.
		/// </summary>
		protected override void ImportExcel()
		{
			base.ImportExcel();
		}

		#region Component Designer generated code
		/// <summary>
		/// Disposes the designer container that owns the context menu, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Position_EditList));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenu_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn = new GARRERIAButton();
            this.toolStripMenu_TimeSheet = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2, 2);
            this.groupGrid.Size = new System.Drawing.Size(753, 194);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(759, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btn);
            this.groupTop.Size = new System.Drawing.Size(757, 196);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,this.toolStripMenu_Copy
			,this.toolStripSeparator2, this.toolStripMenu_TimeSheet});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(72, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(68, 6);
            // 
            // toolStripMenu_Copy
            // 
            this.toolStripMenu_Copy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenu_Copy.Image")));
            this.toolStripMenu_Copy.Name = "toolStripMenu_Copy";
            this.toolStripMenu_Copy.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenu_Copy.Text = "Copy";
            this.toolStripMenu_Copy.Click += new System.EventHandler(this.toolStripMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(68, 6);
            // 
            // btn
            // 
            this.btn.HelpText = "";
            this.btn.Location = new System.Drawing.Point(683, 172);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(71, 20);
            this.btn.TabIndex = 3;
            this.btn.Text = "Visa";
            this.btn.ToolTip = "V-Time View";
            this.btn.Click += new System.EventHandler(this.btnViewExpirePosition_Click);
			// 
			// toolStripMenu_TimeSheet
			// 
			this.toolStripMenu_TimeSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenu_TimeSheet.Image")));
			this.toolStripMenu_TimeSheet.Name = "toolStripMenu_TimeSheet";
			this.toolStripMenu_TimeSheet.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenu_TimeSheet.Text = "Thêm TimeSheet";
			this.toolStripMenu_TimeSheet.Click += new System.EventHandler(this.toolStripMenu_Click);
			// 
			// FrmHr_Employee_Position_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 201);
            this.Name = "FrmHr_Employee_Poisition_EditList";
            this.Text = "Position";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
