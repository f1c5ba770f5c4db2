/*
 * Lists rows of the PDF_FILE_TH table in a grid and opens the sale summary editor for them. The
 * constructor first loads an empty result (WHERE 1=0) to get the columns. It then registers the
 * fields, binds the grid columns and fills the filter controls, and only then sets
 * mIsFinishLoading. Until that flag is set, Filter and the combo-change handlers do nothing.
 * Filter reloads the rows from the date range, the organization filter and the status combo. Row
 * actions, the create button and deletion all work from the focused grid row. Each of them opens
 * FrmSale_Summary_Listing as a modal dialog or calls PrintsExport.DeleteSummary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Utilities;
using GridColumnInfo = GARRERIA.Base.Systems.GARRERIAGridColumnInfo;


namespace GARRERIA.AccUI.Prints
{
	/// <summary>
	/// Inherits the listing behaviour of FrmBase2Listing and overrides its data, field, grid,
	/// layout and command hooks for PDF_FILE_TH.
	/// </summary>
	public class FrmSummary_Prints_Listing : FrmBase2Listing
    {
		
		#region Members

        private string mTran_sub_class = string.Empty;
        private string mFilter = string.Empty;
        private string mPrDetailID = string.Empty;
        /// <summary>
        /// Filled only by GetFieldList as a comma-separated column list that always starts with
        /// PR_KEY,TRAN_ID.
        /// </summary>
        private string mFieldList = string.Empty;
        public List<Guid> ListPr_Key_Detail;
        /// <summary>
        /// Set at the very end of the full constructor. It keeps the combo-change handlers and
        /// Filter from querying while SetControls is still assigning initial combo values.
        /// </summary>
        private bool mIsFinishLoading = false;

        #endregion

        #region System Component Designer generated code
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupFilter;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFilter;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateTB;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSearch;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboDataPeriod;

        private GARRERIA.Base.Controls.GARRERIADateCom txtDay_Start;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDay_End;
        #endregion

        #region Base Constructor
        /// <summary>
        /// Builds only the designer controls. No data, fields or grid binding are loaded, and
        /// mIsFinishLoading stays false, so Filter returns at once on this instance.
        /// </summary>
        public FrmSummary_Prints_Listing()
        {
            InitializeComponent();
        }

		public FrmSummary_Prints_Listing(GARRERIAMain ftsmain, SaleManager salemanager, string tran_class, string tran_sub_class, string tran_id, bool Dialog)
            :base(ftsmain,salemanager,tran_class,tran_id, Dialog)
        {
            // Stored before InitializeComponent because the Name suffix below falls back to it
            // when tran_id is empty.
            mTran_sub_class = tran_sub_class;
            
            InitializeComponent();
            // TableName must be set before LoadData and LoadFields, which use it as the DataSet
            // table key and the field table name.
            TableName = "PDF_FILE_TH";
            // Runs after InitializeComponent, which sets Name to the designer value; reversing the
            // order would overwrite the suffix. For tran_id "ABC" the name becomes
            // FRMSUMMARY_PRINTS_LISTING_LIST_ABC. That name is the key for SYS_GRIDINFO and
            // GridManager column info, so each transaction id keeps its own grid settings.
            if (!string.IsNullOrEmpty(tran_id)) Name = this.Name.ToUpper() + "_LIST_" + tran_id;
            else if (!string.IsNullOrEmpty(mTran_sub_class)) Name = this.Name.ToUpper() + "_LIST_" + mTran_sub_class;
            // Order matters. LoadData creates the DataSet and DataTable that BindGrid binds, and
            // LoadFields fills the FieldCollection that GetFieldInfo reads. SetControls walks the
            // grid columns, so it must follow BindGrid.
            LoadData();
            LoadFields();
            
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();
            mIsFinishLoading = true;
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_LISTING, DataAction.ViewAction, string.Empty);

            // Set last, after the layout has been loaded, so several rows can be selected in the
            // grid.
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
        }

        /// <summary>
        /// Builds mFieldList from the visible SYS_GRIDINFO rows for this form's Name. Single quotes
        /// in the name are doubled to keep the SQL literal intact. Rows named PR_KEY are skipped
        /// because it is already first, and so are columns with no registered field. For visible
        /// rows MSO, PR_KEY and a column with no FieldInfo, the result is "PR_KEY,TRAN_ID,MSO".
        /// </summary>
        private void GetFieldList()
        {
            DataTable dtField = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM SYS_GRIDINFO WHERE VISIBLE=1 AND FORM_NAME='" + Name.Replace("'", "''") + "'"), "SYS_GRIDINFO");
            mFieldList = "PR_KEY,TRAN_ID";
            foreach (DataRow drF in dtField.Rows)
            {
                if (drF["COLUMN_NAME"].ToString() != "PR_KEY" && GetFieldInfo(drF["COLUMN_NAME"].ToString()) != null)
                {
                    mFieldList = mFieldList + "," + drF["COLUMN_NAME"].ToString().Trim();
                }
            }
        }

        #endregion

        #region Load Layout and Data
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // The New toolbar item is hidden when no transaction id was given or the form runs in
            // FIND mode. Otherwise it is shown and the window opens maximized.
            if (Tran_Id == string.Empty || Mode == FindMode.FIND)
            {
                toolbar.NewVisible = BarItemVisibility.Never;
            }
            else
            {
                toolbar.NewVisible = BarItemVisibility.Always;
                WindowState = FormWindowState.Maximized;
            }
            ((Control)this.groupControl).Visible = true;
            ((Control)this.groupFilter).Visible = true;
        }

        /// <summary>
        /// Creates three flow layouts, one each for groupBox, groupFilter and groupControl. Each
        /// sets near alignment, margins of 3 at top and bottom, a near margin of 5 and auto height.
        /// The outer groupBox uses no horizontal gap, while the two inner panels use a gap of 3
        /// between controls.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout flGroup = new FlowLayout();
            flGroup.Alignment = FlowAlignment.Near;
            flGroup.TopMargin = 3;
            flGroup.BottomMargin = 3;
            flGroup.HorzNearMargin = 5;
            flGroup.VGap = 1;
            flGroup.HGap = 0;

            flGroup.ContainerControl = groupBox;
            flGroup.AutoHeight = true;
            flGroup.AutoLayout = true;

            FlowLayout flGroupFilter = new FlowLayout();
            flGroupFilter.Alignment = FlowAlignment.Near;
            flGroupFilter.TopMargin = 3;
            flGroupFilter.BottomMargin = 3;
            flGroupFilter.HorzNearMargin = 5;
            flGroupFilter.VGap = 1;
            flGroupFilter.HGap = 3;

            flGroupFilter.ContainerControl = groupFilter;
            flGroupFilter.AutoHeight = true;
            flGroupFilter.AutoLayout = true;

            FlowLayout flGroupControl = new FlowLayout();
            flGroupControl.Alignment = FlowAlignment.Near;
            flGroupControl.TopMargin = 3;
            flGroupControl.BottomMargin = 3;
            flGroupControl.HorzNearMargin = 5;
            flGroupControl.VGap = 1;
            flGroupControl.HGap = 3;

            flGroupControl.ContainerControl = groupControl;
            flGroupControl.AutoHeight = true;
            flGroupControl.AutoLayout = true;
        }

		#region Data, Fields

        public override void LoadData()
		{
			DataSet = new DataSet();
            // WHERE 1=0 returns no rows but gives the table its columns. PR_KEY is aliased a
            // second time as PR_KEY_CTU, and the two empty string columns give the grid's "..."
            // button columns a field to bind to.
            SqlQuery = "select PR_KEY,PR_KEY AS PR_KEY_CTU,'' AS INVOICE_VIEW,'' AS SUMMARY_VIEW,TRAN_ID,ORGANIZATION_ID, MSO, TEN, SBTHDLIEU, LKDLIEU,KDLIEU, TKDLIEU, LDAU,BSLTHU,NLAP, STATUS, DAY_START, DAY_END, MA_GDICH  from PDF_FILE_TH WHERE 1=0 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field registered with true as the last argument; every other
            // field passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_CTU", DbType.Guid, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBTHDLIEU", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NLAP", DbType.Date, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LKDLIEU", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KDLIEU", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TKDLIEU", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LDAU", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BSLTHU", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MA_GDICH", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INVOICE_VIEW", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUMMARY_VIEW", DbType.String, false));
        }

        public override void BindGrid()
		{
            int qtyDecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int priceDecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
			int priceDecimalsorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
			int amountDecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int amountDecimalsorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");


            // The grid is created over the empty schema table from LoadData. Rows appear only
            // after Filter fills that same table name.
            grid.CreateGrid(DataSet, DataTable, TableName);
            grid.SetTextColumn(GetFieldInfo("PR_KEY"), true);
            grid.SetTextColumn(GetFieldInfo("PR_KEY_CTU"), false);

            grid.SetTextColumn(GetFieldInfo("MSO"), false);
            grid.SetTextColumn(GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"), false);
            grid.SetTextColumn(GetFieldInfo("TEN"), false);
            grid.SetDateColumn(GetFieldInfo("NLAP"));
            // SBTHDLIEU is formatted with the DECIMAL_QTY system setting. LDAU and BSLTHU are
            // shown as plain text columns even though LoadFields registers them as Currency.
            grid.SetNumberColumn(GetFieldInfo("SBTHDLIEU"), qtyDecimals);

            grid.SetTextColumn(GetFieldInfo("LKDLIEU"), false);
            grid.SetTextColumn(GetFieldInfo("KDLIEU"), false);
            grid.SetTextColumn(GetFieldInfo("TKDLIEU"), false);

            grid.SetDateColumn(GetFieldInfo("DAY_START"));
            grid.SetDateColumn(GetFieldInfo("DAY_END"));

            grid.SetTextColumn(GetFieldInfo("LDAU"), false);
            grid.SetTextColumn(GetFieldInfo("BSLTHU"), false);
            grid.SetTextColumn(GetFieldInfo("MA_GDICH"), false);
            // STATUS shows the same status list that SetControls loads into cboStatus, so both
            // display the same choices.
            grid.SetComboMultiColumn(GetFieldInfo("STATUS"), PdfFileStatus.GetPdfFileStatusList(GARRERIAMain));

            grid.SetButton(GetFieldInfo("INVOICE_VIEW"), "...");
            grid.SetButton(GetFieldInfo("SUMMARY_VIEW"), "...");

            grid.BindData();
		    grid.ViewGrid.UpdateSummary();

            // The handler is removed before it is added, so a rebind through the customization
            // form keeps a single subscription and a click runs the handler once.
            grid.ButtonClick -= new GARRERIA.Base.Controls.ButtonClickEventHandler(grid_ButtonClick);
            grid.ButtonClick += new GARRERIA.Base.Controls.ButtonClickEventHandler(grid_ButtonClick);

        }

        private void grid_ButtonClick(object sender, GARRERIA.Base.Controls.ButtonClickEventArgs e)
        {
            try
            {
                // A negative FocusedRowHandle means no data row is focused, so the click is
                // ignored.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    string tran_id = string.Empty;
                    string tran_no = string.Empty;
                    
                    DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    // Clicks on SUMMARY_VIEW return without doing anything.
                    if (e.Col.FieldName == "SUMMARY_VIEW")
                    {
                        return;
                    }
                    if (e.Col.FieldName == "INVOICE_VIEW")
                    {
                        // Opens the editor in EDIT mode from the focused row's values. A DBNull in
                        // a converted column raises InvalidCastException. A LDAU or BSLTHU value
                        // outside the Int16 range, such as 40000, raises OverflowException. Both
                        // are passed to the exception manager below.
                        Form frm = new FrmSale_Summary_Listing(GARRERIAMain, null, string.Empty, string.Empty, "BH",
                            false, false, false, true,
                            "EDIT", (Guid)dr["PR_KEY"], Convert.ToDateTime(dr["NLAP"]), Convert.ToInt64(dr["SBTHDLIEU"]), dr["TEN"].ToString(), Convert.ToInt16(dr["LDAU"]), Convert.ToInt16(dr["BSLTHU"]), dr["TKDLIEU"].ToString(),
                            false, Convert.ToDateTime(dr["DAY_START"]), Convert.ToDateTime(dr["DAY_END"]), dr["ORGANIZATION_ID"].ToString());
                        // Clearing MdiParent keeps the form top-level, which ShowDialog requires
                        // for a modal dialog.
                        frm.MdiParent = null;
                        frm.ShowDialog();
                    }
                }
            }
            catch (GARRERIAException fex) { GARRERIAMain.ExceptionManager.ProcessException(fex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

		public void SetControls()
		{
            // Selecting index 0 fires the period change handler, which does nothing yet because
            // mIsFinishLoading is still false, so the explicit month dates below stand.
            ArrayList arrPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboDataPeriod.Set(arrPeriods);
            cboDataPeriod.ComboBox.SelectedIndex = 0;

            // The default range is the first to the last day of the current month. For a day in
            // March, it covers that whole March.
            txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);

            cboStatus.Set(PdfFileStatus.GetPdfFileStatusList(GARRERIAMain));
            // "ALL" is one of the two status values that Filter treats as no status condition; the
            // other is empty.
            cboStatus.SetValue("ALL");

            groupBottom.Visible = true;

            // Editing is switched on for the whole grid so that the two "..." button columns and
            // MA_GDICH can take input. The loop locks every other column.
            grid.ViewGrid.OptionsBehavior.Editable = true;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
            {
                GridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "GRID", col.FieldName);
                if (col.FieldName.ToUpper() != "INVOICE_VIEW" && col.FieldName.ToUpper() != "SUMMARY_VIEW" && col.FieldName.ToUpper() != "MA_GDICH") col.OptionsColumn.AllowEdit = false;
                else col.OptionsColumn.AllowEdit = true;
            }
        }

        public override void Filter()
        {
            // Calls made during construction return here, before mIsFinishLoading is set.
            if (!mIsFinishLoading) return;

            // Existing rows are cleared first. DM_ORGANIZATION is then loaded into the same
            // DataSet so that GetOrganizationFilter can read it when building the condition.
            this.DataTable.Clear();
            this.DataSet.Clear();
            this.DataSet.AcceptChanges();
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

            var printsManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);
            string dieukien = "1=1";
            dieukien = dieukien + " and " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);
            // An empty status or "ALL" adds no condition. Otherwise single quotes are doubled and
            // the value is matched exactly against STATUS.
            if (cboStatus.ComboBox.EditValue.ToString().Trim() != string.Empty && cboStatus.ComboBox.EditValue.ToString().Trim() != "ALL")
            {
                dieukien = dieukien + " and STATUS = '" + cboStatus.ComboBox.EditValue.ToString().Trim().Replace("'", "''") + "'";
            }

            // NLAP must fall within the start and end dates, both inclusive, and rows come back
            // ordered by NLAP. A null date EditValue makes the DateTime cast throw, and the
            // exception reaches the calling handler's catch.
            SqlQuery = "select cast(0 as smallint) as  TAG,'' AS INVOICE_VIEW,'' AS SUMMARY_VIEW,TRAN_ID,ORGANIZATION_ID, PR_KEY,PR_KEY AS PR_KEY_CTU, MSO, TEN, SBTHDLIEU, LKDLIEU, KDLIEU, TKDLIEU, LDAU,BSLTHU,NLAP, STATUS, DAY_START, DAY_END, MA_GDICH  from PDF_FILE_TH  WHERE "
                       + "  NLAP >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " AND " + dieukien + " and NLAP <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue)
                       + " ORDER BY NLAP ";


            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Forwards to the base RefreshList(e) and sends any exception to the exception manager
        /// instead of letting it escape the event.
        /// </summary>
        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
            }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Overridden with an empty body, so base.OnActivated is not called and Activated event
        /// subscribers are not raised for this form.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
        }

		#endregion

		#region Commmand Events

        public override void DeleteTransaction(string tranid, object key)
        {
            DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            // The status is read from the focused row, not from the key argument. Rows with status
            // CQT or KTRADL are skipped without a message, and the delete also needs a Yes on the
            // confirmation.
            if (dr["STATUS"].ToString() != "CQT" && dr["STATUS"].ToString() != "KTRADL")
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_TRANSACTION_CONFIRM")) == DialogResult.Yes)
                {
                    PrintsExport.DeleteSummary(GARRERIAMain, key.ToString());
                }
            }
        }

		public override void LoadTransaction(string tranid, object key)
		{
            DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            // Only rows whose STATUS is DRAFT or empty open the editor; any other status leaves
            // this call with no effect. The INVOICE_VIEW button opens the same editor without this
            // status check.
            if (dr["STATUS"].ToString() == "DRAFT" || dr["STATUS"].ToString() == string.Empty)
            {
                Form frm = new FrmSale_Summary_Listing(GARRERIAMain, null, string.Empty, string.Empty, "BH",
                    false, false, false, true,
                    "EDIT", (Guid)dr["PR_KEY"], Convert.ToDateTime(dr["NLAP"]), Convert.ToInt64(dr["SBTHDLIEU"]), dr["TEN"].ToString(), Convert.ToInt16(dr["LDAU"]), Convert.ToInt16(dr["BSLTHU"]), dr["TKDLIEU"].ToString(),
                    false, Convert.ToDateTime(dr["DAY_START"]), Convert.ToDateTime(dr["DAY_END"]), dr["ORGANIZATION_ID"].ToString());
                frm.MdiParent = null;
                frm.ShowDialog();
            }
        }

        #endregion

        #region Grid Events
        /// <summary>
        /// Any footer text is replaced with an empty string and the grid repainted. If the current
        /// cell value is null, ToString throws and the exception manager handles it before the
        /// footer is cleared.
        /// </summary>
        public override void SetTextFooter()
		{
			try
			{
                string columnname = grid.CurrentColumnName.ToUpper();
                string cellValue = grid.CurrentCellValue.ToString();

                grid.SetTextFooter(string.Empty);
				grid.Refresh();
			}
			catch(Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
           }
		}
		#endregion

        #region GetTypeDic
        /// <summary>
        /// Returns the type of the dictionary form that can edit the specified table type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Like GetFrmDicList, it hands the lookup to GetTypeDicAcc, here for the edit-detail form
        /// type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        #endregion

		#endregion

		#region Functions
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Runs the same Filter as cmdSearch_Click and reports any error through the exception
        /// manager.
        /// </summary>
        private void cmdFilter_Click(object sender, System.EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                // The sender must be a GARRERIANameIDCom; any other control type raises
                // InvalidCastException, which is reported.
                GARRERIANameIDCom ctl = (GARRERIANameIDCom)sender;
                ctl.ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom ctl = (GARRERIANameIDCom)sender;

                ctl.ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Picking a period only copies its DayStart and DayEnd into the date boxes; the
                // list reloads only when a search is run.
                if (cboDataPeriod != null && cboDataPeriod.ComboBox.SelectedIndex >= 0 && mIsFinishLoading)
                {
                    ReportPeriod rp = ((ReportPeriod)cboDataPeriod.ComboBox.SelectedItem);
                    txtDay_Start.DateTime.EditValue = rp.DayStart;
                    txtDay_End.DateTime.EditValue = rp.DayEnd;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Customization
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            // Rebinding over the full table schema lets the customization form offer every
            // PDF_FILE_TH column. The grid has no rows afterwards until Filter runs again.
            LoadAllFieldData();
            grid.ViewGrid.Columns.Clear();
            BindGrid();
            LayoutGrid();
            return new CustomizationForm(this, this.grid, ftsmain);
        }

        private void LoadAllFieldData()
        {
            // The old table is emptied and detached from the DataSet before the schema query.
            // DataTable is then pointed at whatever table holds that name after the load.
            this.DataTable.Clear();
            this.DataSet.Tables.Remove(this.DataTable);
            SqlQuery = "select " + TableName + ".*, cast(0 as smallint) AS TAG, '' AS INVOICE_VIEW, '' AS SUMMARY_VIEW from " + TableName + " where 1=0 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            // The row count is 0 here because of WHERE 1=0.
            grid.SetIndicatorWidth(this.DataTable.Rows.Count);
            grid.ViewGrid.UpdateSummary();
        }

        #endregion

        #region Override Event Handlers

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
 
        private void cboStatus_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // A status change reloads at once, unlike a period change. The flag check stops
                // the initial SetValue("ALL") in SetControls from querying.
                if (cboStatus != null && mIsFinishLoading)
                {
                    Filter();
                }
            }
            catch (GARRERIAException fex) { GARRERIAMain.ExceptionManager.ProcessException(fex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdCreateTB_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the editor in NEW mode with a fresh Guid, the current time, zero amounts
                // and the dates from the filter boxes. The organization is the logged-in user's.
                // Filter runs after the dialog closes so a newly saved summary shows up in the
                // list.
                Form frm = new FrmSale_Summary_Listing(GARRERIAMain, null, string.Empty, string.Empty, string.Empty,
                        false, false, false, true,
                        "NEW", Guid.NewGuid (), DateTime.Now, 0 , string.Empty,0 , 0, string.Empty,
                        false, Convert.ToDateTime(txtDay_Start.DateTime.EditValue), Convert.ToDateTime(txtDay_End.DateTime.EditValue), GARRERIAMain.UserInfo.OrganizationID);
                frm.MdiParent = null;
                frm.ShowDialog();
                Filter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer components container when disposing is true, then hands off to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdCreateTB = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.Controls.Add(this.cmdSearch);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.None;
            this.groupControl.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.groupControl.Size = new System.Drawing.Size(1331, 38);
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.toolbar.Size = new System.Drawing.Size(1611, 32);
            // 
            // groupGrid
            // 
            this.groupGrid.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupGrid.Size = new System.Drawing.Size(1611, 489);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palMain.Size = new System.Drawing.Size(1611, 489);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(83, 0);
            this.palFill.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palFill.Size = new System.Drawing.Size(1528, 489);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 445);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupBottom.Size = new System.Drawing.Size(1528, 44);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupFilter);
            this.groupBox.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupBox.Size = new System.Drawing.Size(1528, 135);
            this.groupBox.Controls.SetChildIndex(this.groupFilter, 0);
            this.groupBox.Controls.SetChildIndex(this.groupControl, 0);
            // 
            // palLeft
            // 
            this.palLeft.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palLeft.Size = new System.Drawing.Size(83, 489);
            // 
            // groupFilter
            // 
            this.groupFilter.BorderColor = System.Drawing.Color.Empty;
            this.groupFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupFilter.Controls.Add(this.cboStatus);
            this.groupFilter.Controls.Add(this.cmdCreateTB);
            this.groupFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupFilter.Location = new System.Drawing.Point(0, 45);
            this.groupFilter.Margin = new System.Windows.Forms.Padding(4);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupFilter.ShowCaption = false;
            this.groupFilter.Size = new System.Drawing.Size(1528, 90);
            this.groupFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.TabIndex = 24;
            // 
            // cboStatus
            // 
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 147;
            this.cboStatus.LabelText = "Trạng thái truyền nhận:";
            this.cboStatus.Location = new System.Drawing.Point(9, 14);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(433, 25);
            this.cboStatus.TabIndex = 59;
            this.cboStatus.Text = "Trạng thái truyền nhận:";
            this.cboStatus.ComboChange += new System.EventHandler(this.cboStatus_ComboChange);
            // 
            // cmdCreateTB
            // 
            this.cmdCreateTB.HelpText = "";
            this.cmdCreateTB.Location = new System.Drawing.Point(450, 14);
            this.cmdCreateTB.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateTB.Name = "cmdCreateTB";
            this.cmdCreateTB.Size = new System.Drawing.Size(160, 28);
            this.cmdCreateTB.TabIndex = 0;
            this.cmdCreateTB.Text = "Lập bảng tổng hợp";
            this.cmdCreateTB.Click += new System.EventHandler(this.cmdCreateTB_Click);
            // 
            // cmdSearch
            // 
            this.cmdSearch.HelpText = "";
            this.cmdSearch.Location = new System.Drawing.Point(705, 2);
            this.cmdSearch.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(174, 28);
            this.cmdSearch.TabIndex = 65;
            this.cmdSearch.Text = "Tìm kiếm";
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // cmdFilter
            // 
            this.cmdFilter.HelpText = "";
            this.cmdFilter.Location = new System.Drawing.Point(759, 3);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(69, 22);
            this.cmdFilter.TabIndex = 58;
            this.cmdFilter.Text = "Tìm kiếm";
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 93;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(11, 6);
            this.cboDataPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(288, 25);
            this.cboDataPeriod.TabIndex = 6;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 93;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(302, 5);
            this.txtDay_Start.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(195, 25);
            this.txtDay_Start.TabIndex = 7;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // txtDay_End
            // 
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 93;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(503, 5);
            this.txtDay_End.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(195, 25);
            this.txtDay_End.TabIndex = 8;
            this.txtDay_End.Text = "Đến ngày:";
            // 
            // FrmSummary_Prints_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1611, 521);
            this.ControlBox = true;
            this.Margin = new System.Windows.Forms.Padding(12, 14, 12, 14);
            this.Name = "FrmSummary_Prints_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
