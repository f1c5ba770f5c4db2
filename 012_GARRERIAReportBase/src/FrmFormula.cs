/*
 * Lets a user edit report formulas as master and detail rows. The upper grid (gridParent) shows
 * Sys_Report_Formula rows. The lower grid shows Sys_Report_Formula_Detail rows, filtered to the
 * formula focused above. The constructor creates the Report_FormulaManager first, because every
 * binding, lookup and edit afterwards goes through its shared DataSet. Mode decides which toolbar
 * buttons and grids are active: UpdateInfo applies it, and the record commands set Mode and then
 * call UpdateInfo. Column layout for the upper grid is read and saved per form Name under the
 * "Catalogue" key, and only admins can save it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.ReportBase
{
	public partial class FrmFormula : FrmBase2
	{
        #region #1. Variable
		#region #1.2 Anouncement form
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Upper, master grid bound to the Sys_Report_Formula table; focusing one of its rows
        /// filters the detail rows below it.
        /// </summary>
        protected GARRERIADataGrid gridParent;
        private GARRERIATextCom txtTranNo;
        private GARRERIAButton btnCopy;
        private GARRERIAButton btnNew;
		#endregion

		#region #2 Class
        /// <summary>
        /// Report id handed to the manager's constructor together with TranId.
        /// </summary>
        private string reportid;
        /// <summary>
        /// The same object as ObjectManager, kept typed as Report_FormulaManager so its formula
        /// tables and methods can be reached without casting each time.
        /// </summary>
        private Report_FormulaManager subManager;
		#endregion
		#endregion

		#region #2.Function
		#region #2.1 Automatic Function by FormDesiner
		/// <summary>
		/// Builds only the controls. No manager is created and no grid is bound, so data methods
		/// such as BindHeaderGrid would find ObjectManager unset on an instance made this way.
		/// </summary>
		public FrmFormula()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Runs the full setup in a fixed order. The manager must exist before any grid binds to
        /// its DataSet, and the grids must be bound before the layout, context menu and focus
        /// handler are applied to their columns.
        /// </summary>
        public FrmFormula(GARRERIAMain ftsmain, string tranid, string reportid)
            : base(ftsmain, true)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            TranId = tranid;
            this.reportid = reportid;
            // Appends the report formula menu id and TranId to the designer name, so each
            // transaction gets its own form name. Layout storage is keyed by Name, which is why
            // this runs before LoadLayout.
            Name = Name + ((int)GARRERIAConstants.eMenuID.Report_Formula).ToString() + TranId;
            LoadData();
            BindHeaderGrid();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();
		    MdiParent = GARRERIAMain.MainForm;
            // Attaches the focus-change handler only after both grids are bound, so the first
            // detail filter has columns to act on.
            ConfigParentGrid();
            // Sets the control that NewRecord and CopyRecord focus after they switch to NEW mode.
            FocusControl = txtTranNo.Textbox;
        }

		#endregion

        #endregion
        #region #3.Method

        #region #3.1  LoadData
        public override void LoadData()
        {
            // The manager loads the formula and detail tables for this TranId and report id into
            // one DataSet, which every grid here binds to.
            ObjectManager = new Report_FormulaManager(GARRERIAMain, TranId, reportid);
            subManager = (Report_FormulaManager)ObjectManager;
        }

        #endregion

        #region #3.2 Bind Grid
        public void BindHeaderGrid()
        {
            // Builds the upper grid on the Sys_Report_Formula table. The Set*Column calls that
            // follow configure each field's editor and visibility before BindData attaches the
            // rows.
            gridParent.CreateGrid(ObjectManager.DataSet, subManager.Sys_Report_Formula.DataTable, subManager.Sys_Report_Formula.TableName);
            gridParent.SetNumberColumn(subManager.Sys_Report_Formula.GetFieldInfo("No"), Convert.ToInt32(GARRERIAConstants.GridWidth.C_NO));
            gridParent.SetTextColumn(subManager.Sys_Report_Formula.GetFieldInfo("Name1"), Convert.ToBoolean(GARRERIAConstants.GridVisible.TRUE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            gridParent.SetTextColumn(subManager.Sys_Report_Formula.GetFieldInfo("Description1"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            gridParent.SetNumberColumn(subManager.Sys_Report_Formula.GetFieldInfo("Factor"), Convert.ToInt32(GARRERIAConstants.GridWidth.C_CONSTAMOUNT));
            gridParent.SetTextColumn(subManager.Sys_Report_Formula.GetFieldInfo("Name2"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            gridParent.SetTextColumn(subManager.Sys_Report_Formula.GetFieldInfo("Description2"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            gridParent.SetTextColumn(subManager.Sys_Report_Formula.GetFieldInfo("Description"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            gridParent.SetTextColumn(subManager.Sys_Report_Formula.GetFieldInfo("Coment"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            gridParent.SetCheckColumn(subManager.Sys_Report_Formula.GetFieldInfo("IsLastRow"));
            gridParent.SetCheckColumn(subManager.Sys_Report_Formula.GetFieldInfo("IsLastColumn"));
            gridParent.SetCheckColumn(subManager.Sys_Report_Formula.GetFieldInfo("IsPrintZero"));
            gridParent.SetTextColumn(subManager.Sys_Report_Formula.GetFieldInfo("Notes"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            gridParent.SetTextColumn(subManager.Sys_Report_Formula.GetFieldInfo("Memo"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            gridParent.SetCheckColumn(subManager.Sys_Report_Formula.GetFieldInfo("IsUpperCase"));
            gridParent.SetCheckColumn(subManager.Sys_Report_Formula.GetFieldInfo("IsHide"));

            // Binds only after all the columns are defined, so each column keeps the editor set
            // above.
            gridParent.BindData();
        }
        public override void BindGrid()
        {
            // Each SystemVars entry must be present and hold a boxed int. Otherwise the unboxing
            // cast throws before the grid is built.
            int bienho = (int)GARRERIAMain.SystemVars["BienHo"];
            int bientenho = (int)GARRERIAMain.SystemVars["BienTenHo"];
            int bientenhondb = (int)GARRERIAMain.SystemVars["BienTenHoNDB"];
            int bienheomau = (int)GARRERIAMain.SystemVars["BienHoMau"];
            int bienbooks = (int)GARRERIAMain.SystemVars["BIenBooks"];

            // Fixed choices for the RememberType combo column set below. The stored value is one
            // of these four strings.
            ArrayList a = new ArrayList();
            a.Add("Unremembered");
            a.Add("Remembered");
            a.Add("MoreRemembered");
            a.Add("Display");
            // Builds the detail grid on Sys_Report_Formula_Detail, a table in the same DataSet as
            // the master table.
            Grid.CreateGrid(ObjectManager.DataSet, subManager.Sys_Report_Formula_Detail.DataTable, subManager.Sys_Report_Formula_Detail.TableName);
            Grid.SetNumberColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("No"), Convert.ToInt32(GARRERIAConstants.GridWidth.C_NO));
            Grid.SetNumberColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("FormulaId"), Convert.ToInt32(GARRERIAConstants.GridWidth.C_NO));
            Grid.SetTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("Factor"), Convert.ToBoolean(GARRERIAConstants.GridVisible.TRUE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            Grid.SetTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("Description1"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            Grid.SetTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("Name2"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            Grid.SetTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("Description2"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            Grid.SetTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("Name3"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            Grid.SetTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("Description3"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            Grid.SetMultiLookupTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("script"));
            Grid.SetMultiLookupTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("ScriptDetails"));
            // Fills the RememberMode combo from the Sys_Report_Formula_Columns table in the
            // manager's DataSet, using its Columns and RememberMode fields. That table must
            // already be loaded there.
            Grid.SetComboMultiColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("RememberMode"), subManager.DataSet.Tables["Sys_Report_Formula_Columns"], "Columns", "RememberMode",
                ComboComType.NameOnly, Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            Grid.SetComboColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("RememberType"), a);
            Grid.SetNumberColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("RememberTarget"), Convert.ToInt32(GARRERIAConstants.GridWidth.C_ACMASTERID));
            Grid.SetNumberColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("RememberSource"), Convert.ToInt32(GARRERIAConstants.GridWidth.C_AMOUNT));
            Grid.SetCheckColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("IsTransffer"));
            Grid.SetCheckColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("IsReset"));
            Grid.SetTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("Coment"), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE), Convert.ToBoolean(GARRERIAConstants.GridVisible.FALSE));
            // Like script and ScriptDetails, these columns open a multi-value lookup.
            // Grid_TextBoxMultiLookup chooses the list to show from the field name.
            Grid.SetMultiLookupTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("RememberTargetDetail"));
            Grid.SetMultiLookupTextColumn(subManager.Sys_Report_Formula_Detail.GetFieldInfo("RememberSourceDetail"));

            Grid.BindData();
            // Subscribed after binding. Each call of BindGrid adds one more subscription, so the
            // handler runs once for every call made.
            Grid.TextBoxMultiLookup += new TextBoxMultiLookupEventHandler(Grid_TextBoxMultiLookup);
        }
        private void Grid_TextBoxMultiLookup(object sender, TextBoxMultiLookupEventArgs e)
        {
            try
            {
                // Upper-casing the field name makes the match case-insensitive. For example,
                // "ScriptDetails" becomes "SCRIPTDETAILS" and opens the SM_TABLE list. Any field
                // not listed falls through and no list is shown.
                switch (e.col.FieldName.ToUpper())
                {
                    case "CODE":
                    case "FORMULAID":
                        GetItems.GetList(GARRERIAMain, "SYS_REPORT_FORMULA", e.control);
                        break;
                    case "COLUMNSID":
                        GetItems.GetList(GARRERIAMain, "SYS_REPORT_FORMULA_COLUMNS", e.control);
                        break;
                    case "ACCOUNTID":
                        GetItems.GetList(GARRERIAMain, "account", e.control);
                        break;
                    case "SCRIPT":
                        GetItems.GetList(GARRERIAMain, "Report_Macro", e.control);
                        break;
                    case "SCRIPTDETAILS":
                        GetItems.GetList(GARRERIAMain, "SM_TABLE", e.control);
                        break;
                    case "RETURNID":
                        GetItems.GetList(GARRERIAMain, "Report_Return", e.control);
                        break;
                    case "CURRENCYID":
                        GetItems.GetList(GARRERIAMain, "Currency", e.control);
                        break;
                    case "ORDERAC":
                        GetItems.GetList(GARRERIAMain, "AC_ORDER", e.control);
                        break;
                    case "PKUID":
                        GetItems.GetList(GARRERIAMain, "PKU", e.control);
                        break;
                    case "ITEMID":
                        GetItems.GetList(GARRERIAMain, "ITEM", e.control);
                        break;
                    case "HRID":
                        GetItems.GetList(GARRERIAMain, "HR", e.control);
                        break;
                    case "HRFUNCTIONID":
                        GetItems.GetList(GARRERIAMain, "HR_Function", e.control);
                        break;
                    case "HRSTATEMACHINEID":
                        GetItems.GetList(GARRERIAMain, "HR_STATEMACHINE", e.control);
                        break;
                    case "HRTRANSACTIONID":
                        GetItems.GetList(GARRERIAMain, "HR_TRANSACTION", e.control);
                        break;
                    case "UNITID":
                        GetItems.GetList(GARRERIAMain, "Unit", e.control);
                        break;
                    case "NAME1":
                        GetItems.GetList(GARRERIAMain, "SM_BASE", e.control);
                        break;
                    case "ENTITYTYPEID":
                        GetItems.GetList(GARRERIAMain, "entitydocument_Detail", e.control);
                        break;
                    case "CUSTOMERID":
                        GetItems.GetList(GARRERIAMain, "Customer", e.control);
                        break;
                    case "AREAID":
                        GetItems.GetList(GARRERIAMain, "area", e.control);
                        break;
                    case "STOCKID":
                        GetItems.GetList(GARRERIAMain, "stock", e.control);
                        break;
                    case "REMEMBERTARGETDETAIL":
                        GetItems.GetList(GARRERIAMain, "ac_amountcatca", e.control);
                        break;
                    case "ACCOUNTOBJECTID":
                        GetItems.GetList(GARRERIAMain, "accountobject", e.control);
                        break;
                    case "TRANID":
                        GetItems.GetList(GARRERIAMain, "UserRole", e.control);
                        break;
                    case "TABLECATEGORY":
                        GetItems.GetList(GARRERIAMain, "SM_TABLECATEGORY", e.control);
                        break;
                    case "REMEMBERSOURCEDETAIL":
                        GetItems.GetList(GARRERIAMain, "justify", e.control);
                        break;
                }
            }
            catch (GARRERIAException fe)
            {
                // Lookup failures are passed to the exception manager rather than thrown, so a
                // failed list does not close the editor or the form.
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

		/// <summary>
		/// Writes the typed value straight into the row and commits it while the cell is still
		/// being validated. This applies only to plain text editors that are marked for it.
		/// </summary>
		public override void  GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
                var editor = gridview.ActiveEditor;
                // In DevExpress, LookUpEdit and ButtonEdit both derive from TextEdit, so they are
                // excluded explicitly. Only editors whose Tag is the boolean true pass. A Tag of
                // any other type makes the cast throw, which the catch below reports.
                if (gridview.ActiveEditor is LookUpEdit == false && gridview.ActiveEditor is ButtonEdit == false && gridview.ActiveEditor is TextEdit && editor != null && editor.Tag != null && (bool)editor.Tag)
				{
                    // Negative row handles belong to the new-item row and group rows, which have
                    // no data row to write to.
                    if (gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                    {
                        var col = gridview.FocusedColumn;
                        var nrow = gridview.FocusedRowHandle;
                        ((GARRERIADataGrid)gridview.GridControl).SetValue(nrow, col.FieldName, e.Value);
                        // Ends the pending edit on the binding of the first managed table, then
                        // has the manager end its own edit. Together these push the value into the
                        // DataSet.
                        BindingContext[ObjectManager.DataSet, ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                        subManager.EndEdit();
                    }
				}
			}
			catch(GARRERIAException fe)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch(Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Handles lookups typed into a grid text box. Only the CODE column is handled, and it is
		/// resolved through the SP_REPORT_FORMULA_DETAIL_GET procedure using the ID field.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
		{	
			try
			{
				switch(ncol.FieldName.ToUpper())
				{
					case "CODE":
						// The result of ProcessLookupColumn is ignored. The empty block means
						// nothing more happens whether or not the lookup matched.
						if (ProcessLookupColumn(gr, textbox,"SP_REPORT_FORMULA_DETAIL_GET","ID",nrow,ncol,null,FormMdiMain))
						{
						}
						break;
				}
			}
			catch(GARRERIAException fe)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch(Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#region LoadGridLayout, SaveGridLayout
		/// <summary>
		/// Restores the upper grid's column layout after the base layout has been applied to the
		/// other grids.
		/// </summary>
		protected override void LayoutGrid()
		{	
			base.LayoutGrid();
			// First pass: each column takes its stored visible index, or its AbsoluteIndex when
			// none is stored. For example, a column at absolute index 3 with no saved value is
			// shown in position 3.
			foreach(GridColumn col in gridParent.ViewGrid.Columns)
			{
				col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name,"Catalogue",col.FieldName,col.AbsoluteIndex);
			}
			// Second pass: applies the full stored column info, which replaces the index set above
			// along with width, editability, filtering, caption, pinning and summary.
			foreach(GridColumn col in gridParent.ViewGrid.Columns)
			{
				GARRERIAGridColumnInfo column = GARRERIAMain.GridManager.LoadColumnInfo(Name, "Catalogue", col.FieldName);
				col.VisibleIndex=column.VisibleIndex;
				col.Width = column.Width;
				col.OptionsColumn.AllowEdit= column.Enabled;
				col.OptionsFilter.AllowFilter= column.Filtered;
				col.Caption = column.DisplayName;
				col.Fixed = column.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
				if (column.IsSum)
				{
					gridParent.SetSummary(col, column.SumType);
				}
			}
		}

		/// <summary>
		/// Saves the upper grid's column layout, but only for admin users. Other users' changes to
		/// column order or width are not kept.
		/// </summary>
		protected override void SaveGridLayout()
		{	
			if (Functions.IsAdmin(GARRERIAMain))
			{
				base.SaveGridLayout();
				foreach(GridColumn col in gridParent.ViewGrid.Columns)
				{
					// Columns that do not implement IRequire are saved with requiretype -1 and
					// require false. Otherwise both come from the column's Require flag (1 or 0,
					// true or false).
					IRequire nc = col as IRequire;
					bool require = false;
					int requiretype = -1;
					if(nc!=null)
					{
						requiretype =nc.Require?1:0;
						require = nc.Require?true:false; 
					}
					string sumtype=string.Empty;
					string alignsum=string.Empty;
					// A column counts as summed when its summary type is anything but None. Only
					// then is a summary type text looked up; otherwise it stays empty.
					bool issum = (col.SummaryItem.SummaryType!=DevExpress.Data.SummaryItemType.None);
					bool fix = col.Fixed==DevExpress.XtraGrid.Columns.FixedStyle.Left;
					if (issum)
					{
						sumtype = GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);
					}	
					GARRERIAGridColumnInfo column = GARRERIAMain.GridManager.LoadColumnInfo(Name,"Catalogue",col.FieldName);
					// Writes a column only when some stored setting differs from the current one.
					// Unchanged columns are not saved again. alignsum is passed as empty every
					// time.
					if (column.VisibleIndex!=col.VisibleIndex||
						column.Enabled!=col.OptionsColumn.AllowEdit||
						column.Visible!=col.Visible||
						column.Width!=col.Width||
						column.Filtered!=col.OptionsFilter.AllowFilter||
						column.Require!=require||
						column.FixColumn!=fix||
						column.IsSum!=issum||
						column.SumType!=sumtype)
					{
						GARRERIAMain.GridManager.SaveColumnSettings(Name,"Catalogue",col.FieldName,col.OptionsColumn.AllowEdit,col.Visible,col.Width,
							col.VisibleIndex,requiretype,col.OptionsFilter.AllowFilter,fix,issum,sumtype,alignsum);
					}
				}
			}
		}
		#endregion
		#region Config Grid
		/// <summary>
		/// Sets the upper grid to select whole rows, allow multiple selection, and hide the group
		/// panel and footer, and turns off column sorting. It then makes every focus change
		/// refilter the detail rows.
		/// </summary>
		private void ConfigParentGrid()
		{
			gridParent.ViewGrid.FocusRectStyle =DrawFocusRectStyle.RowFocus;
			gridParent.ViewGrid.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			gridParent.ViewGrid.OptionsSelection.MultiSelect=true;
			gridParent.ViewGrid.OptionsView.ShowGroupPanel=false;
			gridParent.ViewGrid.OptionsView.ShowFooter=false;
			gridParent.AllowSortColumns = false;
			((GridView)gridParent.ViewGrid).FocusedRowChanged+=new FocusedRowChangedEventHandler(parentGrid_FocusedRowChanged);

		}
        private void parentGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ShowFormulaDetail();
        }

        /// <summary>
        /// Adds a detail row under the focused formula. The returned row is not used here.
        /// </summary>
        void newRecord_itemClick(object sender, EventArgs e)
        {
            DataRow row = NewDetail();
        }
        /// <summary>
        /// Re-applies the detail filter after the base deletion, so the lower grid still shows only
        /// the focused formula's rows.
        /// </summary>
        public override void DeleteDetail()
        {
            base.DeleteDetail();
            ShowFormulaDetail();
        }
        /// <summary>
        /// Filters the lower grid to the detail rows of the focused formula. When no row is
        /// focused, GetDataRow returns null and the existing filter is left in place.
        /// </summary>
        private void ShowFormulaDetail()
        {
            DataRow fr = gridParent.ViewGrid.GetDataRow(gridParent.ViewGrid.FocusedRowHandle);
            if (fr != null)
            {
                // Reads the formula's key from the focused master row, using the key field list of
                // the manager's second object.
                decimal formulaid = Functions.GetDecimal(fr[ObjectManager.ObjectList[1].KeyFieldList()]);
                grid.ViewGrid.Columns["FormulaId"].ClearFilter();
                // Clears the old filter and then sets a new one. For example, a key of 12 gives
                // the filter "[FormulaId] = 12". Convert.ToInt64 rounds any fractional part, so a
                // key of 12.5 gives 12.
                grid.ViewGrid.Columns["FormulaId"].FilterInfo = new ColumnFilterInfo("[FormulaId] = " + Convert.ToInt64(formulaid).ToString(), "", formulaid, ColumnFilterType.Column);
            }
        }
		#endregion

		#region UpdateInfor
		/// <summary>
		/// Sets which panels, grids, toolbar buttons and context menu items are usable for the
		/// current Mode, then refreshes the bottom area and the detail filter.
		/// </summary>
		public override void UpdateInfo()
		{
			// With no master rows there is nothing to show or edit, so the form is put in NEW mode
			// whatever Mode held before.
			if (ObjectManager.ObjectList[0].DataTable.Rows.Count == 0)
			{
				Mode=DataMode.NEW;
			}
			switch (Mode)
			{	
                case DataMode.DELETE:
                    groupHeader.Enabled = false;
                    groupBottom.Enabled = false;
                    grid.ViewGrid.OptionsBehavior.Editable = false;
                    toolbar.NewEnable = true;
                    toolbar.OpenEnable = true;
                    toolbar.EditEnable = true;
                    toolbar.CopyEnable = true;
                    toolbar.DeleteEnable = true;
                    toolbar.RefreshEnable = true;
                    toolbar.UndoEnable = true;
                    toolbar.SaveEnable = true;
                    toolbar.PrintEnable = true;
                    // Steps by two, so only the context menu links at even positions (0, 2, 4 and
                    // so on) are switched. Here they are enabled.
                    for (int i = 0; i < GridContextMenu.LinksPersistInfo.Count; i += 2)
                    {
                        GridContextMenu.LinksPersistInfo[i].Item.Enabled = true;
                    }
                    break;
                // Unlike the other cases, NONE leaves groupHeader as it is and disables only the
                // bottom group and both grids.
                case DataMode.NONE:
                    groupBottom.Enabled = false;
                    grid.ViewGrid.OptionsBehavior.Editable = false;
                    gridParent.ViewGrid.OptionsBehavior.Editable = false;
                    toolbar.NewEnable = true;
                    toolbar.OpenEnable = true;
                    toolbar.EditEnable = true;
                    toolbar.CopyEnable = true;
                    toolbar.DeleteEnable = true;
                    toolbar.RefreshEnable = true;
                    toolbar.UndoEnable = true;
                    toolbar.SaveEnable = true;
                    toolbar.PrintEnable = true;
                    for (int i = 0; i < GridContextMenu.LinksPersistInfo.Count; i += 2)
                    {
                        GridContextMenu.LinksPersistInfo[i].Item.Enabled = true;
                    }
                    break;
                case DataMode.READ:
                    groupHeader.Enabled = false;
                    groupBottom.Enabled = false;
                    grid.ViewGrid.OptionsBehavior.Editable = false;
                    gridParent.ViewGrid.OptionsBehavior.Editable = false;
                    toolbar.NewEnable = true;
                    toolbar.OpenEnable = true;
                    toolbar.EditEnable = true;
                    toolbar.CopyEnable = true;
                    toolbar.DeleteEnable = true;
                    toolbar.RefreshEnable = true;
                    toolbar.UndoEnable = true;
                    toolbar.SaveEnable = true;
                    toolbar.PrintEnable = true;
                    for (int i = 0; i < GridContextMenu.LinksPersistInfo.Count; i += 2)
                    {
                        // In READ, as in EDIT and NEW, the even-position context menu items are
                        // disabled.
                        GridContextMenu.LinksPersistInfo[i].Item.Enabled = false;
                    }
                    break;
                case DataMode.EDIT:
                    groupHeader.Enabled = false;
                    groupBottom.Enabled = false;
                    grid.ViewGrid.OptionsBehavior.Editable = false;
                    gridParent.ViewGrid.OptionsBehavior.Editable = false;
                    toolbar.NewEnable = true;
                    toolbar.OpenEnable = true;
                    toolbar.EditEnable = true;
                    toolbar.CopyEnable = true;
                    toolbar.DeleteEnable = true;
                    toolbar.RefreshEnable = true;
                    toolbar.UndoEnable = true;
                    toolbar.SaveEnable = true;
                    toolbar.PrintEnable = true;
                    for (int i = 0; i < GridContextMenu.LinksPersistInfo.Count; i += 2)
                    {
                        GridContextMenu.LinksPersistInfo[i].Item.Enabled = false;
                    }
                    break;
                // NEW is the only mode that makes both grids editable. It also turns off New,
                // Open, Edit, Copy, Delete and Print, so NewRecord and CopyRecord return at once
                // until Mode changes.
                case DataMode.NEW:
                    groupBottom.Enabled = false;
                    groupHeader.Enabled = true;
                    gridParent.ViewGrid.OptionsBehavior.Editable = true;
                    grid.ViewGrid.OptionsBehavior.Editable = true;
                    toolbar.NewEnable = false;
                    toolbar.OpenEnable = false;
                    toolbar.EditEnable = false;
                    toolbar.CopyEnable = false;
                    toolbar.DeleteEnable = false;
                    toolbar.RefreshEnable = true;
                    toolbar.UndoEnable = true;
                    toolbar.SaveEnable = true;
                    toolbar.PrintEnable = false;
                    for (int i = 0; i < GridContextMenu.LinksPersistInfo.Count; i += 2)
                    {
                        GridContextMenu.LinksPersistInfo[i].Item.Enabled = false;
                    }
                    break;
			}
            // Refreshes the bottom area and then the detail filter, so the lower grid matches the
            // focused master row in every mode.
            UpdateBottom();
            ShowFormulaDetail();
		}
		#endregion
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteDetail();
        }
		#region My Function
        /// <summary>
        /// Runs only while Save is enabled. Pending edits are committed first, and a detail row is
        /// added only when a master row is focused; otherwise it returns null.
        /// </summary>
        public override DataRow NewDetail()
        {
            if (!toolbar.SaveEnable)
                return null;
            EndEdit();
            DataRow row = gridParent.ViewGrid.GetDataRow(gridParent.ViewGrid.FocusedRowHandle);
            if (row != null)
            {
                // The new detail row is linked to the focused formula through that formula's key
                // value.
                DataRow newfm = subManager.AddNewDetail(1, Functions.GetDecimal(row[ObjectManager.ObjectList[1].KeyFieldList()]));
                grid.BindData();
                BindingManagerBase bm = grid.BindingContext[grid.DataSource, grid.DataMember];
                if (bm.Count > 0)
                {
                    // Moves to the last row, which assumes the new row is appended at the end. For
                    // example, with 5 rows the position becomes 4.
                    bm.Position = bm.Count - 1;
                }
                bool res = grid.Focus();
                grid.SelectRow();
                // Refiltering keeps the new row visible, since it belongs to the focused formula.
                ShowFormulaDetail();
                return newfm;
            }
            else
                return null;
        }
        /// <summary>
        /// Deletes the focused master row only after the user confirms the localized DELETENOTICE
        /// message.
        /// </summary>
        public override void DeleteRecord()
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("DELETENOTICE")) == DialogResult.Yes)
            {
                EndEdit();
                // Uses the position in the underlying data source rather than the visible grid
                // row, so the right row is removed even when the view order differs.
                int p = Functions.GetSourcePosition(gridParent.BindingContext[gridParent.DataSource, gridParent.DataMember]);
                subManager.DeleteData(p);
                // Switching to DELETE and calling UpdateInfo locks the grids and re-enables the
                // toolbar. If the table is now empty, UpdateInfo changes the mode to NEW instead.
                Mode = DataMode.DELETE;
                UpdateInfo();
            }
        }
        /// <summary>
        /// Adds a master row and moves focus to it. The call is ignored while New is disabled,
        /// which UpdateInfo does for NEW mode, so a second call before saving does nothing.
        /// </summary>
        public override void NewRecord()
        {
            if (!toolbar.NewEnable)
                return;
            subManager.AddNewData();
            gridParent.BindData();

            // The positioning below runs only when the lower grid has a data source, even though
            // it moves within the upper grid's binding.
            if (grid.DataSource != null)
            {
                BindingManagerBase bm = gridParent.BindingContext[gridParent.DataSource, gridParent.DataMember];
                if (bm.Count > 0)
                {
                    bm.Position = bm.Count - 1;
                }
                bool res = gridParent.Focus();
                gridParent.SelectRow();
            }
            Mode = DataMode.NEW;
            UpdateInfo();
            // Puts the cursor in the transaction number text box, which the constructor set as
            // FocusControl.
            bool res2 = FocusControl.Focus();

        }
        /// <summary>
        /// Copies the focused master row through the manager. If no row is focused, the manager
        /// receives null. The call is ignored while Copy is disabled.
        /// </summary>
        public override void CopyRecord()
        {
            if (!toolbar.CopyEnable)
                return;
            // After copying, the lower grid is rebound and the upper grid's position moves to its
            // last row, where the copy is expected to be.
            subManager.CopyRecord(gridParent.ViewGrid.GetDataRow(gridParent.ViewGrid.FocusedRowHandle));
            grid.BindData();

            if (grid.DataSource != null)
            {
                BindingManagerBase bm = gridParent.BindingContext[gridParent.DataSource, gridParent.DataMember];
                if (bm.Count > 0)
                {
                    bm.Position = bm.Count - 1;
                }
                bool res = gridParent.Focus();
                gridParent.SelectRow();
            }
            Mode = DataMode.NEW;
            UpdateInfo();
            bool res2 = FocusControl.Focus();
        }
		#endregion
		#region CreateCustomizationForm
		/// <summary>
		/// Passes both grids so the customization form covers the lower and the upper grid.
		/// </summary>
		protected override CustomizationForm CreateCustomizationForm(Base.Systems.GARRERIAMain ftsmain)
		{
			List<GARRERIADataGrid> grids = new List<GARRERIADataGrid>();
            grids.Add(grid);
            grids.Add(gridParent);
            return new CustomizationForm(this, grids, ftsmain, true, true);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the designer container only when called from Dispose, not from the finalizer,
		/// and then lets the base class release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #endregion
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridParent = new GARRERIADataGrid();
            this.txtTranNo = new GARRERIATextCom();
            this.btnCopy = new GARRERIAButton();
            this.btnNew = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridParent)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBottom
            // 
            this.groupBottom.Controls.Add(this.btnCopy);
            this.groupBottom.Controls.Add(this.btnNew);
            this.groupBottom.Location = new System.Drawing.Point(3, 2);
            this.groupBottom.Size = new System.Drawing.Size(1022, 58);
            // 
            // groupHeader
            // 
            this.groupHeader.Controls.Add(this.gridParent);
            this.groupHeader.Location = new System.Drawing.Point(3, 55);
            this.groupHeader.Size = new System.Drawing.Size(1022, 443);
            // 
            // toolbar
            // 
            this.toolbar.MoneyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.OpenVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.Size = new System.Drawing.Size(154, 34);
            this.toolbar.UnequalVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // palExtTop
            // 
            this.palExtTop.Controls.Add(this.txtTranNo);
            this.palExtTop.Size = new System.Drawing.Size(1022, 30);
            // 
            // gridParent
            // 
            this.gridParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridParent.EmbeddedNavigator.Name = "";
            this.gridParent.Location = new System.Drawing.Point(0, 0);
            this.gridParent.Name = "gridHeader";
            this.gridParent.Size = new System.Drawing.Size(1022, 443);
            this.gridParent.TabIndex = 0;
            // 
            // txtTranNo
            // 
            this.txtTranNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTranNo.HelpText = "";
            this.txtTranNo.LabelText = "Số CT:";
            this.txtTranNo.Location = new System.Drawing.Point(863, 0);
            this.txtTranNo.Name = "txtTranNo";
            this.txtTranNo.Size = new System.Drawing.Size(140, 32);
            this.txtTranNo.TabIndex = 0;
            this.txtTranNo.Text = "Số CT:";
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(861, 18);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "&Xóa";
            this.btnCopy.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(5, 18);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 4;
            this.btnNew.Text = "Th&êm";
            this.btnNew.Click += new System.EventHandler(this.newRecord_itemClick);
            // 
            // FrmFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 501);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFormula";
            this.Text = "FrmFormula";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridParent)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#endregion
    }
}
