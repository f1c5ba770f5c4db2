/*
 * Shows employee contracts in an editable grid beside an employee tree grouped by department, and
 * lets the user filter, bulk-edit, evaluate, print and recompute them. LoadData creates one
 * Hr_Employee_Contract_Edit on its first call and reloads it on later calls. BindGrid and
 * BindTreeList build their views from that object's DataSet, and LayoutGrid applies stored
 * per-column settings, while SaveLayout stores the context-menu state. _From_Date and _To_Date are
 * shared by the period combo, the two date editors and GetContract, which turns them into a column
 * filter. Every context-menu click goes to grid_ShowButtonTextBox, which picks its action by the
 * menu item's Name rather than by the field that holds the item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Relies on the FrmDataEditList base to call the overridden LoadData, BindGrid, BindTreeList
	/// and layout hooks, and to link the tree to the grid through the Rel*Field properties set in
	/// the constructor.
	/// </summary>
	public class FrmHr_Employee_Contract_All_EditList : FrmDataEditList
	{
		/// <summary>
		/// Created in the constructor and again for each recalculation in _hide_contextMenu; every
		/// path that creates it also hides it, including the exception paths.
		/// </summary>
		private WaitDialogForm _waitDialog;
		//
		private DateTime _From_Date = DateTime.Today;
		/// <summary>
		/// Together with _From_Date, holds the active date range. The period combo handler, the
		/// first LoadData call and GetContract all overwrite these fields, so they always reflect
		/// the last of those to run.
		/// </summary>
		private DateTime _To_Date = DateTime.Today;

		//
		private Hr_Employee_Contract_Edit _Employee_Contract;
		/// <summary>
		/// Designer container, released in Dispose.
		/// </summary>
		private IContainer components;

		#region CONTRUCTOR

		//
		public FrmHr_Employee_Contract_All_EditList()
		{
			// Parameterless constructor: it only builds the controls and does no data loading or
			// layout, unlike the GARRERIAMain overload.
			InitializeComponent();
		}

		//
		public FrmHr_Employee_Contract_All_EditList(GARRERIAMain ftsmain):base(ftsmain)
        {
			// Controls must exist before anything below touches _Period_Date_Com, the date
			// editors, the grid or the tree.
			InitializeComponent();
			//
			try
			{
				//
				_waitDialog = new WaitDialogForm("_frmHr_Employee_ContractList_WaitMessage", GARRERIAMain.ResourceManager.GetLocalizedText("_frmMain_ui_Label_Information", "Information"), new Size(400, 300));

				//
				RelTreeListIdField = "EMPLOYEE_ID";
				// Grid rows and tree nodes are matched through EMPLOYEE_ID, and DEPARTMENT_ID is
				// the grid's parent key, matching the tree's parent column in BindTreeList.
				RelGridIdField = "EMPLOYEE_ID";
				ParentRelGridIdField = "DEPARTMENT_ID";
				// ShowTreeList is set before BindTreeList and ConfigTreeList run further down.
				ShowTreeList = true;

				//
				LoadReportPeriod(_From_Date, _To_Date);

				//
				_From_Date_Com.DateTime.EditValue = _From_Date;
				// The editors hold the range that GetContract reads back later, so they must match
				// the fields when the form opens.
				_To_Date_Com.DateTime.EditValue = _To_Date;

				//
				BindTreeList();

				//
				ShowTextFooter = true;
				// ShowTextFooter is set first so that ConfigGrid sees it when it configures the
				// grid.
				ConfigGrid();
				// Tree configuration follows BindTreeList because the columns must already exist.
				ConfigTreeList();

				//
				LoadLayout();

				//
				if (treeList.Nodes.Count > 0) treeList.SetFocusedNode(treeList.Nodes[0]);

				//
				_waitDialog.Hide();
			}
			catch (Exception ex)
			{
				//
				if (_waitDialog != null) _waitDialog.Hide();

				//
				GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}
        #endregion

        #region LOAD DATA
        /// <summary>
        /// The first call builds the data object; every later call only reloads it. The buttons and
        /// dialogs below call _Employee_Contract.LoadData directly to refresh the grid.
        /// </summary>
        public override void LoadData()
        {
            //
            if (_Employee_Contract == null)
            {
				//
				_From_Date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
				// Range becomes the whole current month. Example: on 17 March, _From_Date is 1
				// March, AddMonths(1) gives 1 April, and AddDays(-1) gives 31 March. The same
				// arithmetic handles 28-, 29-, 30- and 31-day months.
				_To_Date = _From_Date.AddMonths(1).AddDays(-1);
				//
				DataObject = new Hr_Employee_Contract_Edit(GARRERIAMain, "_");

                //
                _Employee_Contract = (Hr_Employee_Contract_Edit)DataObject;
                // Returns without calling LoadData on the new object, so any data it holds comes
                // from its constructor.
                return;
            }
            // Later calls reuse the same object, so EMPLOYEE_ID values set by the Refresh and All
            // buttons stay in effect.
            _Employee_Contract.LoadData();
        }
        #endregion

        #region BIND
        public override void BindGrid()
        {
            // The system variable is converted to a short and used below as the second argument
            // for the ORDER_NO number column; a missing or non-numeric value makes Convert throw
            // here.
            short ShowIndicator = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("ShowIndicator"));
            // Creates the grid from the data object's table before any column is typed; every
            // Set*Column call below depends on this.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_CODE"), false, true);
            //-->Display Name
            grid.SetTextColumn(DataObject.GetFieldInfo("DISPLAY_NAME"), false, true);
            //-->Card no
            grid.SetTextColumn(DataObject.GetFieldInfo("CARDNO"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_CODE_OLD"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PASSPORT_NO"), false, true);
            // Empty strings for both format arguments on each date column below.
            grid.SetDateColumn(DataObject.GetFieldInfo("JOIN_DAY"), "", "");

            //-->Department_Name
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DEPARTMENT_NAME")
					, DataObject.DataSet.Tables["Cat_Department"]
					, "DEPARTMENT_NAME"
					, "DEPARTMENT_NAME"
					, ComboComType.NameOnly
					, false);
            // Department and job-title combos use the name as both display and value field, so the
            // cell stores the name text and not an id.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("JOB_TITLE_NAME")
                    , DataObject.DataSet.Tables["Cat_Job_Title"]
                    , "JOB_TITLE_NAME"
                    , "JOB_TITLE_NAME"
                    , ComboComType.NameOnly
                    , false);

            //
            grid.SetDateColumn(DataObject.GetFieldInfo("BEGIN_DAY"), "","");
            grid.SetDateColumn(DataObject.GetFieldInfo("END_DAY"), "","");
            // Contract length is shown as a number with argument 0.
            grid.SetNumberColumn(DataObject.GetFieldInfo("SUM_DAY_OF_CONTRACT"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ORDER_NO"), ShowIndicator);
            // Contract kind and status combos take their item lists from shared business helpers,
            // not from tables in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CONTRACT_KIND_ID")
					, GARRERIA.ShareBusiness.HR.HR_Type.GetComBoList(GARRERIAMain));

            ////
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), false, true);

            //
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STATUS_ID")
				, GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatuApprove_Contract(GARRERIAMain));
            //
            grid.SetNumberColumn(DataObject.GetFieldInfo("STATUS"), 0);
            // Mail fields are plain text columns; nothing in this form fills them.
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_MAIL_DESTINATION_ID"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_MAIL_BODY"), false, true);
            //
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_MAIL_STATUS_ID"), false, true);

            //
            grid.SetCheckColumn(DataObject.GetFieldInfo("LOCK_STATUS"));

            //
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), false, true);

            //
            grid.SetTextColumn(DataObject.GetFieldInfo("CANDIDATE_POSITION_ID"), false, true);
            // Candidate and position ids come from the recruitment data and are made read-only in
            // LayoutGrid.
            grid.SetTextColumn(DataObject.GetFieldInfo("CANDIDATE_ID"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("OLD_HR_POSITION_ID"), false, true);

            //
            grid.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"), false, true);

            //
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_CONTRACT_ID"), false, true);
            // Office and contract-type combos display the name but store the id, unlike the
            // department combo above.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("HR_OFFICE_ID")
					, DataObject.DataSet.Tables["Hr_Office"]
					, "HR_OFFICE_NAME"
					, "HR_OFFICE_ID"
					, ComboComType.NameOnly
					, false);

            //
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_NO"), false, true);
            // Plain text columns for the personal and identity data joined into each contract row;
            // LayoutGrid marks most of them read-only.
            grid.SetTextColumn(DataObject.GetFieldInfo("MOC_ID"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("MOC_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("REMOVE_ID"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("REMOVE_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("MOC_POSITION"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_CODE"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("INSURANCE_NO"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ETHNIC"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("RELIGION"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), false, true);
            // Reads the Hr_Contract_Type table from the same DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CONTRACT_TYPE_ID")
					, DataObject.DataSet.Tables["Hr_Contract_Type"]
					, "CONTRACT_TYPE_NAME"
					, "CONTRACT_TYPE_ID"
					, ComboComType.NameOnly
					, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NATIONALITY"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("BIRTH_YEAR"), false, true);
            // MOC_DAY and SIGN_DAY are date columns, while BIRTH_DAY further down is a text
            // column.
            grid.SetDateColumn(DataObject.GetFieldInfo("MOC_DAY"), "","");
            grid.SetDateColumn(DataObject.GetFieldInfo("SIGN_DAY"), "","");
            // Sex is shown through the shared sex list instead of a raw code.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SEX"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("LASTNAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FIRSTNAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("BIRTH_DAY"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SIGN_NAME"), false, true);

            //
            grid.SetNumberColumn(DataObject.GetFieldInfo("NVARCHAR1"), 0);

            //
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("DATE_CREATE"), "dd/MM/yyyy HH:mm:ss");

            //
            grid.SetTextColumn(DataObject.GetFieldInfo("CITIZEN_IDENTIFICATION_ID"), false, true);

            //
            grid.SetButton(DataObject.GetFieldInfo("BROWSE"), "...");
            // These button columns show "..." as their caption; this form attaches no click
            // handler to them.
            grid.SetButton(DataObject.GetFieldInfo("EVALUATION"), "...");
            grid.SetButton(DataObject.GetFieldInfo("NEW_LEAVE"), "...");
            grid.SetButton(DataObject.GetFieldInfo("ACTION"), "...");
            //
            grid.BindData();
        }

        /// <summary>
        /// Builds a self-referencing tree from the Hr_Employee table: each row is keyed by
        /// EMPLOYEE_ID and hangs under the row whose key equals its DEPARTMENT_ID.
        /// </summary>
        public override void BindTreeList()
        {

            // The table must contain department rows as well as employee rows for the parent links
            // to resolve; rows whose parent is missing are left for the tree control to handle.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Employee"], "EMPLOYEE_ID", "DEPARTMENT_ID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("DISPLAY_NAME"), false);
            treeList.BindData();
        }
        #endregion

        #region LAYOUT
        /// <summary>
        /// Attaches the context menu, runs the base layout, then fixes the toolbar so that only
        /// Save remains among the edit actions and the form opens maximized.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The grid gets the context menu before the base layout runs, so base processing finds
            // it already attached.
            grid.ContextMenuStrip = _grid_ContextMenuStrip;

            // Everything after this line overrides whatever toolbar and window settings the base
            // applied.
            base.LoadLayout(ftsmain);
            //
            ShowContextMenu = true;

            //
            ToolBar.NewVisible = BarItemVisibility.Never;
            // NewVisible is set twice in this block; the value is Never both times.
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            // Save is the only edit action forced visible; New, Copy, Delete, SaveNew, SaveClose
            // and Edit are all hidden.
            ToolBar.SaveVisible = BarItemVisibility.Always;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            ToolBar.EditVisible = BarItemVisibility.Never;
            // Maximized after the base call so stored window state does not win.
            WindowState = FormWindowState.Maximized;
            //
        }

        /// <summary>
        /// Runs the base save, then stores each context-menu item's state as a pseudo-column so
        /// LayoutGrid can restore which items are available.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {

            base.SaveLayout(ftsmain);
            // Skipped when the strip was never created, such as before InitializeComponent.
            if (_grid_ContextMenuStrip != null)
            {
                ToolStripItem _Item = null;
                // The loop index starts at 0 as a short; it is compared with the int Items.Count.
                for (var i = Convert.ToInt16("0".ToString()); i < _grid_ContextMenuStrip.Items.Count; i++)
                {
                    // Separators are skipped, so only real menu entries get a stored row.
                    if (_grid_ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        _Item = _grid_ContextMenuStrip.Items[i];
                        // Keyed by the form Name, an empty table argument and the upper-cased item
                        // Name. LayoutGrid reads with the same form Name, "" and upper-cased Name,
                        // so renaming a menu item orphans its saved setting.
                        this.GARRERIAMain.GridManager.SaveColumnSettings(Name, "", _Item.Name.ToUpper(), true, _Item.Available, _Item.Width, _Item.ImageIndex, 0, false, false, false, "Hr_Employee", "");
                    }

                }
            }
        }
        //
        protected override void LayoutGrid()
        {
            // Footer is forced on here; a later line sets it to true again when any column sums.
            grid.ViewGrid.OptionsView.ShowFooter = true;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // Tall header row leaves room for the word-wrapped captions drawn in
            // GridColumnHeaderCustomDraw.
            grid.ViewGrid.ColumnPanelRowHeight = 40;
            // Indexing Columns by a field name that BindGrid did not create gives null here and
            // throws, so this list must stay in step with BindGrid.
            grid.ViewGrid.Columns["DISPLAY_NAME"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["CARDNO"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["EMPLOYEE_CODE_OLD"].OptionsColumn.AllowEdit = false;
            // The second loop below assigns AllowEdit from each column's stored Enabled value,
            // which replaces these settings for every column.
            grid.ViewGrid.Columns["BIRTH_YEAR"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["SEX"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["MOC_DAY"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["LASTNAME"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["FIRSTNAME"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["BIRTH_DAY"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["SIGN_NAME"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["SIGN_DAY"].OptionsColumn.AllowEdit = false;
            // AllowEdit is read back in grid_ShowButtonTextBox to decide whether a bulk value may
            // be written to the current column.
            grid.ViewGrid.Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["CONTRACT_NO"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["REMOVE_NAME"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ETHNIC"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["CONTRACT_TYPE_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ADDRESS"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["NATIONALITY"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["MOC_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["MOC_NAME"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["REMOVE_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["NVARCHAR1"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["RELIGION"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["PHONE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["EMAIL"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["CANDIDATE_POSITION_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["CANDIDATE_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["OLD_HR_POSITION_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DEPARTMENT_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["HR_OFFICE_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["TAX_CODE"].OptionsColumn.AllowEdit = false;
            // Last of the per-column read-only settings; all are replaced by the stored Enabled
            // value in the loop below.
            grid.ViewGrid.Columns["INSURANCE_NO"].OptionsColumn.AllowEdit = false;
            //
            int VisibleIndex = 0;
            // Set to true below when any column has a stored summary; then the footer is shown.
            bool Show_Footer = false;
            // First pass: each column takes its stored visible index from GridManager, falling
            // back to its AbsoluteIndex when nothing is stored.
            foreach (DevExpress.XtraGrid.Columns.GridColumn _Column in grid.ViewGrid.Columns)
            {
                // Setting VisibleIndex can change Visible, and the next pass uses Visible to
                // decide numbering.
                _Column.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(Name, "Hr_Employee", _Column.FieldName, _Column.AbsoluteIndex);
            }
            //
            VisibleIndex = Convert.ToInt16("1"); //1

            // Parses the text "0", so Show_Footer starts as false.
            Show_Footer = Convert.ToByte("0") != 0;
            //
            foreach (DevExpress.XtraGrid.Columns.GridColumn _Column in grid.ViewGrid.Columns)
            {
                //
                GARRERIAGridColumnInfo _GARRERIA_Column_Info = this.GARRERIAMain.GridManager.LoadColumnInfo(Name, "Hr_Employee", _Column.FieldName);
                //-->
                //Thứ tự hiển thị các cột
                //
                //-->
                if (_Column.Visible)
                {
                    
                    // Visible columns are renumbered in collection order starting at 1. Example:
                    // if only the second and fifth columns are visible, they get 1 and 2, whatever
                    // the first pass stored.
                    _Column.VisibleIndex = VisibleIndex++;
                }
                else
                {
                    // Hidden columns take the stored index back instead of a running number.
                    _Column.VisibleIndex = _GARRERIA_Column_Info.VisibleIndex;
                }
                //
                //-->
                if (_GARRERIA_Column_Info.Width < _GARRERIA_Column_Info.DisplayName.Length * Convert.ToInt16("10")) { _Column.Width = _GARRERIA_Column_Info.DisplayName.Length * Convert.ToInt16("10"); } else { _Column.Width = _GARRERIA_Column_Info.Width; }
                //-->
                _Column.OptionsColumn.AllowEdit = _GARRERIA_Column_Info.Enabled;
                //
                _Column.OptionsFilter.AllowFilter = _GARRERIA_Column_Info.Filtered;
                //-->
                _Column.Caption = _GARRERIA_Column_Info.DisplayName;
                // Stored values override caption, edit and filter settings, and pin the column to
                // the left when FixColumn is set.
                _Column.Fixed = _GARRERIA_Column_Info.FixColumn ? FixedStyle.Left : FixedStyle.None;
                // Any summed column turns the footer on; the flag is never reset to false inside
                // the loop.
                if (_GARRERIA_Column_Info.IsSum)
                {
                    // Summary type comes from the stored setting for that column.
                    grid.SetSummary(_Column, _GARRERIA_Column_Info.SumType);
                    Show_Footer = Convert.ToByte("1") != 0;
                }

            }
            //
            if (grid.ViewGrid.GridControl.ContextMenuStrip != null)
            {
                // Menu items use the same stored-settings store as columns, keyed by item Name
                // with an empty table argument, matching SaveLayout.
                GARRERIAGridColumnInfo _GARRERIA_Column_Info = null;
                // Reads the strip through the grid control, which is the strip that LoadLayout
                // attached.
                for (var i = 0; i < grid.ViewGrid.GridControl.ContextMenuStrip.Items.Count; i++)
                {
                    //-->
                    if (grid.ViewGrid.GridControl.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        // Falls back to the current Text when there is no translation for the item
                        // Name.
                        grid.ViewGrid.GridControl.ContextMenuStrip.Items[i].Text = GARRERIAMain.ResourceManager.GetLocalizedText(grid.ViewGrid.GridControl.ContextMenuStrip.Items[i].Name, grid.ViewGrid.GridControl.ContextMenuStrip.Items[i].Text);
                        
                        _GARRERIA_Column_Info = this.GARRERIAMain.GridManager.LoadColumnInfo(Name, "", grid.ViewGrid.GridControl.ContextMenuStrip.Items[i].Name.ToUpper());
                        // Available rather than Visible is set, so the item is hidden without
                        // depending on whether the menu is currently shown.
                        grid.ViewGrid.GridControl.ContextMenuStrip.Items[i].Available = _GARRERIA_Column_Info.Visible;
                    }
                }

            }

            //
            if (Show_Footer) grid.ViewGrid.OptionsView.ShowFooter = true;

            // The Japanese and Lao languages each load a form-specific font file; other languages
            // keep the default font.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("FrmHr_Employee_Contract_All_EditList_JP.ttf");
            }

            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("FrmHr_Employee_Contract_All_EditList_LAOS.ttf");
            }
        }
        #endregion

        #region OTHER EVENTS
        /// <summary>
        /// Selects the first period that fully contains the given range: DayStart on or before the
        /// from date and DayEnd on or after the to date. Example: for 1 to 31 March, a March period
        /// or a whole-year period matches, and whichever comes first in the list wins. If none
        /// matches, index 0 stays selected.
        /// </summary>
        private void LoadReportPeriod(DateTime _from_date, DateTime _to_date)
        {

            //
            ArrayList _list = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            // Both parameters are compared against these periods; the method writes only the combo
            // and leaves the date fields unchanged.
            _Period_Date_Com.Set(_list);
            // Preselects the first entry; a list with no periods would make this assignment fail.
            _Period_Date_Com.ComboBox.SelectedIndex = 0;
            //
            for (int i = 0; i < _Period_Date_Com.ComboBox.Properties.Items.Count; i++)
            {
                //
                ReportPeriod _ReportPeriod = (ReportPeriod)_Period_Date_Com.ComboBox.Properties.Items[i];

                //
                if (_ReportPeriod.DayStart <= _from_date && _ReportPeriod.DayEnd >= _to_date)
                {
                    // Break keeps the first match, so list order decides between overlapping
                    // periods.
                    _Period_Date_Com.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the chosen period into both date editors and into the shared date fields, so
        /// GetContract uses the new range next time.
        /// </summary>
        private void _Period_Date_Com_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The cast assumes every combo item is a ReportPeriod, as set in LoadReportPeriod.
                ReportPeriod _reportPeriod = (ReportPeriod)_Period_Date_Com.ComboBox.SelectedItem;
                _From_Date_Com.DateTime.EditValue = _reportPeriod.DayStart;
                _To_Date_Com.DateTime.EditValue = _reportPeriod.DayEnd;
                //
                _From_Date = _reportPeriod.DayStart;
                _To_Date = _reportPeriod.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; other exceptions pass to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        //
        public override void FocusedNodeChanged(TreeListNode node)
        {
            // Resizes the row indicator to fit the current row count after the tree focus changes
            // the grid rows, so large row numbers fit.
            this.grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        //
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            //
            try
            {
                // Header cells without a column, such as the indicator corner, are left untouched.
                if (e.Column != null)
                {
                    //
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    //
                    if (e.Column.FieldName.LastIndexOf("LOCK_STATUS") == e.Column.FieldName.Length - "LOCK_STATUS".Length)
                    {
                        // The test compares the last position of "LOCK_STATUS" in the field name
                        // with the position where that text would start at the end; a matching
                        // header is drawn green and bold.
                        e.Appearance.ForeColor = System.Drawing.Color.Green;
                        // A new Font is created from the current one each time the header is
                        // painted.
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        //
        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list forms are resolved by table name through the shared UI lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        //
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Edit-detail forms for dictionaries use the HRM-specific lookup instead.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        //
        #region GET CONTRACT       
        private void GetContract()
        {
            //
            try
            {
                // All existing column filters are removed first, so the new date filter is the
                // only one active.
                grid.ViewGrid.ClearColumnsFilter();
                // Date editors are read back into the shared fields with the application culture,
                // so a value typed by hand overrides the selected period.
                _From_Date = Convert.ToDateTime(_From_Date_Com.DateTime.EditValue, GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                _To_Date = Convert.ToDateTime(_To_Date_Com.DateTime.EditValue, GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                string _From = Functions.ParseDateAccess(_From_Date);
                // Both dates become text in the form produced by Functions.ParseDateAccess, then
                // are embedded in quotes in the filter expression.
                string _To = Functions.ParseDateAccess(_To_Date);
                string _s = string.Empty;

                //
                if (chkEmpCode.CheckBox.Checked)
                {
                    //
                    grid.ViewGrid.Columns["BEGIN_DAY"].ClearFilter();
                    //
                    _s = "[BEGIN_DAY] >= '" + _From + "' AND [BEGIN_DAY] <= '" + _To + "'";
                    // Checked: keeps rows whose BEGIN_DAY lies between the two dates, inclusive on
                    // both ends. The expression is attached to the END_DAY column's FilterInfo
                    // after the BEGIN_DAY column's filter is cleared.
                    grid.ViewGrid.Columns["END_DAY"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", _s);
                }

                else
                {
                    //Filter
                    grid.ViewGrid.Columns["END_DAY"].ClearFilter();
                    //
                    _s = "[END_DAY] >= '" + _From + "' AND [END_DAY] <= '" + _To + "'";
                    // Unchecked: keeps rows whose END_DAY lies in the range, attached to the
                    // BEGIN_DAY column after the END_DAY filter is cleared.
                    grid.ViewGrid.Columns["BEGIN_DAY"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", _s);
                }
                //
                grid.ViewGrid.UpdateSummary();

            }
            catch (Exception exception)
            {
                // Any failure, including an empty date editor that Convert cannot parse, is routed
                // to the exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        #endregion

        //
        #region SHOW BUTTON TEXTBOX
        private void grid_ShowButtonTextBox(object sender, EventArgs e)
        {
            // Handler for every grid context-menu item: it reads the focused row, then chooses an
            // action from the clicked item's Name. Dialogs that end with OK set _Individual_Edit,
            // which triggers one reload at the end.
            try
            {
                // Set only by the dialog cases; the bulk-edit and contract-calculation cases
                // change rows in place and do not reload.
                bool _Individual_Edit = false;
                //
                string _Employee_ID = "";
                string _Employee_Code = "";
                // Kept as object so the raw cell value is passed on unchanged to the evaluation
                // form.
                object _Hr_Contract_ID = "";
                string _Contract_Kind_ID = "";
                //
                string _CurrentColumnName = grid.CurrentColumnName;
                //
                bool _allowEdit = grid.ViewGrid.Columns[_CurrentColumnName].OptionsColumn.AllowEdit;
                //
                int[] rows = grid.ViewGrid.GetSelectedRows();
                //
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    //
                    _Employee_ID = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                    _Employee_Code = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_CODE").ToString();
                    //
                    _Hr_Contract_ID = grid.ViewGrid.GetFocusedRowCellValue("HR_CONTRACT_ID");
                    // These reads call ToString on the cell values, so an empty cell in one of
                    // these columns throws before the switch is reached.
                    _Contract_Kind_ID = grid.ViewGrid.GetFocusedRowCellValue("CONTRACT_KIND_ID").ToString();
                }

                //
                if (_Employee_ID == String.Empty) return;

                // Dispatches on ToolStripItem.Name, which the designer sets separately from the
                // field name. For example, the field _print_Contract_StrMenu is named
                // "_Display_Name_Button" and so runs the bulk-edit case.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    // Writes one value into the current column of every selected row, but only
                    // when that column allows editing.
                    case "_Display_Name_Button":
                        {
                            if (_allowEdit)
                            {
                                //
                                if (rows.Length > 0)
                                {
                                    //
                                    ArrayList _Row = new ArrayList();

                                    // Negative handles are group rows, which have no DataRow, so
                                    // they are skipped.
                                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                    {
                                        //
                                        if (rows[i] >= 0)
                                        {
                                            _Row.Add(grid.ViewGrid.GetDataRow(rows[i]));
                                        }
                                    }
                                    //
                                    DevExpress.XtraGrid.Columns.GridColumn _clums = grid.ViewGrid.Columns[_CurrentColumnName];

                                    //
                                    FrmAdd_Value_Column _frmAdd_Value = new FrmAdd_Value_Column(this.GARRERIAMain, _clums);

                                    //
                                    DialogResult _res = _frmAdd_Value.ShowDialog();
                                    // Cancelling the dialog returns before any row changes.
                                    if (_frmAdd_Value.DialogResult != DialogResult.OK) return;
                                    // BeginUpdate stops the grid from repainting for each row;
                                    // finally makes sure EndUpdate runs even if a row assignment
                                    // throws, so the grid does not stay frozen.
                                    try
                                    {
                                        //
                                        grid.ViewGrid.BeginUpdate();
                                        //
                                        for (int i = 0; i < _Row.Count; i++)
                                        {
                                            //
                                            DataRow _dr = (DataRow)_Row[i];
                                            // The value is assigned to each collected DataRow;
                                            // EndEdit ends the row's edit. Nothing is saved to the
                                            // database here.
                                            _dr[_CurrentColumnName] = _frmAdd_Value.value;
                                            _dr.EndEdit();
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
                                // Shown when the current column is read-only after LayoutGrid
                                // applied the stored settings.
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("_common_ui_Notify", "_common_ui_Message35"));
                            }

                            break;
                        }
                    // Opens the single-employee contract list for the focused employee; OK
                    // triggers a reload.
                    case "_Single_Date_StrMenu":
                        {
                            // Flags true and false and a null last argument are passed as they
                            // stand; their meaning lies in that form's constructor.
                            FrmHr_Employee_Contract_EditList _frmHr_Employee_Contract_EditList = new FrmHr_Employee_Contract_EditList(this.GARRERIAMain, _Employee_ID, true, false, null);
                            if (_frmHr_Employee_Contract_EditList.ShowDialog() == DialogResult.OK)
                            {
                                _Individual_Edit = true;
                            }
                            break;
                        }
                    case "_Evaluation_Button":
                        {

                            //
                            FrmHr_Contract_Evaluation_EditList _frmContract_Evaluation_EditList = new FrmHr_Contract_Evaluation_EditList(this.GARRERIAMain, _Hr_Contract_ID, _Contract_Kind_ID);
                            // The evaluation form's caption is extended with the employee id and
                            // code for the dialog, then restored after the dialog closes.
                            String tmpCapt = _frmContract_Evaluation_EditList.Text;
                            _frmContract_Evaluation_EditList.Text += "  :  " + _Employee_ID + "　　　" + _Employee_Code;

                            //
                            if (_frmContract_Evaluation_EditList.ShowDialog() == DialogResult.OK)
                            {
                                _Individual_Edit = true;

                            }
                            _frmContract_Evaluation_EditList.Text = tmpCapt;
                            break;
                        }
                    case "_Leave_Info_Button":
                        {
                            // Leave data is shown for the current year's start and end dates from
                            // GARRERIAMain.
                            FrmHr_Employee_Leave_New_By_Employee _frmHr_Employee_Leave_New_By_Employee = new FrmHr_Employee_Leave_New_By_Employee(this.GARRERIAMain, GARRERIAMain.DayStartOfCurrentYear, GARRERIAMain.DayEndOfCurrentYear, _Employee_ID, _Employee_Code, true);
                            if (_frmHr_Employee_Leave_New_By_Employee.ShowDialog() == DialogResult.OK)
                            {
                                _Individual_Edit = true;
                            }
                            break;
                        }
                    // Recomputes the contract period on each selected data row through the shared
                    // data object; the grid is not reloaded afterwards.
                    case "_Action_Contract_Button":                        
                        if (rows.Length > 0)
                        {
                            // Uses the same skip of group rows (negative handles) as the bulk-edit
                            // case.
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                //
                                if (rows[i] >= 0)
                                {
                                    _Employee_Contract.Calculate_ContractPeriod(grid.ViewGrid.GetDataRow(rows[i]));
                                }
                            }
                        }
                        break;
                    
                }

                //
                if (_Individual_Edit)
                {
                    //
                    try
                    {
                        // One reload after any dialog ended with OK, so changes made in the dialog
                        // show in the grid.
                        _Employee_Contract.LoadData();
                    }
                    catch (GARRERIAException ex)
                    {
                        //
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        // A reload failure is reported in the background and ends the handler.
                        return;
                    }

                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught; other exception types reach the WinForms event
                // loop.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        #endregion

        #region HIDE CONTEXT MENU
        /// <summary>
        /// Click handler of the Recalculate button: shows a wait dialog while GetContract
        /// re-filters the grid by the chosen date range.
        /// </summary>
        private void _hide_contextMenu(object sender, EventArgs e)
        {
            //
            try
            {
                //
                _waitDialog = new WaitDialogForm("_frmHr_Employee_ContractList_WaitMessage", GARRERIAMain.ResourceManager.GetLocalizedText("_frmMain_ui_Label_Information", "Information"), new Size(400, 300));

                //
                GetContract();

                //
                _waitDialog.Hide();
            }
            catch (Exception ex)
            {
                //
                if (_waitDialog != null) _waitDialog.Hide();
                //
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        //
        private void chkEmpCode_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the Recalculate button's tooltip between the begin-day and end-day texts.
            // The lookup key is the current ToolTip plus a suffix, so each key depends on the text
            // the previous call stored there.
            if (chkEmpCode.CheckBox.Checked)
            {
                _getContractButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(_getContractButton.ToolTip + "_Begin_Day", "Recalculate contracts by begin day");
                // Return skips the end-day text when the box is checked.
                return;
            }
            _getContractButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(_getContractButton.ToolTip + "_End_Day", "Recalculate contracts by end day");
        }

        //
        #region CONTEXT MENU EVENT CLICK
        private void PrintContract(object sender, EventArgs e)
        {
            // Collects employee ids for printing. The focused row is used alone unless rows are
            // selected; a selection replaces it entirely.
            int[] selectedRows = grid.ViewGrid.GetSelectedRows();
            string _listID = string.Empty;
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // The trailing comma is stripped once the list is complete.
                _listID = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString() + ",";
            }

            //
            if (selectedRows.Length > 0)
            {
                //
                _listID = "";
                // Example: selected rows with EMPLOYEE_ID 12 and 15 give "12,15,", and the Remove
                // below gives "12,15". Group rows with negative handles are skipped.
                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                {
                    if (selectedRows[i] >= 0)
                    {
                        _listID = _listID + grid.ViewGrid.GetDataRow(selectedRows[i])["EMPLOYEE_ID"].ToString() + ",";
                    }
                }
            }

            //
            if (_listID.Length > 0)
            {
                // Reached only with at least one id, so removing the last character cannot fail;
                // with no focus and no selection, no print dialog opens.
                _listID = _listID.Remove(_listID.Length - 1);

                //
                DialogResult dialogResult = new FrmHr_Contract_Print(GARRERIAMain, _listID).ShowDialog();
            }

        }

        //
        private void btnEmployee_Contract_Appendix_Click(Object sender, EventArgs e)
        {
            // Opens the appendix list modelessly and then closes this form, so the user moves to
            // that screen rather than opening a child window.
            try
            {
                //
                new FrmHr_Employee_Contract_Appendix_View_EditList(this.GARRERIAMain).Show();

                //
                this.Close();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        //
        private void btnHrContractCur_Click(Object sender, EventArgs e)
        {
            try
            {
                // Sets EMPLOYEE_ID to "0" before reloading, then clears column filters so the date
                // filter from GetContract no longer hides rows.
                _Employee_Contract.EMPLOYEE_ID = "0";
                _Employee_Contract.LoadData();
                grid.ViewGrid.ClearColumnsFilter();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
		//
		private void btnHrContractAll_Click(Object sender, EventArgs e)
		{
			try
			{
				// Sets EMPLOYEE_ID to "_", the same value LoadData passes when it first creates
				// the object, then reloads and clears filters.
				_Employee_Contract.EMPLOYEE_ID = "_";
				_Employee_Contract.LoadData();
				grid.ViewGrid.ClearColumnsFilter();
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
			}
		}
		#endregion		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base always runs, whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Contract_All_EditList));
			this._getHrContractAllButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this._getContractButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this._To_Date_Com = new GARRERIA.Base.Controls.GARRERIADateCom();
			this._From_Date_Com = new GARRERIA.Base.Controls.GARRERIADateCom();
			this._Period_Date_Com = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this._grid_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._Single_Date_StrMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._Date_Column_StrMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this._Period_Date_StrMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._print_Contract_StrMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.chkEmpCode = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this._setValueButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this._print_Contract_Button = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnLink_Employee_Contract_Appendix = new GARRERIA.Base.Controls.GARRERIAButton();
			this.ChkDisplayAllContract = new GARRERIA.Base.Controls.GARRERIAButton();
			this.toolMenuStripItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this._New_Append_LinkLabel_StrMenu = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.groupTop.SuspendLayout();
			this._grid_ContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(8, 201);
			this.groupGrid.Size = new System.Drawing.Size(1088, 420);
			this.groupGrid.Controls.SetChildIndex(this.split, 0);
			this.groupGrid.Controls.SetChildIndex(this.grid, 0);
			// 
			// grid
			// 
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(2, 4);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(1084, 416);
			this.grid.TabIndex = 0;
			// 
			// groupBox
			// 
			this.groupBox.Size = new System.Drawing.Size(120, 420);
			this.split.Size = new System.Drawing.Size(4, 420);
			// 
			// groupTop
			// 
			this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupTop.Appearance.Options.UseBackColor = true;
			this.groupTop.Controls.Add(this.ChkDisplayAllContract);
			this.groupTop.Controls.Add(this._print_Contract_Button);
			this.groupTop.Controls.Add(this._setValueButton);
			this.groupTop.Controls.Add(this.chkEmpCode);
			this.groupTop.Controls.Add(this._To_Date_Com);
			this.groupTop.Controls.Add(this._From_Date_Com);
			this.groupTop.Controls.Add(this._Period_Date_Com);
			this.groupTop.Controls.Add(this.btnLink_Employee_Contract_Appendix);
			this.groupTop.Controls.Add(this._getHrContractAllButton);
			this.groupTop.Controls.Add(this._getContractButton);
			this.groupTop.Size = new System.Drawing.Size(1088, 140);
			// 
			// _getHrContractAllButton
			// 
			this._getHrContractAllButton.Appearance.Options.UseTextOptions = true;
			this._getHrContractAllButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._getHrContractAllButton.HelpText = "";
			this._getHrContractAllButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("_getHrContractAllButton.ImageOptions.Image")));
			this._getHrContractAllButton.Location = new System.Drawing.Point(462, 32);
			this._getHrContractAllButton.Name = "_getHrContractAllButton";
			this._getHrContractAllButton.Size = new System.Drawing.Size(120, 24);
			this._getHrContractAllButton.TabIndex = 10;
			this._getHrContractAllButton.Text = "Get List Contract All";
			this._getHrContractAllButton.Click += new System.EventHandler(this.btnHrContractAll_Click);
			// 
			// _getContractButton
			// 
			this._getContractButton.Appearance.Options.UseTextOptions = true;
			this._getContractButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._getContractButton.HelpText = "";
			this._getContractButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("_getContractButton.ImageOptions.Image")));
			this._getContractButton.Location = new System.Drawing.Point(814, 8);
			this._getContractButton.Name = "_getContractButton";
			this._getContractButton.Size = new System.Drawing.Size(128, 24);
			this._getContractButton.TabIndex = 10;
			this._getContractButton.Text = "Recalculate Contract";
			this._getContractButton.ToolTip = "Recalculate whether emplyoee contract will expire";
			this._getContractButton.Click += new System.EventHandler(this._hide_contextMenu);
			// 
			// _To_Date_Com
			// 
			this._To_Date_Com.BackColor = System.Drawing.Color.Transparent;
			this._To_Date_Com.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this._To_Date_Com.HelpText = "";
			this._To_Date_Com.IsChanged = true;
			this._To_Date_Com.LabelLength = 120;
			this._To_Date_Com.LabelText = "_dateEnd Label";
			this._To_Date_Com.Location = new System.Drawing.Point(188, 32);
			this._To_Date_Com.Name = "_To_Date_Com";
			this._To_Date_Com.Size = new System.Drawing.Size(228, 24);
			this._To_Date_Com.TabIndex = 5;
			this._To_Date_Com.Text = "_dateEnd Label";
			// 
			// _From_Date_Com
			// 
			this._From_Date_Com.BackColor = System.Drawing.Color.Transparent;
			this._From_Date_Com.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this._From_Date_Com.HelpText = "";
			this._From_Date_Com.IsChanged = true;
			this._From_Date_Com.LabelLength = 120;
			this._From_Date_Com.LabelText = "_dateBegin Label";
			this._From_Date_Com.Location = new System.Drawing.Point(188, 8);
			this._From_Date_Com.Name = "_From_Date_Com";
			this._From_Date_Com.Size = new System.Drawing.Size(228, 24);
			this._From_Date_Com.TabIndex = 4;
			this._From_Date_Com.Text = "_dateBegin Label";
			// 
			// _Period_Date_Com
			// 
			this._Period_Date_Com.BackColor = System.Drawing.Color.Transparent;
			this._Period_Date_Com.HelpText = "";
			this._Period_Date_Com.LabelLength = 120;
			this._Period_Date_Com.LabelText = "_period Label";
			this._Period_Date_Com.Location = new System.Drawing.Point(188, 80);
			this._Period_Date_Com.Name = "_Period_Date_Com";
			this._Period_Date_Com.Size = new System.Drawing.Size(502, 24);
			this._Period_Date_Com.TabIndex = 3;
			this._Period_Date_Com.Text = "_period Label";
			this._Period_Date_Com.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this._Period_Date_Com_ComboChange);

			// 
			// _grid_ContextMenuStrip
			// 
			this._grid_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._Single_Date_StrMenu,
			this._Date_Column_StrMenu,
			this.toolStripMenuItem1,
			this._Period_Date_StrMenu,
			this._print_Contract_StrMenu,
			this._New_Append_LinkLabel_StrMenu});
			this._grid_ContextMenuStrip.Name = "ContextMenuStrip";
			this._grid_ContextMenuStrip.Size = new System.Drawing.Size(220, 164);
			// 
			// _Single_Date_StrMenu
			// 
			this._Single_Date_StrMenu.Name = "_Single_Date_StrMenu";
			this._Single_Date_StrMenu.Size = new System.Drawing.Size(219, 22);
			this._Single_Date_StrMenu.Text = "_Single_Date_StrMenu";
			this._Single_Date_StrMenu.Click += new System.EventHandler(this.grid_ShowButtonTextBox);
			// 
			// _Date_Column_StrMenu
			// 
			this._Date_Column_StrMenu.Name = "_Evaluation_Button";
			this._Date_Column_StrMenu.Size = new System.Drawing.Size(219, 22);
			this._Date_Column_StrMenu.Text = "_date_Column_StrMenu";
			this._Date_Column_StrMenu.Click += new System.EventHandler(this.grid_ShowButtonTextBox);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(216, 6);
			// 
			// _Period_Date_StrMenu
			// 
			this._Period_Date_StrMenu.Name = "_Period_Date_StrMenu";
			this._Period_Date_StrMenu.Size = new System.Drawing.Size(219, 22);
			this._Period_Date_StrMenu.Text = "_Period_Date_StrMenu";
			this._Period_Date_StrMenu.Click += new System.EventHandler(this.grid_ShowButtonTextBox);
			// 
			// _print_Contract_StrMenu
			// 
			this._print_Contract_StrMenu.Image = ((System.Drawing.Image)(resources.GetObject("_print_Contract_StrMenu.Image")));
			this._print_Contract_StrMenu.Name = "_Display_Name_Button";
			this._print_Contract_StrMenu.Size = new System.Drawing.Size(219, 22);
			this._print_Contract_StrMenu.Text = "_print_Contract_Button";
			this._print_Contract_StrMenu.Click += new System.EventHandler(this.grid_ShowButtonTextBox);
			// 
			// chkEmpCode
			// 
			this.chkEmpCode.BackColor = System.Drawing.Color.Transparent;
			this.chkEmpCode.HelpText = "";
			this.chkEmpCode.LabelLenght = 180;
			this.chkEmpCode.LabelText = "Filter by Contract begin day";
			this.chkEmpCode.Location = new System.Drawing.Point(430, 43);
			this.chkEmpCode.Name = "chkEmpCode";
			this.chkEmpCode.Size = new System.Drawing.Size(259, 24);
			this.chkEmpCode.TabIndex = 521;
			this.chkEmpCode.Text = "Filter by Contract begin day";
			this.chkEmpCode.CheckedChanged += new System.EventHandler(this.chkEmpCode_CheckedChanged);
			// 
			// _setValueButton
			// 
			this._setValueButton.HelpText = "";
			this._setValueButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("_setValueButton.ImageOptions.Image")));
			this._setValueButton.Location = new System.Drawing.Point(6, 107);
			this._setValueButton.Name = "_setValueButton";
			this._setValueButton.Size = new System.Drawing.Size(85, 24);
			this._setValueButton.TabIndex = 388;
			this._setValueButton.Text = "_Exec Label";
			this._setValueButton.ToolTip = "_onlyDeleteTool Label";
			// 
			// _print_Contract_Button
			// 
			this._print_Contract_Button.HelpText = "";
			this._print_Contract_Button.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("_print_Contract_Button.ImageOptions.Image")));
			this._print_Contract_Button.Location = new System.Drawing.Point(736, 8);
			this._print_Contract_Button.Name = "_print_Contract_Button";
			this._print_Contract_Button.Size = new System.Drawing.Size(72, 24);
			this._print_Contract_Button.TabIndex = 10;
			this._print_Contract_Button.Text = "_Print_Button";
			this._print_Contract_Button.ToolTip = "_Print_Contract_Button";
			this._print_Contract_Button.Click += new System.EventHandler(this.PrintContract);
			// 
			// btnLink_Employee_Contract_Appendix
			// 
			this.btnLink_Employee_Contract_Appendix.HelpText = "";
			this.btnLink_Employee_Contract_Appendix.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLink_Employee_Contract_Appendix.ImageOptions.Image")));
			this.btnLink_Employee_Contract_Appendix.Location = new System.Drawing.Point(944, 8);
			this.btnLink_Employee_Contract_Appendix.Name = "btnLink_Employee_Contract_Appendix";
			this.btnLink_Employee_Contract_Appendix.Size = new System.Drawing.Size(80, 24);
			this.btnLink_Employee_Contract_Appendix.TabIndex = 10;
			this.btnLink_Employee_Contract_Appendix.Text = "Appendix";
			this.btnLink_Employee_Contract_Appendix.ToolTip = "Link Appendix";
			this.btnLink_Employee_Contract_Appendix.Click += new System.EventHandler(this.btnEmployee_Contract_Appendix_Click);
			// 
			// ChkDisplayAllContract
			// 
			this.ChkDisplayAllContract.Appearance.Options.UseTextOptions = true;
			this.ChkDisplayAllContract.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.ChkDisplayAllContract.HelpText = "";
			this.ChkDisplayAllContract.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ChkDisplayAllContract.ImageOptions.Image")));
			this.ChkDisplayAllContract.Location = new System.Drawing.Point(736, 32);
			this.ChkDisplayAllContract.Name = "ChkDisplayAllContract";
			this.ChkDisplayAllContract.Size = new System.Drawing.Size(70, 24);
			this.ChkDisplayAllContract.TabIndex = 10;
			this.ChkDisplayAllContract.Text = "Refresh";
			this.ChkDisplayAllContract.Click += new System.EventHandler(this.btnHrContractCur_Click);
			// 
			// toolMenuStripItem1
			// 
			this.toolMenuStripItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuStripItem1.Image")));
			this.toolMenuStripItem1.Name = "ExportExcel";
			this.toolMenuStripItem1.Size = new System.Drawing.Size(219, 22);
			this.toolMenuStripItem1.Text = "Export Excel";
			this.toolMenuStripItem1.Click += new System.EventHandler(this.grid_ShowButtonTextBox);
			// 
			// _New_Append_LinkLabel_StrMenu
			// 
			this._New_Append_LinkLabel_StrMenu.Name = "_Action_Contract_Button";
			this._New_Append_LinkLabel_StrMenu.Size = new System.Drawing.Size(219, 22);
			this._New_Append_LinkLabel_StrMenu.Text = "_New_Append_LinkLabel_StrMenu";
			this._New_Append_LinkLabel_StrMenu.Click += new System.EventHandler(this.grid_ShowButtonTextBox);
			// 
			// FrmHr_Employee_Contract_All_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8.25F, 19F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1103, 710);
			this.Name = "FrmHr_Employee_Contract_All_EditList";
			this.Text = "FrmHr_Employee_Contract_All_EditList";
			this.Controls.SetChildIndex(this.groupTop, 0);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.Controls.SetChildIndex(this.groupGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.groupTop.ResumeLayout(false);
			this._grid_ContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Button that loads every contract through btnHrContractAll_Click.
		/// </summary>
		private GARRERIAButton _getHrContractAllButton;
		private GARRERIADateCom _To_Date_Com;
		private GARRERIADateCom _From_Date_Com;
		/// <summary>
		/// Holds ReportPeriod items; changing the selection copies the period into the date
		/// editors.
		/// </summary>
		private GARRERIASingleComboCom _Period_Date_Com;
		/// <summary>
		/// Menu items here are routed by their Name property in grid_ShowButtonTextBox; LayoutGrid
		/// localizes their text and sets Available from stored settings.
		/// </summary>
		private ContextMenuStrip _grid_ContextMenuStrip;
		private ToolStripMenuItem _Single_Date_StrMenu;
		private ToolStripMenuItem _New_Append_LinkLabel_StrMenu;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem _Period_Date_StrMenu;
		private ToolStripMenuItem _print_Contract_StrMenu;
		/// <summary>
		/// Checked means GetContract filters by BEGIN_DAY; unchecked means it filters by END_DAY.
		/// </summary>
		private GARRERIACheckCom chkEmpCode;
		private GARRERIAButton _setValueButton;
		private ToolStripMenuItem _Date_Column_StrMenu;
		/// <summary>
		/// Its Click runs _hide_contextMenu, and its tooltip is rewritten by
		/// chkEmpCode_CheckedChanged.
		/// </summary>
		private GARRERIAButton _getContractButton;
		private GARRERIAButton _print_Contract_Button;
		private GARRERIAButton btnLink_Employee_Contract_Appendix;
		private ToolStripMenuItem toolMenuStripItem1;
		/// <summary>
		/// Despite the Chk prefix this is a button; its Click runs btnHrContractCur_Click.
		/// </summary>
		private GARRERIAButton ChkDisplayAllContract;
	}
}
