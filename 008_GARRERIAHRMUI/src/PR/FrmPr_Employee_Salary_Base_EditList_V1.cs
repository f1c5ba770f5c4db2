/*
 * Edits employee base salary rows in a DevExpress grid, with access and visible amounts set by the
 * current user's payroll permission row. The full constructor checks that row for the given data
 * type, pushes data type, employee id and a flag into the salary data object, loads it, and then
 * builds the columns, configures the grid and sets the toolbar. Column setup reads the salary
 * column config table and records whether both the salary and the net salary codes exist, a state
 * that later layout code reads. Lookups and cell validation fill salary group, point and amount
 * fields, then recompute the expiration date.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout.Customization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using DataTable = System.Data.DataTable;
using Functions = GARRERIA.Base.Utilities.Functions;
#endregion
namespace GARRERIA.HRMUI.PR
{
	public class FrmPr_Employee_Salary_Base_EditList_V1 : GARRERIA.Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// Typed alias of the base DataObject. LoadData assigns both, so the salary-specific calls
		/// such as UpdateDate_Expiration go through this field.
		/// </summary>
		private Pr_Employee_Salary_Base_V1 m_dataobject;
		/// <summary>
		/// Set by BindGrid when the config table contains the SALARY code. Together with sum2, it
		/// decides whether the salary group columns are added and later locked.
		/// </summary>
		private bool sum = false;
		/// <summary>
		/// Set by BindGrid when the config table contains the NET_SALARY code. It is read together
		/// with sum.
		/// </summary>
		private bool sum2 = false;
        private bool _is_hr;
        private string _employee_id = string.Empty, _typedata = string.Empty;
        /// <summary>
        /// Permission row returned by CheckUser. Its USER_01 flag gates the form, and its SALARY
        /// list decides which salary columns LayoutGrid shows.
        /// </summary>
        private DataRow _sec_user;
        private bool _is_ns;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Parameterless constructor that only builds the designer components. It loads no data and
        /// configures no grid.
        /// </summary>
        public FrmPr_Employee_Salary_Base_EditList_V1()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();			
		}

		/// <summary>
		/// Builds the form and configures the grid without loading or binding data. Because
		/// BindGrid is never called here, sum and sum2 stay false.
		/// </summary>
		public FrmPr_Employee_Salary_Base_EditList_V1(GARRERIAMain ftsmain)
			:base(ftsmain)
		{
            _employee_id = _typedata = string.Empty;
            // This call is required by the Windows Form Designer.
            InitializeComponent();

			ShowTextFooter = true;

			ConfigGrid();
			LoadLayout();
        }
		/// <summary>
		/// Same as the previous constructor but opened through the dialog-aware base constructor,
		/// and it also runs SetControls.
		/// </summary>
		public FrmPr_Employee_Salary_Base_EditList_V1(GARRERIAMain ftsmain,bool showdialog)
			: base(ftsmain, showdialog)
		{
            _employee_id = _typedata = string.Empty;
            // This call is required by the Windows Form Designer.
            InitializeComponent();

			ShowTextFooter = true;

			ConfigGrid();
			LoadLayout();
            SetControls();

        } 
        /// <summary>
        /// Full constructor. type_data selects the permission row and the data set, and an empty
        /// _employee_id means all employees: the grid is grouped by name and New and Copy are
        /// hidden.
        /// </summary>
        public FrmPr_Employee_Salary_Base_EditList_V1(GARRERIAMain ftsmain, bool showdialog, string type_data, string _employee_id, bool _is_hr, bool is_ns = false)
           : base(ftsmain, showdialog)
        {
            this._employee_id = string.Empty;
            this._typedata = string.Empty;
            this._employee_id = _employee_id;
            this._typedata = type_data;
            this._is_hr = _is_hr;
            this._is_ns = is_ns;
            // The permission check runs before InitializeComponent. CheckUser throws a
            // GARRERIAException rather than returning false when the user has no record or USER_01
            // is false, so the Cancel and Close branch below is reached only if CheckUser is
            // changed to return false.
            if (!CheckUser())
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                return;
            }
            InitializeComponent();
            // LayoutGrid uses Name as the key for the stored column layout, so the HR suffix gives
            // the HR variant its own saved column order, widths and captions.
            if (_is_hr)
            {
                Name = Name + "HR";
            }

            ShowTextFooter = true;

            // The order matters: data must be loaded before BindGrid creates columns from it, and
            // BindGrid sets sum and sum2, which LoadLayout reads to lock the salary group columns.
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
        }
        /// <summary>
        /// On the first call with no data object, this only creates the salary data object, points
        /// both DataObject and m_dataobject at it, and returns without loading rows. On later calls
        /// it passes the filters to the object and loads them.
        /// </summary>
        public override void LoadData()
        {
            if (m_dataobject == null)
            {
                DataObject = new Pr_Employee_Salary_Base_V1(GARRERIAMain, false);
                m_dataobject = (Pr_Employee_Salary_Base_V1)DataObject;
                return;
            }
            m_dataobject.TypeData = this._typedata;
            m_dataobject.Employee_id = this._employee_id;
            m_dataobject.IS_NS = this._is_ns;
            m_dataobject.LoadData();
        }
        public override void SetControls()
        {
        }

        /// <summary>
        /// Looks up the permission row for the current user and _typedata and stores it in
        /// _sec_user for LayoutGrid.
        /// </summary>
        private bool CheckUser()
        {
            _sec_user = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(GARRERIAMain, _typedata);
            if (_sec_user == null || !Convert.ToBoolean(_sec_user[Hr_Dm_GroupManager_Group_UserManager.USER_01_FIELD]))
            {
                throw new GARRERIAException("You don't authorization", new object[] { "Message", "Please inform to IT or HR department" });
            }
            return true;
        }
        /// <summary>
        /// Builds the grid columns from the loaded data set. Lookup tables such as positions,
        /// profit groups, salary data types and salary column config must already be in
        /// DataObject.DataSet.
        /// </summary>
        public void BindGrid()
        {
           
			grid.CreateGrid(DataObject.DataSet , DataObject.DataTable, DataObject.TableName);

			grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.E_EMPLOYEE_ID_FIELD),false,false);
			grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.E_NAME_FIELD),false,false);
			grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.DEPT_ID_FIELD),false,false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.POSITION_ID_FIELD), DataObject.DataSet.Tables[Hr_Dm_Position_V1.TABLE_NAME], Hr_Dm_Position_V1.POSITION_ID_FIELD, Pr_Employee_Salary_Base_V1.POSITION_ID_FIELD, ComboComType.NameID, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.GROUP_ID_FIELD), DataObject.DataSet.Tables[Hr_Dm_Profit_V1.TABLE_NAME], Hr_Dm_Profit_V1.PROFIT_ID_FIELD, Pr_Employee_Salary_Base_V1.GROUP_ID_FIELD, ComboComType.NameID, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.PERIOD_ID_FIELD), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.DATE_PERIOD_FIELD), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.LAST_DATE_EDIT_FIELD), Pr_Employee_Salary_Base_V1.END_DATE_FIELD);

            DataRow drData = null;
            int iData = 0;
            // Each row of the salary column config table describes one configurable salary column.
            // Its CODE value is also the field name passed to GetFieldInfo.
            foreach (DataRow drDM in DataObject.DataSet.Tables[Hr_Salary_Column_ConfigManager.TABLE_NAME].Rows)
            {
                // Codes "2" and "3" become check box columns and skip the numeric setup and the
                // SALARY and NET_SALARY checks below.
                if (drDM[Hr_Salary_Column_ConfigManager.CODE_FIELD].ToString() == "2" ||
                    drDM[Hr_Salary_Column_ConfigManager.CODE_FIELD].ToString() == "3")
                {
                    grid.SetCheckColumn(DataObject.GetFieldInfo(drDM[Hr_Salary_Column_ConfigManager.CODE_FIELD].ToString()));
					continue;
                }
				DataRowCollection drcTemp = DataObject.DataSet.Tables[Hr_Salary_Column_ConfigManager.TABLE_NAME].Rows;
				object[] objKey = { drDM[Hr_Salary_Column_ConfigManager.CODE_FIELD].ToString() };

				// Find looks up the row by the table's primary key, which must therefore be the
				// code column. Here it returns the row currently in the loop, and iData takes its
				// POSITION value, or 0 if no row is found.
				drData = drcTemp.Find(objKey);
				iData = 0;
				if (drData != null)
				{
                    iData = Convert.ToInt32(drData[Hr_Salary_Column_ConfigManager.POSITION_FIELD]);
				}
				grid.SetNumberColumn(DataObject.GetFieldInfo(drDM[Hr_Salary_Column_ConfigManager.CODE_FIELD].ToString()), iData);
                if (drDM[Hr_Salary_Column_ConfigManager.CODE_FIELD].ToString() == GARRERIA.HRMBusiness.PR.Pr_Salary_Column_Config.Constant.SALARY )
                {
                    sum = true;
                }
                if (drDM[Hr_Salary_Column_ConfigManager.CODE_FIELD].ToString() == GARRERIA.HRMBusiness.PR.Pr_Salary_Column_Config.Constant.NET_SALARY)
                {
                    sum2 = true;
                }
            }
            // Only when both codes exist are the salary group and description tables loaded and
            // their columns added. If either is missing, those columns are not created, and
            // LoadLayout does not touch them.
            if (sum && sum2)
            {
                DataObject.LoadOtherDm(Hr_Dm_Group_Salary_V3.TABLE_NAME);
                DataObject.LoadOtherDm(Pr_Description_Detail_Data_V1.TABLE_NAME);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Description_Detail_Data_V1.GROUP_SALRY_ID_FIELD), DataObject.DataSet.Tables[Hr_Dm_Group_Salary_V3.TABLE_NAME], Hr_Dm_Group_Salary_V3.GROUP_SALRY_ID_FIELD, Pr_Description_Detail_Data_V1.GROUP_SALRY_ID_FIELD, ComboComType.NameID, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Dm_Group_Salary_V3.GROUP_SALRY_ID_FIELD), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Dm_Group_Salary_V3.NAME_FIELD), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Dm_Group_Salary_V3.POINT_FIELD), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Dm_Group_Salary_V3.DESCRIPTION_FIELD), false, false);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Description_Detail_Data_V1.POINT_FIELD));
            }
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Description_Detail_Data_V1.TYPE_SAL_FIELD), DataObject.DataSet.Tables[Hr_Dm_Sal_Data_Type_V1.TABLE_NAME], Hr_Dm_Sal_Data_Type_V1.SAL_DATA_TYPE_FIELD, Pr_Description_Detail_Data_V1.TYPE_SAL_FIELD, ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.USER_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.TEAM_ID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.UNIT_ID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.LEVER_ID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.LEADER_ID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.PROJECT_ID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.DUTY_ID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.HR_NOTE_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.NOTE_01_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.NOTE_02_FIELD), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.DATE_EXPRIRATION_FIELD), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.DATE_EFFECT_FIELD), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_V1.NOTE_FIELD), false, false);
            // Binds the data after all column definitions have been registered.
            grid.BindData();
		}

        /// <summary>
        /// Adjusts the toolbar and column editability after the base layout.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {
                base.LoadLayout(ftsmain);
                // Without a specific employee, New and Copy are hidden, and NewRecord also refuses
                // to add a row in that case. Save-and-new and Print are hidden in every case.
                if (_employee_id == string.Empty)
                {
                    ToolBar.NewVisible = BarItemVisibility.Never;
                    ToolBar.CopyVisible = BarItemVisibility.Never;
                }
                ToolBar.SaveNewVisible = BarItemVisibility.Never;
                ToolBar.PrintVisible = BarItemVisibility.Never;
                grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
                // Employee name and last edit date are read-only, while the note is editable
                // whatever the stored column settings say.
                grid.ViewGrid.Columns[Pr_Employee_Salary_Base_V1.E_NAME_FIELD].OptionsColumn.AllowEdit = false;
                grid.ViewGrid.Columns[Pr_Employee_Salary_Base_V1.LAST_DATE_EDIT_FIELD].OptionsColumn.AllowEdit = false;
                grid.ViewGrid.Columns[Pr_Employee_Salary_Base_V1.NOTE_FIELD].OptionsColumn.AllowEdit = true;
                // These salary group columns are filled by GridValidatingCell from the chosen
                // group, so users cannot type into them.
                if (sum && sum2)
                {
                    grid.ViewGrid.Columns[Hr_Dm_Group_Salary_V3.GROUP_SALRY_ID_FIELD].OptionsColumn.AllowEdit = false;
                    grid.ViewGrid.Columns[Hr_Dm_Group_Salary_V3.NAME_FIELD].OptionsColumn.AllowEdit = false;
                    grid.ViewGrid.Columns[Hr_Dm_Group_Salary_V3.POINT_FIELD].OptionsColumn.AllowEdit = false;
                    grid.ViewGrid.Columns[Hr_Dm_Group_Salary_V3.DESCRIPTION_FIELD].OptionsColumn.AllowEdit = false;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

		/// <summary>
		/// Applies the stored per-form column settings (order, width, editability, filter, caption,
		/// fixed position, sums and required marking), then the language font and optional
		/// grouping.
		/// </summary>
		protected override void LayoutGrid()
		{
			base.LayoutGrid ();
			grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
			
            // Salary config columns are shown only when their grid column name appears in this
            // user's SALARY list, so the user's payroll rights decide which amounts are visible.
            // _sec_user is set only by the constructor that runs CheckUser; without it the list is empty.
            string StrListIgnore = _sec_user == null ? string.Empty : _sec_user[Hr_Dm_GroupManager_Group_UserManager.SALARY_FIELD].ToString();
			foreach (GridColumn gc in grid.ViewGrid.Columns)
			{
                gc.VisibleIndex = this.GARRERIAMain.GridManager.GetOrder(this.Name, Pr_Employee_Salary_Base_V1.TABLE_NAME, gc.FieldName, gc.AbsoluteIndex);
			}

			// The second pass overrides each column's VisibleIndex with the stored column info and
			// applies the rest of that info.
			foreach (GridColumn gc in grid.ViewGrid.Columns)
			{
                GARRERIAGridColumnInfo ci = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, Pr_Employee_Salary_Base_V1.TABLE_NAME, gc.FieldName);		
				
				gc.VisibleIndex = ci.VisibleIndex;
				gc.Width = ci.Width;
				gc.OptionsColumn.AllowEdit = ci.Enabled;
				gc.OptionsFilter.AllowFilter = ci.Filtered;
                // Salary amount columns take their caption from the config table and keep the raw
                // field name as a tooltip. They are hidden unless the column's Name is in the
                // user's SALARY list.
                if (gc.FieldName.StartsWith(Pr_Salary_Column_Config.Constant.SALARY_COLUMN))
                {
                    gc.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(DataObject.DataSet.Tables[Hr_Salary_Column_ConfigManager.TABLE_NAME], gc.FieldName);
                    gc.ToolTip = gc.FieldName;
                    gc.Visible = false;
                    if (Functions.InList(gc.Name, StrListIgnore))
                    {
                        gc.Visible = true;
                    }
                }
                else
                {
                    gc.Caption = ci.DisplayName;
                }
                gc.Fixed = ci.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
				if (ci.IsSum)
				{
					grid.SetSummary(gc, ci.SumType);
				}
				
				// Only columns that implement IRequire take the required flag, and required
				// columns get the Info background color so they stand out.
				IRequire requireCol = gc as IRequire;
				if (requireCol != null)
				{
                    requireCol.Require = ci.Require;
                    if (requireCol.Require)
                    {
                        gc.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        gc.AppearanceCell.Options.UseBackColor = true;
                    }
				}
			}

			// Japanese and Lao languages switch the grid to a font that can render those scripts.
			if (GARRERIAHelper.CString(this.GARRERIAMain.Language).Equals(Language.JP))  grid.SetFont("MS PGothic");
			if (GARRERIAHelper.CString(this.GARRERIAMain.Language).Equals(Language.LAOS))  grid.SetFont("Phetsarath OT");

			// Without a specific employee, rows are grouped by employee name and every group is
			// expanded, so all of one employee's salary rows sit together.
			if (_employee_id == string.Empty)
			{
				grid.ViewGrid.Columns[Pr_Employee_Salary_Base_V1.E_NAME_FIELD].Group();
                grid.ViewGrid.ExpandAllGroups();
			}
		}


		/// <summary>
		/// Handles lookups from grid text cells, keyed by the upper-cased field name of the column.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid gr,TextEdit textbox, int nrow, GridColumn ncol)
		{
			//
			// lookup macro
			//
			try
			{
				string code = ncol.FieldName.ToUpper();

				switch (code)
				{
					// Opens the salary column config lookup and copies the chosen employee id back
					// into the same field of the row.
					case Hr_Salary_Column_ConfigManager.CODE_FIELD:
						string dept_id = Convert.ToString(grid.GetValue(nrow, "DEPT_ID")).Replace("'", "''");
						DataTable dtEmployee = GARRERIAMain.TableManager[DataObject.DataSet, Hr_Salary_Column_ConfigManager.TABLE_NAME, Hr_Dm_Employee_V1.E_EMPLOYEE_ID_FIELD, "DEPT_ID = '" + dept_id + "'"];

                        ProcessLookupColumn(gr, textbox, Hr_Salary_Column_ConfigManager.TABLE_NAME, DEFAULT_VIEW, nrow, ncol, new string[] { Hr_Dm_Employee_V1.E_EMPLOYEE_ID_FIELD }, new string[] { Hr_Dm_Employee_V1.E_EMPLOYEE_ID_FIELD });
						break;

					// Point lookup: the allowed points come from the row's salary group and its
					// period date. The lookup then writes point, salary, net salary and group into
					// the row before the expiration date is recomputed.
					case Pr_Description_Detail_Data_V1.POINT_FIELD:
						string gr_salary = grid.ViewGrid.GetFocusedRowCellValue(Pr_Description_Detail_Data_V1.GROUP_SALRY_ID_FIELD).ToString();

						DateTime dateEffect = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Base_V1.PERIOD_ID_FIELD));

						string salary_list_point = string.Empty;

						salary_list_point = Dm_Hr_Group_Salary.GetList_Salary_Point(GARRERIAMain, gr_salary, dateEffect);

						if (salary_list_point != string.Empty)
						{
                            // The point list, wrapped in double quotes, is passed where other
                            // lookups pass the view name, so the lookup shows only those points.
                            ProcessLookupColumn(gr, textbox, Pr_Description_Detail_Data_V1.TABLE_NAME, "\"" + salary_list_point + "\"", nrow, ncol,
                                new string[] { Pr_Description_Detail_Data_V1.POINT_FIELD, Pr_Salary_Column_Config.Constant.SALARY, Pr_Salary_Column_Config.Constant.NET_SALARY, Pr_Description_Detail_Data_V1.GROUP_ID_FIELD },
                                new string[] { Pr_Description_Detail_Data_V1.POINT_FIELD, Pr_Description_Detail_Data_V1.SALARY_FIELD, Pr_Description_Detail_Data_V1.NET_SALARY_FIELD, Pr_Description_Detail_Data_V1.GROUP_FIELD });

							m_dataobject.UpdateDate_Expiration(gr.ViewGrid.GetDataRow(nrow));
						}
						else
						{
							// An empty point list means the group has no points for that date, so
							// an error is shown and the row is left unchanged.
							GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_Dm_Salary_Err", "Hr_Employee_Dm_Salary_Err_Mes"));
						}
						break;


				}
			}
			catch (GARRERIAException exc)
			{
                GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
		}

		/// <summary>
		/// Writes the edited value into the focused cell, fills dependent columns, and commits the
		/// edit to both the binding and the data object.
		/// </summary>
		public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
		{
            try
			{
                BaseEdit textBox = gridview.ActiveEditor;
                // Date editors that carry a Tag, on a real data row (handle 0 or more), are
                // written and committed right away. A change to the period then recomputes the
                // row's expiration date from the committed value.
                if (!(gridview.ActiveEditor is LookUpEdit))
                {
                    if (gridview.ActiveEditor is DateEdit && textBox != null)
                        if (textBox.Tag != null)
                            if (gridview.FocusedColumn != null)
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    GridColumn col = gridview.FocusedColumn;
                                    int irow = gridview.FocusedRowHandle;
                                    grid.SetValue(irow, col.FieldName, e.Value);
                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                    DataObject.EndEdit();
                                    if (col.FieldName.ToUpper().Equals(Pr_Employee_Salary_Base_V1.PERIOD_ID_FIELD))
                                    {
                                        m_dataobject.UpdateDate_Expiration(this.grid.ViewGrid.GetDataRow(irow));
                                    }
                                }
                }

                // For every editor, including the date case above, the value is written again to
                // the focused cell.
                GridColumn argCol = gridview.FocusedColumn;

				int iRow = gridview.FocusedRowHandle;
				grid.SetValue(iRow, argCol.FieldName, e.Value);
                // Choosing a salary group looks it up in the loaded group salary table and copies
                // the returned description, name, point and salary text into the four group
                // columns.
                if (argCol.FieldName.ToUpper().Equals(Pr_Description_Detail_Data_V1.GROUP_SALRY_ID_FIELD))
                {
                    string desc = string.Empty;
                    string name = string.Empty;
                    string point = string.Empty;
                    string salary = string.Empty;

                    desc = Dm_Group_Salary.Get_Group_Salary_Name(DataObject.DataSet.Tables[Hr_Dm_Group_Salary_V3.TABLE_NAME], GARRERIAHelper.CString(e.Value), out name, out point, out salary);
                    grid.SetValue(iRow, Hr_Dm_Group_Salary_V3.GROUP_SALRY_ID_FIELD, desc);
                    grid.SetValue(iRow, Hr_Dm_Group_Salary_V3.NAME_FIELD, name);
                    grid.SetValue(iRow, Hr_Dm_Group_Salary_V3.POINT_FIELD, point);
                    grid.SetValue(iRow, Hr_Dm_Group_Salary_V3.DESCRIPTION_FIELD, salary);

                }
                // Commits the binding first and then the data object, so the data object sees
                // every value set above.
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                DataObject.EndEdit();
            }
			catch (GARRERIAException exc)
			{
                GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
		}
		/// <summary>
		/// With an employee, an existing first row is copied so the new row starts from current
		/// values, and an empty table or an unsaved first row gets a blank new record. Without an
		/// employee, only an error is shown.
		/// </summary>
		public override void NewRecord()
		{
			if (this._employee_id != string.Empty)
			{
				if (DataObject.DataTable.Rows.Count > 0 && DataObject.DataTable.Rows[0].RowState != DataRowState.Added)
				{
					base.CopyRecord();
					return;
				}
				base.NewRecord();
				return;
			}
            GARRERIAMessageBox.ShowErrorMessage("Hr_Employee_Dm_Employee_Err_New");
		}
		/// <summary>
		/// After the base save, DialogResult is set to OK, which closes the form when it was opened
		/// with ShowDialog and tells the caller the save ran.
		/// </summary>
		public override void UpdateRecord()
		{
			base.UpdateRecord();
            this.DialogResult = DialogResult.OK;
		}
        /// <summary>
        /// Resolves the dictionary list form type for a lookup table through the shared UI mapping.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the dictionary detail edit form type for a lookup table through the HRM
        /// mapping.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

		/// <summary>
		/// When printing is enabled and a data row is focused, this opens the salary print dialog
		/// for that row's employee id and name.
		/// </summary>
		public override void PrintRecord()
		{
			//
			// Default Print report
			//
			if(ToolBar.PrintEnable)
			{
				if(grid.ViewGrid.FocusedRowHandle>=0)
				{
					string employee_id = (grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle,Pr_Employee_Salary_Base_V1.E_EMPLOYEE_ID_FIELD)).ToString();
					string name = (grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle,Pr_Employee_Salary_Base_V1.E_NAME_FIELD)).ToString();
					DateTime periodid = Convert.ToDateTime(grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle,Pr_Employee_Salary_Base_V1.PERIOD_ID_FIELD));
					DialogResult dlgResult = new FrmPr_Employee_Salary_Base_Print(GARRERIAMain,employee_id,name,string.Empty).ShowDialog();
				}
			}
		}
        /// <summary>
        /// Designer setup: creates the component container and sets the client size and window
        /// title.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 736);
            this.Text = "Edit salary";

        }

        /// <summary>
        /// Disposes the designer components before the base form releases its own resources.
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

	}
}
