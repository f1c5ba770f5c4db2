/*
 * Shows strategic staffing records in an editable grid, filtered by a report period picked in a
 * combo and linked to an organisation tree, on top of the shared data-edit list form. The full
 * constructor sets the period, binds and configures the tree, configures the grid, loads data and
 * then restores the saved layout. LoadData creates the business object on its first call, fills
 * its SQL parameter table once, and after that passes the current period and organisation before
 * each load. Changing the period rewrites those parameters and reloads. The Refresh, Copy and
 * Replace actions reload, copy data into another period, or write one value into a column across
 * all selected rows.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Resources;

namespace GARRERIA.HRMUI.Common
{
	public partial class FrmHrm_Bi_Strategic_Staffing_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		// Methods
		public FrmHrm_Bi_Strategic_Staffing_EditList()
		{
			// Only builds the controls: it sets no name suffix, period, tree or data, so a form
			// built this way has none of these.
			InitializeComponent();
		}

		/// <summary>
		/// The order matters: the period must be set before LoadData builds its parameters, and the
		/// tree must be bound before a node can be focused.
		/// </summary>
		public FrmHrm_Bi_Strategic_Staffing_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain)
        {
            dayStart = System.DateTime.Today;
            dayEnd = System.DateTime.Today;
            orgId = string.Empty;

            InitializeComponent();
            // LoadData copies this.Name into staffing.FormName only while FormName is empty, so
            // the suffixed name has to be in place before the first LoadData that gets past object
            // creation.
            base.Name = base.Name + StringTable.Get(6469) + GARRERIA.HRMBusiness.Common.Hrm_Bi_Strategic_Staffing.STRATEGIC_STAFFING_TYPE;
            // Replaces the Today values set just above with the dates of the chosen report period.
            InitPeriod(dayStart, dayEnd);
			base.RelTreeListIdField = StringTable.Get(3162);
			base.RelGridIdField = StringTable.Get(3162);
			base.ParentRelGridIdField = StringTable.Get(10391);
			ShowTreeList = IntConstants.Get(405668) != 0;
			BindTreeList();
			ConfigTreeList();
			// The first node is focused only when the tree has nodes, so an empty tree does not
			// cause an index error.
			if (treeList.Nodes.Count > IntConstants.Get(405672))
            {
				treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(405676)]);
            }
			// Grid columns are set up before the data loads, and the saved layout is applied last
			// so that it acts on columns that already exist.
			base.ConfigGrid();
			LoadData();
			base.LoadLayout();
		}

		/// <summary>
		/// Gets the period list for the year plan, shows it in the combo, selects one entry and
		/// copies that item's start and end into the form's fields. The stored dates come from the
		/// combo's item list, not from the two arguments.
		/// </summary>
		private void InitPeriod(DateTime fromDate, DateTime toDate)
        {
            ArrayList periods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByYearPlan(base.GARRERIAMain, IntConstants.Get(405092));
            comboPeriod.Set(periods);
            comboPeriod.ComboBox.SelectedIndex = IntConstants.Get(405096);
            var period = (GARRERIA.Base.Systems.ReportPeriod)comboPeriod.ComboBox.Properties.Items[IntConstants.Get(405100)];
            dayStart = period.DayStart;
            dayEnd = period.DayEnd;
		}

		/// <summary>
		/// The first call only creates the business object and returns without querying. Each later
		/// call pushes the current organisation and dates into it and loads.
		/// </summary>
		public override void LoadData()
		{
            if (staffing == null)
            {
                // The new object is stored both as DataObject, which the base form and
                // BindGrid/BindTreeList read, and as the typed staffing reference used by the
                // handlers in this class.
                DataObject = new GARRERIA.HRMBusiness.Common.Hrm_Bi_Strategic_Staffing(GARRERIAMain, IntConstants.Get(405104) != 0);
                staffing = (GARRERIA.HRMBusiness.Common.Hrm_Bi_Strategic_Staffing)DataObject;
                return;
            }
            // An empty FormName marks an object whose parameters have not been built yet, so the
            // Hashtable is created only once. After that, comboPeriod_ComboChange changes the
            // entries in place instead of adding them again, which would throw on duplicate keys.
            if (staffing.FormName == string.Empty)
            {
                staffing.FormName = this.Name;
                staffing.ParaSQL = new Hashtable();
                staffing.ParaSQL.Add(StringTable.Get(183443), StringTable.Get(6511) + dayStart.ToString(StringTable.Get(93627)) + StringTable.Get(6511));
                staffing.ParaSQL.Add(StringTable.Get(183470), StringTable.Get(6511) + dayEnd.ToString(StringTable.Get(93627)) + StringTable.Get(6511));
                staffing.ParaSQL.Add(StringTable.Get(183493), StringTable.Get(6511) + dayEnd.ToString(StringTable.Get(183510)) + StringTable.Get(6511));
                staffing.ParaSQL.Add(StringTable.Get(183519), StringTable.Get(6511) + dayEnd.ToString(StringTable.Get(183538)) + StringTable.Get(6511));
                staffing.ParaSQL.Add(StringTable.Get(1092491), dayEnd.ToString(StringTable.Get(183510)) ?? "");
			}
            // These three values are assigned on every call, so Refresh and a period change both
            // query with the latest filter.
            staffing.Pr_Org_Id = orgId;
            staffing.DayStart = dayStart;
            staffing.DayEnd = dayEnd;
            staffing.LoadData();
			// The number of decimal places comes from a localized text. It is parsed only when the
			// text is longer than the threshold, and any failure, such as non-numeric text or a
			// value outside the range of a short, is swallowed, so decimalPlaces keeps its earlier
			// value (0 at the start).
			try
			{
				var decimalText = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1092516), StringTable.Get(33837)).ToString();
				if (decimalText.Length > IntConstants.Get(405108))
                {
					decimalPlaces = System.Convert.ToInt16(decimalText);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the grid from DataObject's dataset and table, sets each field's editor type in
		/// turn, and binds only after all columns are defined. The two lookup columns here are the
		/// fields GridTextBoxLookup handles.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(405112) != 0, IntConstants.Get(405116) != 0);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)));
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(405120) != 0, IntConstants.Get(405124) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(405128) != 0, IntConstants.Get(405132) != 0);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)));
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(405136) != 0, IntConstants.Get(405140) != 0);
			grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(93145)), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(93164)), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1092571)), IntConstants.Get(405144) != 0, IntConstants.Get(405148) != 0);
			// Every numeric column shares the single decimalPlaces value, so the grid shows the
			// precision read by the last LoadData that ran before binding.
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092618)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092647)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092676)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092705)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092734)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092763)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092792)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092821)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092850)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092879)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092908)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092937)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092966)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1092995)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093024)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093059)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093094)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093129)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093164)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093199)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093234)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093269)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093304)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093339)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093374)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1093409)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203337)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203348)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203359)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203370)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203381)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203392)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203403)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203414)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203425)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203436)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203447)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203458)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203469)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203480)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203491)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203502)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203513)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203524)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293918)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293929)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293940)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293951)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293962)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293973)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293984)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293995)), (int) decimalPlaces);
			grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294006)), (int) decimalPlaces);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300740)), IntConstants.Get(405152) != 0, IntConstants.Get(405156) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300759)), IntConstants.Get(405160) != 0, IntConstants.Get(405164) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300778)), IntConstants.Get(405168) != 0, IntConstants.Get(405172) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300797)), IntConstants.Get(405176) != 0, IntConstants.Get(405180) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300816)), IntConstants.Get(405184) != 0, IntConstants.Get(405188) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300835)), IntConstants.Get(405192) != 0, IntConstants.Get(405196) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300854)), IntConstants.Get(405200) != 0, IntConstants.Get(405204) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300873)), IntConstants.Get(405208) != 0, IntConstants.Get(405212) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300892)), IntConstants.Get(405216) != 0, IntConstants.Get(405220) != 0);
			grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4662)), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(405224) != 0, IntConstants.Get(405228) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4606)), IntConstants.Get(405232) != 0, IntConstants.Get(405236) != 0);
			// The check column is the last field defined, and BindData then attaches the data to
			// the full column set.
			grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(11042)));
			grid.BindData();
		}

		/// <summary>
		/// Builds the tree from a named table of the same dataset, using the key field as node id
		/// and the parent field as parent link, which are the same keys set as relation fields in
		/// the constructor.
		/// </summary>
		public override void BindTreeList()
		{
			treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3162), StringTable.Get(10391));
			treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(405240) != 0);
			treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(405244) != 0);
			treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(405248) != 0);
			treeList.BindData();
		}

		/// <summary>
		/// Does not call the base implementation. It only widens the row indicator to fit the
		/// grid's current row count after the focused node changes.
		/// </summary>
		public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
		}

		/// <summary>
		/// The saved layout is applied first, and edit permissions are set after it, so the layout
		/// cannot change which columns are editable. ContextMenuItemRelace_Click reads these
		/// AllowEdit flags to decide whether Replace may run.
		/// </summary>
		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			grid.ViewGrid.Columns[StringTable.Get(3199)].OptionsColumn.AllowEdit = IntConstants.Get(405252) != 0;
			grid.ViewGrid.Columns[StringTable.Get(10391)].OptionsColumn.AllowEdit = IntConstants.Get(405256) != 0;
			grid.ViewGrid.Columns[StringTable.Get(3509)].OptionsColumn.AllowEdit = IntConstants.Get(405260) != 0;
			grid.ViewGrid.Columns[StringTable.Get(93145)].OptionsColumn.AllowEdit = IntConstants.Get(405264) != 0;
			grid.ViewGrid.Columns[StringTable.Get(93164)].OptionsColumn.AllowEdit = IntConstants.Get(405268) != 0;
			grid.ViewGrid.Columns[StringTable.Get(1092571)].OptionsColumn.AllowEdit = IntConstants.Get(405272) != 0;
			grid.ViewGrid.Columns[StringTable.Get(4639)].OptionsColumn.AllowEdit = IntConstants.Get(405276) != 0;
			grid.ViewGrid.Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = IntConstants.Get(405280) != 0;
			grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.Get(405284) != 0;
			grid.ViewGrid.Columns[StringTable.Get(4606)].OptionsColumn.AllowEdit = IntConstants.Get(405288) != 0;
			grid.ViewGrid.Columns[StringTable.Get(11042)].OptionsColumn.AllowEdit = IntConstants.Get(405292) != 0;
		}

		/// <summary>
		/// Adds nothing to the base grid layout.
		/// </summary>
		protected override void LayoutGrid()
		{
			base.LayoutGrid();
		}

		/// <summary>
		/// Finds the dictionary list form type for a table name through the shared type lookup.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Matches the edited column's field name, converted to upper case, against the two lookup
		/// fields. The first opens a tree lookup over the tree's table and copies two fields into
		/// the row. The second opens a plain lookup and copies one field. Other columns are
		/// ignored, and errors go to the exception manager.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{
				DataRow row = gr.ViewGrid.GetDataRow(nrow);
				string fieldName = ncol.FieldName.ToUpper();
				
                if (fieldName == StringTable.Get(3162))
                {
                    string[] sourceFields = new string[IntConstants.Get(405296)];
                    sourceFields[IntConstants.Get(405300)] = StringTable.Get(3199);
                    sourceFields[IntConstants.Get(405304)] = StringTable.Get(3162);
                    string[] targetFields = new string[IntConstants.Get(405308)];
                    targetFields[IntConstants.Get(405312)] = StringTable.Get(3199);
                    targetFields[IntConstants.Get(405316)] = StringTable.Get(3162);
                    ProcessLookupColumnTree(gr, textbox, StringTable.Get(3119), StringTable.Get(55744), nrow, ncol, sourceFields, targetFields);
				}
                else
                {
                    if (fieldName == StringTable.Get(3463))
                    {
                        string[] sourceFields = new string[IntConstants.Get(405320)];
                        sourceFields[IntConstants.Get(405324)] = StringTable.Get(3509);
                        string[] targetFields = new string[IntConstants.Get(405328)];
                        targetFields[IntConstants.Get(405332)] = StringTable.Get(3509);
                        ProcessLookupColumn(gr, textbox, StringTable.Get(3486), StringTable.Get(8117), nrow, ncol, sourceFields, targetFields);
                    }
                }
			}
			catch (Exception exception)
			{
				GARRERIAMain.ExceptionManager.ProcessException(exception);
			}
		}

		/// <summary>
		/// Writes one value into the current column of every selected data row. The edit permission
		/// check runs and EndEdit commits any pending cell edit before the dialog, so the value
		/// typed in the open editor is not lost or later written over the replaced value.
		/// </summary>
		private void ContextMenuItemRelace_Click(object sender, EventArgs e)
		{
			try
			{
				int rowHandle = grid.ViewGrid.FocusedRowHandle;
				int[] selectedRows = grid.ViewGrid.GetSelectedRows();
				string columnName = grid.CurrentColumnName;
                bool allowEdit = grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit;
                CheckSecurityBussiess(GARRERIA.Base.Classes.DataAction.EditAction);
                EndEdit();
				// A column made read-only in LoadLayout leads to the error message below rather
				// than the dialog.
				if (allowEdit)
				{
					if (rowHandle >= IntConstants.Get(405336))
					{
						DevExpress.XtraGrid.Columns.GridColumn column = grid.ViewGrid.Columns[columnName];
                        var frmAdd_Value_Column_Permission = new GARRERIA.Base.Forms.FrmAdd_Value_Column_Permission(GARRERIAMain, column);
                        var dialogResult = frmAdd_Value_Column_Permission.ShowDialog();
                        // Rows are changed only when the dialog closes with the accepted result.
                        // Cancelling leaves the grid untouched.
                        if ((int)frmAdd_Value_Column_Permission.DialogResult == IntConstants.Get(405340))
                        {
                            try
                            {
                                // The DataRows are collected before any value changes, because
                                // writing a value can re-sort or re-filter the view and move row
                                // handles. Selected handles below the threshold are skipped since
                                // they have no DataRow.
                                ArrayList arrayList = new ArrayList();
                                int selectedIndex = IntConstants.Get(405344);
                                while (selectedIndex < grid.ViewGrid.SelectedRowsCount)
                                {
                                    if (selectedRows[selectedIndex] >= IntConstants.Get(405348))
                                    {
                                        arrayList.Add(grid.ViewGrid.GetDataRow(selectedRows[selectedIndex]));
                                    }
                                    selectedIndex += IntConstants.Get(405352);
                                }
                                // BeginUpdate stops the grid repainting for each row, and the
                                // finally block ensures EndUpdate runs even if a write throws.
                                grid.ViewGrid.BeginUpdate();
                                int rowIndex = IntConstants.Get(405356);
                                while (rowIndex < arrayList.Count)
                                {
                                    DataRow selectedRow = arrayList[rowIndex] as DataRow;
                                    // Each row gets the same value from the dialog, and EndEdit
                                    // commits that row's change before the next one.
                                    selectedRow[columnName] = frmAdd_Value_Column_Permission.value;
                                    selectedRow.EndEdit();
                                    rowIndex += IntConstants.Get(405360);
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
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(30739), StringTable.Get(30788)));
                }
			}
			catch (Exception exception)
			{
				throw exception;
			}
		}

		public override void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
            base.SaveLayout(ftsmain);
        }

		/// <summary>
		/// Reads the new period from the selected combo item and updates both dates. Only
		/// GARRERIAException is handled here; other exception types are not caught.
		/// </summary>
		private void comboPeriod_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
		{
			try
			{
                var period = (GARRERIA.Base.Systems.ReportPeriod)comboPeriod.ComboBox.SelectedItem;
				dayStart = period.DayStart;
				dayEnd = period.DayEnd;
				// ParaSQL is still null when LoadData has only created the object. In that case
				// only the dates change, and the next LoadData builds the parameters from them.
				if (staffing.ParaSQL != null)
				{
					// These five entries must stay identical in keys and formatting to those built
					// in LoadData, or the first load and a period change would send different
					// parameters.
					staffing.ParaSQL[StringTable.Get(183443)] = StringTable.Get(6511) + dayStart.ToString(StringTable.Get(93627)) + StringTable.Get(6511);
					staffing.ParaSQL[StringTable.Get(183470)] = StringTable.Get(6511) + dayEnd.ToString(StringTable.Get(93627)) + StringTable.Get(6511);
					staffing.ParaSQL[StringTable.Get(183493)] = StringTable.Get(6511) + dayEnd.ToString(StringTable.Get(183510)) + StringTable.Get(6511);
					staffing.ParaSQL[StringTable.Get(183519)] = StringTable.Get(6511) + dayEnd.ToString(StringTable.Get(183538)) + StringTable.Get(6511);
					staffing.ParaSQL[StringTable.Get(1092491)] = dayEnd.ToString(StringTable.Get(183510)) ?? "";
					// LoadData reuses the existing parameter table because FormName is already
					// set, and passes the new dates as well.
					LoadData();
				}
			}
			catch (GARRERIA.Base.Systems.GARRERIAException exception)
			{
				GARRERIAMain.ExceptionManager.ProcessException(exception);
			}
		}

		/// <summary>
		/// Reloads with the current period and organisation. Any error is shown as a message rather
		/// than thrown.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			try
			{
				LoadData();
			}
			catch (Exception exception)
			{
				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exception.Message);
			}
		}

		/// <summary>
		/// Suggests a target period shifted by a fixed number of years from the current one. Data
		/// is copied only if the dialog is accepted and both the start and the end differ from the
		/// current period.
		/// </summary>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			try
			{
				GARRERIA.Base.Forms.FrmGetPeriodYear frmGetPeriodYear = new GARRERIA.Base.Forms.FrmGetPeriodYear(GARRERIAMain, dayStart.AddYears(IntConstants.Get(405364)), dayEnd.AddYears(IntConstants.Get(405368)));
				if ((int)frmGetPeriodYear.ShowDialog() == IntConstants.Get(405372))
				{
					// Because of the && both bounds must differ: a period with the same start but
					// a different end, for example, goes to the error branch and nothing is
					// copied.
					if (frmGetPeriodYear.Period.DayStart != dayStart && frmGetPeriodYear.Period.DayEnd != dayEnd)
					{
						staffing.CopyData(frmGetPeriodYear.Period.DayStart, frmGetPeriodYear.Period.DayEnd);
						// UpdateRecord runs right after the copy, so the copied rows are handled
						// through the base form's save path.
						UpdateRecord();
					}
					else
                    {
						GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(306481)));
					}
				}
			}
			catch (Exception exception)
			{
				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exception.Message);
			}
		}

		// Fields
		private GARRERIA.HRMBusiness.Common.Hrm_Bi_Strategic_Staffing staffing;
		/// <summary>
		/// Stays 0 until LoadData parses a longer localized text, and BindGrid casts it to int for
		/// every numeric column.
		/// </summary>
		private short decimalPlaces;
		/// <summary>
		/// Field initializers give Today for both dates. The full constructor sets them again and
		/// then InitPeriod replaces them with the selected period.
		/// </summary>
		private System.DateTime dayStart = System.DateTime.Today;
		private System.DateTime dayEnd = System.DateTime.Today;
		/// <summary>
		/// Nothing in this class assigns any other value, so every load in this class passes an
		/// empty organisation id.
		/// </summary>
		private string orgId = string.Empty;
	}
}
