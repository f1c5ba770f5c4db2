/*
 * Lists PDF_FILE records whose VAT_TRAN_DATE falls in a chosen range, narrowed by organization,
 * transaction sub class or an extra condition, customer code and status, and lets the user act on
 * the rows ticked in the TAG column. The constructor loads an empty schema, declares the fields,
 * binds the grid and fills the filter controls, and only then sets mIsFinishLoading so that Filter
 * can run. The search buttons, the status combo and each batch handler call Filter to reload the
 * grid. Each batch handler first copies the ticked rows out of DataTable, then writes to the
 * database or exports per row through PrintsExport and the voucher managers. Most of them finish
 * by clearing the application's GARRERIAFile folder. Clicking the "..." cell of INVOICE_VIEW
 * downloads the stored file for the focused row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;


using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.AccReport;
using GARRERIA.AccReport.Prints;

using System.IO;
using System.Collections;
using GARRERIA.TransportBusiness;

using System.Threading;

using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Business;

namespace GARRERIA.AccUI.Prints
{
    public partial class FrmSent_Prints_Listing : FrmBase2Listing
    {
        #region ---------------- Variable ----------------
        /// <summary>
        /// Transaction sub class given to the constructor. It suffixes the form Name when no
        /// tran_id is given. When mFilter is empty, it also limits Filter to transactions of that
        /// sub class in SYS_TRAN.
        /// </summary>
        private string mTran_sub_class = string.Empty;

        /// <summary>
        /// Extra SQL condition that Filter appends as is. When it is non-empty it takes the place
        /// of the sub class condition.
        /// </summary>
        private string mFilter = string.Empty;
        private string mPrDetailID = string.Empty;

        /// <summary>
        /// Comma-separated column list built by GetFieldList, always starting with PR_KEY,TRAN_ID.
        /// </summary>
        private string mFieldList = string.Empty;
        public List<Guid> ListPr_Key_Detail;

        /// <summary>
        /// Set at the end of the constructor. Until then Filter returns at once and the status and
        /// period combo handlers do nothing, so the combo values set during construction start no
        /// query and do not overwrite the default dates.
        /// </summary>
        private bool mIsFinishLoading = false;

        /// <summary>
        /// Threads that Dispose joins and then aborts.
        /// </summary>
        public List<Thread> threads = new List<Thread>();
        public Queue<string> queue = new Queue<string>();

        public DataTable dtTestHD;
        #endregion

        #region -------------- Constructors --------------

        /// <summary>
        /// Only builds the controls. No data is loaded and mIsFinishLoading stays false, so Filter
        /// never queries on such an instance.
        /// </summary>
        public FrmSent_Prints_Listing()
        {
            this.InitializeComponent();
        }

        public FrmSent_Prints_Listing(GARRERIAMain ftsmain, SaleManager salemanager, string tran_class, string tran_sub_class, string tran_id, bool Dialog)
            : base(ftsmain, salemanager, tran_class, tran_id, Dialog)
        {
            // Stored before the Name is built below, since the sub class is one of the suffix
            // sources.
            this.mTran_sub_class = tran_sub_class;

            this.InitializeComponent();
            // Every query, field lookup and grid binding in this class uses TableName, so it is
            // set before LoadData.
            this.TableName = "PDF_FILE";

            // Name takes a suffix from tran_id, or else from the sub class. For example, tran_id
            // "X1" turns the designer name into "FRMSENT_PRINTS_LISTING_LIST_X1". SYS_GRIDINFO,
            // the column info lookups and the saved layout are all keyed on this Name, so it is
            // final before LoadLayout runs.
            if (!string.IsNullOrEmpty(tran_id))
                this.Name = this.Name.ToUpper() + "_LIST_" + tran_id;
            else if (!string.IsNullOrEmpty(mTran_sub_class))
                this.Name = this.Name.ToUpper() + "_LIST_" + mTran_sub_class;

            // Order matters. LoadData creates the empty PDF_FILE table and LoadFields declares its
            // fields. BindGrid then builds the columns from both, and LoadLayout applies the saved
            // layout to those columns.
            this.LoadData();
            this.LoadFields();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();

            // SetControls sets the period, dates and status. Because mIsFinishLoading is still
            // false, the combo change events it raises run no query.
            this.SetControls();

            this.LayoutItems();
            // From here on Filter and the combo handlers are live. The grid stays empty until the
            // first search.
            this.mIsFinishLoading = true;
            // Checks view rights for this form against the SALE_LISTING function.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_LISTING, DataAction.ViewAction, string.Empty);

            //multi selected row
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
        }
        #endregion

        #region ----------------- Function ---------------

        /// <summary>
        /// Builds mFieldList from the visible SYS_GRIDINFO rows for this form's Name, keeping only
        /// names for which GetFieldInfo returns a field. For example, visible rows PR_KEY, STATUS
        /// and EMAIL give "PR_KEY,TRAN_ID,STATUS,EMAIL", because PR_KEY is skipped as it is already
        /// at the front.
        /// </summary>
        private void GetFieldList()
        {
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM SYS_GRIDINFO WHERE VISIBLE=1 AND FORM_NAME=" + this.GARRERIAMain.BuildParameterName("FORM_NAME"));
            this.GARRERIAMain.DbMain.AddInParameter(command, "FORM_NAME", DbType.String, this.Name);
            DataTable dtbGridInfo = this.GARRERIAMain.DbMain.LoadDataTable(command, "SYS_GRIDINFO");
            mFieldList = "PR_KEY,TRAN_ID";
            foreach (DataRow row in dtbGridInfo.Rows)
            {
                if (row["COLUMN_NAME"].ToString() != "PR_KEY" && this.GetFieldInfo(row["COLUMN_NAME"].ToString()) != null)
                {

                    mFieldList = mFieldList + "," + row["COLUMN_NAME"].ToString().Trim();
                }
            }
        }

        /// <summary>
        /// After the base layout, the New button is hidden when there is no transaction id or the
        /// form is in FIND mode. Otherwise it is shown and the form is maximized. Both filter
        /// panels are forced visible whatever the saved layout held.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.Tran_Id == string.Empty || this.Mode == FindMode.FIND)
            {
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.WindowState = FormWindowState.Maximized;
            }
            this.groupControl.Visible = true;
            this.groupFilter.Visible = true;
        }

        public override void LayoutItems()
        {
            // Sets up three right-aligned, auto-height flow layouts, one each for groupBox,
            // groupFilter and groupControl. They differ only in the container and in the
            // horizontal gap: 0 for groupBox and 3 for the other two.
            FlowLayout layout = new FlowLayout();
            layout.Alignment = FlowAlignment.Right;
            layout.TopMargin = 3;
            layout.BottomMargin = 3;
            layout.HorzNearMargin = 5;
            layout.VGap = 1;
            layout.HGap = 0;
            layout.ContainerControl = this.groupBox;
            layout.AutoHeight = true;
            layout.AutoLayout = true;

            FlowLayout layoutfilter = new FlowLayout();
            layoutfilter.Alignment = FlowAlignment.Right;
            layoutfilter.TopMargin = 3;
            layoutfilter.BottomMargin = 3;
            layoutfilter.HorzNearMargin = 5;
            layoutfilter.VGap = 1;
            layoutfilter.HGap = 3;
            layoutfilter.ContainerControl = this.groupFilter;
            layoutfilter.AutoHeight = true;
            layoutfilter.AutoLayout = true;

            FlowLayout layoutGrouptool = new FlowLayout();
            layoutGrouptool.Alignment = FlowAlignment.Right;
            layoutGrouptool.TopMargin = 3;
            layoutGrouptool.BottomMargin = 3;
            layoutGrouptool.HorzNearMargin = 5;
            layoutGrouptool.VGap = 1;
            layoutGrouptool.HGap = 3;
            layoutGrouptool.ContainerControl = this.groupControl;
            layoutGrouptool.AutoHeight = true;
            layoutGrouptool.AutoLayout = true;
        }

        /// <summary>
        /// Queries PDF_FILE with WHERE 1=0, so DataTable gets the listing's columns but no rows.
        /// TAG (smallint 0) and INVOICE_VIEW (empty string) are computed columns that give the grid
        /// its tick box and button.
        /// </summary>
        public override void LoadData()
        {
            DataSet = new DataSet();
            SqlQuery = @"select PR_KEY,cast(0 as smallint) as  TAG, '' AS INVOICE_VIEW, TRAN_ID, TRAN_NO, TRAN_DATE, PR_DETAIL_ID, PR_DETAIL_NAME, PRINTS_ID,VAT_TRAN_SERIE,TEMPLATE_PRINTS,
                        VAT_TRAN_NO, VAT_TRAN_DATE,
                         CONTACT_PERSON, EMAIL,VERIFICATION_CODE, STATUS, COMMENTS, AMOUNT, DATA, REPORT_NAME, TAX_FILE_NUMBER, VAT_CODE, ORGANIZATION_ID, MA_GDICH
                      from PDF_FILE WHERE 1=0 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Active SYS_TRAN rows of this form's Tran_Class are loaded into the same DataSet.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_SUB_CLASS", "active=1 and tran_class='" + this.Tran_Class + "'");
        }

        /// <summary>
        /// Loads lookup tables on demand by name. DM_PR_DETAIL uses "0=1", so only its columns come
        /// back and no rows. DM_PRINTS keeps only active rows and DM_INVOICE_FILE loads all rows.
        /// Any other name loads nothing.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename)
            {
                case "DM_PR_DETAIL":
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,ADDRESS,TAX_FILE_NUMBER,IDENTITY_NO", "0=1");
                    break;
                case "DM_PRINTS":
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRINTS", "*", "ACTIVE=1");
                    break;
                case "DM_INVOICE_FILE":
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_INVOICE_FILE", "*", "1=1");
                    break;
            }
        }

        /// <summary>
        /// Declares one PDF_FILE field per grid column. BindGrid looks each name up again through
        /// GetFieldInfo to set its editor.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_PRINTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));

            // TAG is declared Boolean although the queries produce it as smallint 0. The grid
            // shows it as the check column that the batch handlers read through "TAG = 1".
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAG", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERIFICATION_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INVOICE_VIEW", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MA_GDICH", DbType.String, false));
        }

        /// <summary>
        /// Creates the grid over DataTable and sets the editor for each column. Of the decimal
        /// settings read here, only DECIMAL_AMOUNT is applied, to AMOUNT.
        /// </summary>
        public override void BindGrid()
        {
            int num_decimal_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int num_decimal_price = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int num_decimal_pprice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int num_decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int num_decimal_amount_original = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetTextColumn(GetFieldInfo("PR_KEY"), false);
            // TRAN_ID is the one text column passed true.
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"), true);
            grid.SetTextColumn(GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(GetFieldInfo("TRAN_DATE"));
            grid.SetDateColumn(GetFieldInfo("VAT_TRAN_DATE"));
            grid.SetTextColumn(GetFieldInfo("VAT_TRAN_NO"), false);
            grid.SetTextColumn(GetFieldInfo("VAT_TRAN_SERIE"), false);
            grid.SetTextColumn(GetFieldInfo("TEMPLATE_PRINTS"), false);
            grid.SetTextColumn(GetFieldInfo("PRINTS_ID"), false);
            grid.SetTextColumn(GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(GetFieldInfo("PR_DETAIL_NAME"), false);

            grid.SetCheckColumn(GetFieldInfo("TAG"));
            grid.SetTextColumn(GetFieldInfo("CONTACT_PERSON"), false);
            grid.SetTextColumn(GetFieldInfo("EMAIL"), false);
            grid.SetTextColumn(GetFieldInfo("VERIFICATION_CODE"), false);

            grid.SetTextColumn(GetFieldInfo("COMMENTS"), false);
            grid.SetTextColumn(GetFieldInfo("REPORT_NAME"), false);
            // STATUS is shown through the same status list that SetControls loads into cboStatus.
            grid.SetComboMultiColumn(GetFieldInfo("STATUS"), PdfFileStatus.GetPdfFileStatusList(GARRERIAMain));

            grid.SetNumberColumn(GetFieldInfo("AMOUNT"), num_decimal_amount);
            grid.SetTextColumn(GetFieldInfo("TAX_FILE_NUMBER"), false);
            grid.SetTextColumn(GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(GetFieldInfo("MA_GDICH"), false);

            // INVOICE_VIEW is an empty computed column shown as a "..." button, which
            // grid_ButtonClick handles.
            grid.SetButton(GetFieldInfo("INVOICE_VIEW"), "...");

            grid.BindData();
            grid.ViewGrid.UpdateSummary();
            // The handler is removed before it is added, so it stays subscribed once when BindGrid
            // runs again from CreateCustomizationForm, and one click does not fire the download
            // twice.
            grid.ButtonClick -= new ButtonClickEventHandler(grid_ButtonClick);
            grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
        }

        /// <summary>
        /// Handles the "..." button for the focused row. It loads the voucher through SaleManager
        /// using the row's TRAN_ID and PR_KEY and finds the DM_PRINTS row. It then downloads the
        /// stored file, taking the converted copy when PrintsExport reports one for this PR_KEY.
        /// Both exception types go to the same handler.
        /// </summary>
        private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, for example in an empty grid,
                // and then nothing happens.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    string tran_id = string.Empty;
                    string templateprints = string.Empty;
                    DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);

                    if (e.Col.FieldName == "INVOICE_VIEW" && row != null)
                    {
                        SaleManager _voucherManager = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                        _voucherManager.LoadRecordWithPrkey(row["PR_KEY"]);
                        string printsid = string.Empty;
                        // PRINTS_ID wins, and TEMPLATE_PRINTS is used only when PRINTS_ID is
                        // empty. For example, PRINTS_ID "" with TEMPLATE_PRINTS "T1" looks up "T1"
                        // in DM_PRINTS.
                        if (row["PRINTS_ID"].ToString() == string.Empty)
                            printsid = row["TEMPLATE_PRINTS"].ToString();
                        else
                            printsid = row["PRINTS_ID"].ToString();
                        DataRow rowprint = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsid);

                        // Nothing is downloaded when the print id has no DM_PRINTS row. That row's
                        // XML_TYPE is passed to whichever download runs.
                        if (rowprint != null && _voucherManager != null)
                        {
                            if (PrintsExport.CheckPdfFileConvert(GARRERIAMain, row["PR_KEY"].ToString()))
                            {
                                PrintsExport.DownloadConvert(GARRERIAMain, row["PR_KEY"].ToString(), rowprint["XML_TYPE"].ToString());
                            }
                            else
                            {
                                PrintsExport.Download(GARRERIAMain, row["PR_KEY"].ToString(), rowprint["XML_TYPE"].ToString());
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Fills the filter controls, decides which batch buttons show and which grid columns
        /// accept input.
        /// </summary>
        public void SetControls()
        {
            // The first period is selected, but mIsFinishLoading is still false, so the period
            // handler does not copy its dates. The next lines set the current month instead: any
            // day in March gives the 1st through the last day of March.
            ArrayList ps = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, true);
            cboDataPeriod.Set(ps);
            cboDataPeriod.ComboBox.SelectedIndex = 0;

            this.txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(System.DateTime.Today.Month, System.DateTime.Today.Year);
            this.txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(System.DateTime.Today.Month, System.DateTime.Today.Year);

            // "ALL" is the value Filter treats as no status condition.
            cboStatus.Set(PdfFileStatus.GetPdfFileStatusList(GARRERIAMain));
            cboStatus.SetValue("ALL");

            this.groupBottom.Visible = true;
            this.grid.ViewGrid.OptionsBehavior.Editable = true;
            // The send, undo-delete and HDKHL buttons show only when the user id is in the list
            // held by the USER_VISIABLE_SENT_TCT system variable. The other batch buttons keep
            // their designer visibility.
            if (Functions.InListAbsolute(GARRERIAMain.UserInfo.UserID, GARRERIAMain.SystemVars.GetSystemVar("USER_VISIABLE_SENT_TCT").ToString()))
            {
                this.cmdSent_TVAN.Visible = true;
                this.cmdUndoDelete.Visible = true;
                this.cmdHDKHL.Visible = true;
            }
            else
            {
                this.cmdSent_TVAN.Visible = false;
                this.cmdUndoDelete.Visible = false;
                this.cmdHDKHL.Visible = false;
            }
            // The grid is editable, but only INVOICE_VIEW (the button), TAG (the tick box) and
            // MA_GDICH accept input, and every other column is locked. Field names are upper-cased
            // before the comparison.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "GRID", col.FieldName);
                if (col.FieldName.ToUpper() != "INVOICE_VIEW" && col.FieldName.ToUpper() != "TAG" && col.FieldName.ToUpper() != "MA_GDICH")
                    col.OptionsColumn.AllowEdit = false;
                else col.OptionsColumn.AllowEdit = true;
            }
        }

        /// <summary>
        /// Reloads DataTable from PDF_FILE using the filter controls, and does nothing until
        /// construction ends. Each parameter placeholder is added to the filter together with a
        /// flag or value that later adds the matching parameter. The two therefore stay paired: sub
        /// class, customer id and status.
        /// </summary>
        public override void Filter()
        {
            if (!this.mIsFinishLoading) return;

            // The whole DataSet is cleared, lookup tables included, and changes are accepted so
            // that no row is left pending.
            this.DataTable.Clear();
            this.DataSet.Clear();
            this.DataSet.AcceptChanges();

            // DM_ORGANIZATION is reloaded on every call because the organization condition below
            // is built from it.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            
            PrintsManager prm = new PrintsManager(GARRERIAMain);
            
            // dim filter

            string filter = "1=1";

            // Adds the organization condition returned by Dm_Organization for the rows just
            // loaded.
            filter = filter + " and " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);

            bool filterSubClass = false;
            // filter with tran_class
            if (!string.IsNullOrEmpty(this.mFilter))
                filter = filter +  " and " + this.mFilter;
            else if ( this.mTran_sub_class != string.Empty)
            {
                // The sub class is matched through SYS_TRAN by TRAN_ID and passed as a parameter.
                filter = filter + " and EXISTS(SELECT 'TRUE' FROM SYS_TRAN WHERE " + TableName + ".TRAN_ID=SYS_TRAN.TRAN_ID AND SYS_TRAN.tran_sub_class = " + this.GARRERIAMain.BuildParameterName("TRAN_SUB_CLASS") + ")";
                filterSubClass = true;
            }

            // An empty customer id adds no condition.
            string prDetailId = this.txtPr_Detail_Id.txtID.EditValue.ToString();
            if (prDetailId != string.Empty)
                filter = filter + " and PR_DETAIL_ID=" + this.GARRERIAMain.BuildParameterName("PR_DETAIL_ID");

            // An empty status or "ALL" means every status is listed.
            string status = this.cboStatus.ComboBox.EditValue.ToString().Trim();
            bool filterStatus = status != string.Empty && status != "ALL";
            if (filterStatus)
                filter = filter + " and STATUS = " + this.GARRERIAMain.BuildParameterName("STATUS");

            // Rows need a VAT_TRAN_DATE between the two dates, both ends included, and a
            // PRINTS_RECEIPT_DETAIL row for the same PRINTS_ID with METHOD_FORM 'CDDU'. LISTORDER
            // pads the number for sorting: STR(..., 7) right-aligns it in 7 characters and the
            // spaces become zeros. So 45 becomes "0000045" and sorts before 120 ("0000120") within
            // one date.
            SqlQuery = @"select cast(0 as smallint) as  TAG, PR_KEY,TRAN_ID, PR_DETAIL_ID,CONTACT_PERSON,PRINTS_ID,VAT_TRAN_SERIE,TEMPLATE_PRINTS, vat_tran_no, VAT_TRAN_DATE, VERIFICATION_CODE, 
                        PR_DETAIL_NAME, TRAN_DATE, TRAN_NO,
                         AMOUNT, STATUS, COMMENTS, REPORT_NAME,'' AS INVOICE_VIEW,
                          TAX_FILE_NUMBER, VAT_CODE, ORGANIZATION_ID, REPLACE(STR(CAST((vat_tran_no) as varchar(30)), 7), SPACE(1), '0') AS LISTORDER, MA_GDICH 
                      from PDF_FILE 
                       WHERE 
                        VAT_TRAN_DATE >= " + Functions.ParseDate((DateTime)this.txtDay_Start.DateTime.EditValue) + @" AND " + filter + @"
                         and vat_tran_date <= " + Functions.ParseDate((DateTime)this.txtDay_End.DateTime.EditValue) + @"
                         AND EXISTS(SELECT 'TRUE' FROM PRINTS_RECEIPT_DETAIL LEFT JOIN PRINTS_RECEIPT ON PRINTS_RECEIPT_DETAIL.FR_KEY = PRINTS_RECEIPT.PR_KEY WHERE PRINTS_ID = PDF_FILE.PRINTS_ID AND PRINTS_RECEIPT_DETAIL.METHOD_FORM = 'CDDU')
                       ORDER BY VAT_TRAN_DATE, LISTORDER ";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
            if (filterSubClass)
                this.GARRERIAMain.DbMain.AddInParameter(command, "TRAN_SUB_CLASS", DbType.String, this.mTran_sub_class);
            if (prDetailId != string.Empty)
                this.GARRERIAMain.DbMain.AddInParameter(command, "PR_DETAIL_ID", DbType.String, prDetailId);
            if (filterStatus)
                this.GARRERIAMain.DbMain.AddInParameter(command, "STATUS", DbType.String, status);
            // After loading, AcceptChanges marks every row unchanged, so later TAG ticks are the
            // only row edits.
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Event-handler form of RefreshList. It passes the arguments to the RefreshList(e)
        /// overload and routes any error to the exception manager.
        /// </summary>
        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                this.RefreshList(e);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// The body is empty and does not call base.OnActivated, so the form's Activated event is
        /// not raised and the base class does nothing on activation.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
        }

        #region ------------------- Abstract Methods --------------------

        /// <summary>
        /// Clears the footer text and refreshes the grid. Any error while reading the current
        /// column and cell is passed to the exception manager.
        /// </summary>
        public override void SetTextFooter()
        {
            try
            {
                string colName = this.grid.CurrentColumnName.ToUpper();
                string cellValue = this.grid.CurrentCellValue.ToString();
                this.grid.SetTextFooter(string.Empty);
                this.grid.Refresh();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Dictionary list and edit form types both come from GetTypeDicAcc by table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);

        }

        /// <summary>
        /// Adds nothing to the base grid layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        #region ----------------- Control Events ----------------

        /// <summary>
        /// Same as the search button: runs Filter and reports errors instead of throwing.
        /// </summary>
        private void cmdFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // search
                this.Filter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// On leaving the customer box, ProcessMa handles the typed code. The cast expects a
        /// GARRERIANameIDCom sender, and txtPr_Detail_Id is the control wired to this handler.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom ctr = (GARRERIANameIDCom)sender;
                ctr.ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the lookup for the customer box, using the same cast as Control_Leave.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom ctr = (GARRERIANameIDCom)sender;
                ctr.ProcessLookup();

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Once loading has finished, copies the chosen period's DayStart and DayEnd into the date
        /// boxes. It does not search, so the list changes only on the next Filter.
        /// </summary>
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (cboDataPeriod != null && cboDataPeriod.ComboBox.SelectedIndex >= 0 && mIsFinishLoading)
                {
                    ReportPeriod rp = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;

                    this.txtDay_Start.DateTime.EditValue = rp.DayStart;
                    this.txtDay_End.DateTime.EditValue = rp.DayEnd;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Before the customization form opens, the table is reloaded with every PDF_FILE column
        /// and the grid is rebuilt, so all columns can be offered. The grid then stays empty until
        /// the next search.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            this.LoadAllFieldData();
            this.grid.ViewGrid.Columns.Clear();
            this.BindGrid();
            this.LayoutGrid();
            return new CustomizationForm(this, this.grid, ftsmain);
        }

        /// <summary>
        /// Drops the current table and loads PDF_FILE.* plus TAG and INVOICE_VIEW with WHERE 1=0,
        /// giving all columns and no rows. The old table is removed from the DataSet first so that
        /// the new one takes the same name.
        /// </summary>
        private void LoadAllFieldData()
        {
            this.DataTable.Clear();
            DataSet.Tables.Remove(this.DataTable);
            SqlQuery = "select " + TableName + ".*, cast(0 as smallint) AS TAG, '' AS INVOICE_VIEW from " + TableName + " where 1=0 ";
            GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The row count is 0 here, so the indicator width is set for an empty grid.
            this.grid.SetIndicatorWidth(this.DataTable.Rows.Count);

            this.grid.ViewGrid.UpdateSummary();
        }
        #endregion
        #endregion

        /// <summary>
        /// Adds nothing to the base closing behavior.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Once loading has finished, a status change re-runs Filter straight away. The
        /// SetValue("ALL") call during construction reaches this handler while the flag is false
        /// and is ignored.
        /// </summary>
        private void cboStatus_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.cboStatus != null && mIsFinishLoading)
                {
                    Filter();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets IS_POSTED to 0 in PDF_FILE, by PR_KEY, for each ticked row whose status is DRAFT,
        /// KOHOPLE or KTRADL. Rows in any other status are left alone. The list is then reloaded.
        /// </summary>
        private void cmdSent_TVAN_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a focused row nothing is sent, but the temporary GARRERIAFile folder
                // below is still cleared.
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // ToTable copies only the ticked rows: with 3 of 40 rows ticked, dt holds 3.
                    // The focused row only gates the action and does not need to be ticked.
                    DataView dtv = new DataView(this.DataTable, "TAG = 1", "", DataViewRowState.CurrentRows);
                    DataTable dt = dtv.ToTable();

                    foreach (DataRow dtRow in dt.Rows)
                    {
                        if (dtRow["STATUS"].ToString() == "DRAFT" || dtRow["STATUS"].ToString() == "KOHOPLE" || dtRow["STATUS"].ToString() == "KTRADL")
                        {
                            string sqlUpdate = "UPDATE PDF_FILE SET IS_POSTED = 0 WHERE PR_KEY = " + this.GARRERIAMain.BuildParameterName("PR_KEY");
                            var insert = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlUpdate);
                            this.GARRERIAMain.DbMain.AddInParameter(insert, "PR_KEY", DbType.String, dtRow["PR_KEY"].ToString());
                            this.GARRERIAMain.DbMain.ExecuteNonQuery(insert);
                        }
                    }

                    Filter();
                    this.grid.Focus();
                    this.grid.Refresh();
                }
                // Files left in the application's GARRERIAFile folder are removed after each batch
                // action.
                PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
                PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reads each ticked row's status through PrintsExport.GetStatusHD. When that status is
        /// empty, null or one of the listed codes, it passes the status to UpdateHD together with
        /// the value GetMGDichHD returns for the row. Other statuses are skipped.
        /// </summary>
        private void cmdCheckCQT_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataView dtv = new DataView(this.DataTable, "TAG = 1", "", DataViewRowState.CurrentRows);
                    DataTable dt = dtv.ToTable();
                    foreach (DataRow dtRow in dt.Rows)
                    {
                        string status = PrintsExport.GetStatusHD(GARRERIAMain, dtRow["PR_KEY"].ToString());
                        if (status == string.Empty || status == null || status == "204_4" || status == "204_3" || status == "999_0" || status == "999_1")
                        {
                            PrintsExport.UpdateHD(GARRERIAMain, PrintsExport.GetMGDichHD(GARRERIAMain, dtRow["PR_KEY"].ToString()), dtRow["PR_KEY"].ToString(), status);
                        }
                    }
                    Filter();
                    this.grid.Focus();
                    this.grid.Refresh();
                }
                // Same folder cleanup as the send handler, and it also runs when no row is
                // focused.
                PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
                PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs Filter, and errors are reported instead of thrown.
        /// </summary>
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

        /// <summary>
        /// For each ticked row, generates recordCount messages and writes them to a TESTHD file
        /// chosen by the count. The count comes from txtNumber_Record. Only 100, 500, 1000, 2000,
        /// 3000, 5000, 8000 and 10000 select a number base and a file name.
        /// </summary>
        private void cmdCreateAutoTD_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataView dtv = new DataView(this.DataTable, "TAG = 1", "", DataViewRowState.CurrentRows);
                    DataTable dt = dtv.ToTable();
                    // Convert.ToInt16 holds at most 32767, and a larger value throws into the
                    // catch. A count of zero gives no passes.
                    int recordCount = Convert.ToInt16(this.txtNumber_Record.NumericTextBox.EditValue);
                    // soluong is the divisor for loop, so 1000 gives loop 20.
                    int soluong = 50;
                    int loop = recordCount / soluong;
                    string begin = string.Empty;
                    bool end = false;

                    foreach (DataRow dtRow in dt.Rows)
                    {
                        // Each ticked row is exported recordCount times, each time with a new code and
                        // number.
                        for (int j = 1; j <= recordCount; j++)
                        {
                            // end is true only on the last pass for each row, and is handed to
                            // WriteFileTestHN.
                            if (j == recordCount)
                                end = true;
                            else end = false;
                            // The voucher is reloaded on every pass of j, from the row's TRAN_ID
                            // and PR_KEY.
                            var _voucherManager = new SaleManager(GARRERIAMain, dtRow["TRAN_ID"].ToString());
                            _voucherManager.LoadRecordWithPrkey(dtRow["PR_KEY"]);
                            //Gen mã :
                            string code = PrintsExport.GeneratedCode(10);
                            // New 10-character codes are drawn until CheckExitsCode reports one
                            // that is not already in use.
                            while (PrintsExport.CheckExitsCode(GARRERIAMain, code) == true)
                            {
                                code = PrintsExport.GeneratedCode(10);
                            }

                            // Each count starts its numbers at a different base. For example, with
                            // recordCount = 500, j runs 1..500 and begin runs from "103" to "602".
                            if (recordCount == 100) begin = (j + 1).ToString();
                            // More ranges: 100 gives 2 to 101, 1000 gives 604 to 1603, 2000 gives
                            // 1605 to 3604, and 10000 gives 21609 to 31608. For any other count,
                            // begin keeps its last value, which is empty at the start.
                            if (recordCount == 500) begin = (102 + j).ToString();
                            if (recordCount == 1000) begin = (603 + j).ToString();
                            if (recordCount == 2000) begin = (1604 + j).ToString();
                            if (recordCount == 3000) begin = (3605 + j).ToString();
                            if (recordCount == 5000) begin = (8606 + j).ToString();
                            if (recordCount == 8000) begin = (13607 + j).ToString();
                            if (recordCount == 10000) begin = (21608 + j).ToString();

                            // begin reaches Export as vattranno. The message text is then built
                            // from the row by GenAutoTDiep.
                            Export(_voucherManager, dtRow, code, begin);
                            string mdiep = PrintsExport.GenAutoTDiep(GARRERIAMain, dtRow);
                            string filename = string.Empty;

                            // The same count table picks the file name, and other counts leave it
                            // empty.
                            if (recordCount == 100) filename = @"TESTHD100";
                            if (recordCount == 500) filename = @"TESTHD500";
                            if (recordCount == 1000) filename = @"TESTHD1K";
                            if (recordCount == 2000) filename = @"TESTHD2K";
                            if (recordCount == 3000) filename = @"TESTHD3K";
                            if (recordCount == 5000) filename = @"TESTHD5K";
                            if (recordCount == 8000) filename = @"TESTHD8K";
                            if (recordCount == 10000) filename = @"TESTHD10K";

                            PrintsExport.WriteFileTestHN(mdiep, filename, end);
                        }

                    }
                    // After all rows, the list is reloaded and a success message is shown.
                    Filter();
                    this.grid.Focus();
                    this.grid.Refresh();
                    var dlgResult = GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_GEN_SUCCESSFUL"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes one signed XML for a row into a new GUID-named folder under PrintsExport's temp
        /// folder, then deletes that folder.
        /// </summary>
        private void Export(ManagerBase voucherManaer, DataRow row, string code, string vattranno)
        {
            string pathString = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
            PrintsExport.CreateDirectory(pathString);
            string temp = string.Empty;
            string xmlPath = string.Empty;
            DataRow dtrowPrint = null;
            // The name joins VAT_TRAN_NO, PRINTS_ID and VAT_TRAN_SERIE, with "/" turned into "_",
            // then today's date as yyyy-MM-dd. For example, number "12", id "A/B" and serie "C/D"
            // give "12_A_B_C_D_" followed by the date and ".xml". temp holds the full path and
            // xmlPath the bare name.
            temp = pathString + @"\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            xmlPath = row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            string prKey = string.Empty;
            string reportname = string.Empty;
            if (row != null)
            {
                string printsID = row["PRINTS_ID"].ToString();
                dtrowPrint = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsID);

                // With IS_NEW_XML on, the report name comes from the default DM_INVOICE_FILE row
                // for this print id and serie. If none is found, the DM_PRINTS REPORT_NAME is
                // used, which is also the source when the setting is off.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                {
                    DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TOP 1 REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                    GARRERIAMain.DbMain.AddInParameter(command, "PRINTS_ID", DbType.String, printsID);
                    GARRERIAMain.DbMain.AddInParameter(command, "PRINTS_SERIE", DbType.String, row["VAT_TRAN_SERIE"].ToString());
                    object invoiceReportName = GARRERIAMain.DbMain.ExecuteScalar(command);
                    if (invoiceReportName != null && invoiceReportName != DBNull.Value)
                        reportname = invoiceReportName.ToString();
                    else
                        reportname = dtrowPrint["REPORT_NAME"].ToString();
                }
                else
                    reportname = dtrowPrint["REPORT_NAME"].ToString();
                // prKey stays empty unless both the print definition and the manager are present.
                if (dtrowPrint != null && voucherManaer != null)
                {
                    prKey = row["PR_KEY"].ToString();
                }
            }
            string pathPdf = string.Empty;
            // pathPdf is built exactly like temp, so both arguments name the same file.
            pathPdf = pathString + @"\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            // The currency is fixed to VND. code is the unused code drawn by the caller, and
            // vattranno is the caller's begin number.
            PrintsExport.GenSignatureAuto(GARRERIAMain, voucherManaer, temp, pathPdf, pathString, prKey, code, PrintsForm.VND, xmlPath, reportname, dtrowPrint, vattranno);
            // The GUID folder is removed once signing returns.
            PrintsExport.DeleteDirectories(pathString);
        }

        /// <summary>
        /// For each ticked row in CQT status, restores the print record and removes its deletion
        /// and conversion rows. It then sets the linked SALE or POS_SALE vouchers back to POSTED.
        /// </summary>
        private void cmdUndoDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataView dtv = new DataView(this.DataTable, "TAG = 1", "", DataViewRowState.CurrentRows);
                    DataTable dt = dtv.ToTable();

                    foreach (DataRow dtRow in dt.Rows)
                    {
                        if (dtRow["STATUS"].ToString() == "CQT")
                        {
                            string prmPrintsId = this.GARRERIAMain.BuildParameterName("PRINTS_ID");
                            string prmVatTranNo = this.GARRERIAMain.BuildParameterName("VAT_TRAN_NO");
                            string prmOrganizationId = this.GARRERIAMain.BuildParameterName("ORGANIZATION_ID");
                            // One command runs three statements that share the named parameters,
                            // so each name is added once. In prints it sets STATUS_PRINTS to
                            // PHATHANH, EXPORT_TYPE_ID to XACTHUC and STATUS_CONVERT to DRAFT
                            // where SERI_START equals the number. It deletes the matching rows
                            // from prints_delete and PDF_FILE_CONVERT.
                            string sqlUpdate = "update prints set STATUS_PRINTS = 'PHATHANH', EXPORT_TYPE_ID = 'XACTHUC', STATUS_CONVERT = 'DRAFT' where PRINTS_ID=" + prmPrintsId + " and SERI_START = " + prmVatTranNo + ";" +
                                                "delete from prints_delete where  ORGANIZATION_ID=" + prmOrganizationId + "  and PRINTS_ID=" + prmPrintsId + " and vat_tran_no = " + prmVatTranNo + ";" +
                                                "delete from PDF_FILE_CONVERT where  PRINTS_ID=" + prmPrintsId + " and vat_tran_no = " + prmVatTranNo;
                            var insert = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlUpdate);
                            this.GARRERIAMain.DbMain.AddInParameter(insert, "PRINTS_ID", DbType.String, dtRow["PRINTS_ID"].ToString());
                            this.GARRERIAMain.DbMain.AddInParameter(insert, "VAT_TRAN_NO", DbType.String, dtRow["vat_tran_no"].ToString());
                            this.GARRERIAMain.DbMain.AddInParameter(insert, "ORGANIZATION_ID", DbType.String, dtRow["ORGANIZATION_ID"].ToString());
                            this.GARRERIAMain.DbMain.ExecuteNonQuery(insert);

                            sqlUpdate = @"SELECT * FROM SALE WHERE ORGANIZATION_ID=" + prmOrganizationId + " and PRINTS_ID=" + prmPrintsId + @" and vat_tran_no  =" + prmVatTranNo;
                            var select = GARRERIAMain.DbMain.GetSqlStringCommand(sqlUpdate);
                            GARRERIAMain.DbMain.AddInParameter(select, "ORGANIZATION_ID", DbType.String, dtRow["ORGANIZATION_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(select, "PRINTS_ID", DbType.String, dtRow["PRINTS_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(select, "VAT_TRAN_NO", DbType.String, dtRow["vat_tran_no"].ToString());
                            DataTable dtrowCheck = GARRERIAMain.DbMain.LoadDataTable(select, "TMP_SALE");
                            // POS_SALE is searched only when no SALE row matches.
                            if (dtrowCheck.Rows.Count <= 0)
                            {
                                sqlUpdate = @"SELECT * FROM POS_SALE WHERE ORGANIZATION_ID=" + prmOrganizationId + " and PRINTS_ID=" + prmPrintsId + @" and vat_tran_no  =" + prmVatTranNo;
                                select = GARRERIAMain.DbMain.GetSqlStringCommand(sqlUpdate);
                                GARRERIAMain.DbMain.AddInParameter(select, "ORGANIZATION_ID", DbType.String, dtRow["ORGANIZATION_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(select, "PRINTS_ID", DbType.String, dtRow["PRINTS_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(select, "VAT_TRAN_NO", DbType.String, dtRow["vat_tran_no"].ToString());
                                dtrowCheck = GARRERIAMain.DbMain.LoadDataTable(select, "TMP_SALE");
                            }
                            foreach (DataRow rowchheck in dtrowCheck.Rows)
                            {
                                ManagerBase _voucherManager;
                                // The TRAN_CLASS that SYS_TRAN holds for the found voucher's
                                // TRAN_ID decides between SaleManager and Pos_SaleManager.
                                if (ObjectBase.GetRowByID(this.GARRERIAMain, "SYS_TRAN", "TRAN_ID", rowchheck["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                    _voucherManager = new SaleManager(GARRERIAMain, dtRow["TRAN_ID"].ToString());
                                else
                                    _voucherManager = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, dtRow["TRAN_ID"].ToString());
                                _voucherManager.LoadRecordWithPrkey(rowchheck["PR_KEY"]);
                                // Sets STATUS to POSTED on the loaded voucher's first object and
                                // saves it through UpdateData.
                                _voucherManager.ObjectList[0].SetValue("STATUS", "POSTED");
                                _voucherManager.UpdateData();
                            }
                        }
                    }

                    Filter();
                    this.grid.Focus();
                    this.grid.Refresh();
                }

                PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
                PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// For each ticked row in DRAFT status or with no MA_GDICH, sets IS_POSTED to 0 on every
        /// PDF_FILE row sharing its PRINTS_ID, serie and number.
        /// </summary>
        private void cmdHDKHL_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataView dtv = new DataView(this.DataTable, "TAG = 1", "", DataViewRowState.CurrentRows);
                    DataTable dt = dtv.ToTable();

                    foreach (DataRow dtRow in dt.Rows)
                    {
                        if (dtRow["STATUS"].ToString() == "DRAFT" || dtRow["MA_GDICH"].ToString() == string.Empty)
                        {
                            string sqlUpdate = "UPDATE PDF_FILE SET IS_POSTED = 0 where  PRINTS_ID=" + this.GARRERIAMain.BuildParameterName("PRINTS_ID") +
                                " and vat_tran_serie = " + this.GARRERIAMain.BuildParameterName("VAT_TRAN_SERIE") +
                                 " and vat_tran_no = " + this.GARRERIAMain.BuildParameterName("VAT_TRAN_NO");
                            var insert = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlUpdate);
                            this.GARRERIAMain.DbMain.AddInParameter(insert, "PRINTS_ID", DbType.String, dtRow["PRINTS_ID"].ToString());
                            this.GARRERIAMain.DbMain.AddInParameter(insert, "VAT_TRAN_SERIE", DbType.String, dtRow["vat_tran_serie"].ToString());
                            this.GARRERIAMain.DbMain.AddInParameter(insert, "VAT_TRAN_NO", DbType.String, dtRow["vat_tran_no"].ToString());
                            this.GARRERIAMain.DbMain.ExecuteNonQuery(insert);
                        }
                    }

                    Filter();
                    this.grid.Focus();
                    this.grid.Refresh();
                }

                PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
                PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs only for user DEV_USER. For each ticked row in CQT status or with an empty
        /// MA_GDICH, it asks for an XML file and stores its bytes in PDF_FILE.DATA under a new
        /// FILE_NAME. One dialog opens per such row.
        /// </summary>
        private void cmdUpdateXml_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.grid.ViewGrid.FocusedRowHandle >= 0 && this.GARRERIAMain.UserInfo.UserID == "DEV_USER")
                {
                    DataView dtv = new DataView(this.DataTable, "TAG = 1", "", DataViewRowState.CurrentRows);
                    DataTable dt = dtv.ToTable();

                    foreach (DataRow dtRow in dt.Rows)
                    {
                        if (dtRow["STATUS"].ToString() == "CQT" || dtRow["MA_GDICH"].ToString() == string.Empty)
                        {
                            System.Windows.Forms.OpenFileDialog dlgOpenxml = new System.Windows.Forms.OpenFileDialog();
                            dlgOpenxml.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";

                            if (dlgOpenxml.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                try
                                {
                                    if (Functions.FileExists(dlgOpenxml.FileName))
                                    {
                                        FileStream fsFile = File.OpenRead(dlgOpenxml.FileName);
                                        try
                                        {
                                            // The file is read into a single array of its full
                                            // length, and the finally block closes the stream even
                                            // when a step fails.
                                            Byte[] file = new Byte[fsFile.Length];
                                            fsFile.Read(file, 0, Convert.ToInt32(fsFile.Length));
                                            fsFile.Close();
                                            string sqlsert = string.Empty;
                                            sqlsert = "Select 'TRUE' from PDF_FILE where PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND VAT_TRAN_NO = " + GARRERIAMain.BuildParameterName("VAT_TRAN_NO");
                                            var insert = GARRERIAMain.DbMain.GetSqlStringCommand(sqlsert);
                                            GARRERIAMain.DbMain.AddInParameter(insert, "PRINTS_ID", DbType.String, dtRow["PRINTS_ID"].ToString());
                                            GARRERIAMain.DbMain.AddInParameter(insert, "VAT_TRAN_NO", DbType.String, dtRow["VAT_TRAN_NO"].ToString());

                                            // The update runs only when a PDF_FILE row with this
                                            // PRINTS_ID and VAT_TRAN_NO exists.
                                            if (GARRERIAMain.DbMain.LoadDataTable(insert, "PDF_FILE").Rows.Count > 0)
                                            {
                                                sqlsert = "Update PDF_FILE set FILE_NAME = " + GARRERIAMain.BuildParameterName("FILE_NAME") + ",DATA = " + GARRERIAMain.BuildParameterName("DATA") +
                                                    " where PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND VAT_TRAN_NO = " + GARRERIAMain.BuildParameterName("VAT_TRAN_NO");
                                                insert = GARRERIAMain.DbMain.GetSqlStringCommand(sqlsert);
                                                // The id loses "/" and "*", and the serie and number
                                                // lose "/". Then the server hour, minute and
                                                // millisecond are joined without padding, so 9, 5
                                                // and 42 give "9542" before ".xml". Each part calls
                                                // GetDateTimeServer separately.
                                                GARRERIAMain.DbMain.AddInParameter(insert, "FILE_NAME", DbType.String, dtRow["PRINTS_ID"].ToString().Replace("/", "").Replace("*", "") + "_" + dtRow["VAT_TRAN_SERIE"].ToString().Replace("/", "") + "_" + dtRow["VAT_TRAN_NO"].ToString().Replace("/", "") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Hour.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Minute.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Millisecond.ToString() + ".xml");
                                                GARRERIAMain.DbMain.AddInParameter(insert, "DATA", DbType.Binary, file);
                                                GARRERIAMain.DbMain.AddInParameter(insert, "PRINTS_ID", DbType.String, dtRow["PRINTS_ID"].ToString());
                                                GARRERIAMain.DbMain.AddInParameter(insert, "VAT_TRAN_NO", DbType.String, dtRow["VAT_TRAN_NO"].ToString());
                                                GARRERIAMain.DbMain.ExecuteNonQuery(insert);
                                            }
                                        }
                                        finally
                                        {
                                            fsFile.Close();
                                        }
                                    }
                                    // Shown after every accepted dialog, whether or not a row was
                                    // updated.
                                    var msgResult1 = Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_UPDATE_XML_FILE_SUCESSFUL"));
                                }
                                catch (Exception ex)
                                {
                                    // An error for one file is reported, and the loop goes on to
                                    // the next ticked row.
                                    this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                                }
                            }
                        }
                    }

                    Filter();
                    this.grid.Focus();
                    this.grid.Refresh();
                }

                PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
                PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + @"GARRERIAFile\");
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer components, then waits up to 10 seconds for each thread in threads
        /// before calling Abort on it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            foreach (Thread thread in this.threads)
            {
                thread.Join(10000);
                thread.Abort();
            }
            GC.SuppressFinalize(this);
            base.Dispose(disposing);
        }
    }
}
