/*
 * Lists sale document rows for a chosen period, groups them into summary tables and hands those
 * tables to PrintsExport to be saved and sent. It works in one of two modes: NEW queries documents
 * not yet summarised plus deleted documents not yet reported, and EDIT reloads the rows of one
 * saved summary by its key. The constructor stores its arguments, then builds the schema, field
 * list, grid and period controls before the first Filter, because Filter and the grid both read
 * what those steps set up. Filter rebuilds DataTable from SQL built out of the date pickers, the
 * user's organization and the mode. cmdSentCQT_Click then reads that table together with the
 * header controls (name, number, period and check boxes) to split, number and export it. The
 * mIsFinishLoading flag holds back Filter and the period handler while construction is still
 * raising control events.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Listing form built on FrmBase2Listing; each instance stays in the mode passed to its
    /// constructor, and the grid always shows the table named by TableName inside DataSet.
    /// </summary>
    public class FrmSale_Summary_Listing : Base.Forms.FrmBase2Listing
    {
        #region "Khai báo"
        /// <summary>
        /// Filled by cmdSelect_Click with the PR_KEY of each row whose ACTIVE column equals 1, just
        /// before the form closes, so a caller can read it after the form is gone.
        /// </summary>
        public List<System.Guid> ListPr_Key_Detail;
        /// <summary>
        /// When non-empty and mFilter is empty, Filter restricts rows to transactions whose
        /// SYS_TRAN entry has this tran_sub_class.
        /// </summary>
        private string mTran_sub_class = string.Empty;
        /// <summary>
        /// Extra SQL condition text that Filter appends to both of its WHERE clauses; when it is
        /// non-empty it takes precedence over the tran_sub_class condition.
        /// </summary>
        private string mFilter = string.Empty;
        private string mPrDetailID = string.Empty;
        private string mFieldList = string.Empty;
        private bool linkPurchase = false;
        /// <summary>
        /// Filter and cboDataPeriod_ComboChange do nothing while this is false, so the period and
        /// date changes made in SetControls during construction do not start queries.
        /// </summary>
        private bool mIsFinishLoading = false;
        private int mMaxDays = 0;
        private DataSet ds = new DataSet();
        /// <summary>
        /// Either "NEW" or "EDIT" in the branches of this form; it selects the Filter query,
        /// whether SetControls restores saved values and how cmdSentCQT_Click numbers and exports.
        /// </summary>
        private string mMode = string.Empty;
        private bool mIsReturn = false;
        private bool mByTransaction;
        private bool mIs_all = false;
        private bool mIs_list = false;
        private string DisplayName;
        private string MailFrom;
        private string MailPassWord;
        private string host;
        private int port;
        /// <summary>
        /// Key of the saved summary; EDIT loads PRINTS_SUMMARY rows by it, and cmdSentCQT_Click
        /// reads its status and message code with it.
        /// </summary>
        private System.Guid mPr_Key_Summary = System.Guid.Empty;
        private string mTranName = string.Empty;
        /// <summary>
        /// Saved period value; in EDIT mode SetControls writes it straight into cboDataPeriod's
        /// EditValue.
        /// </summary>
        private string mTKy = string.Empty;
        /// <summary>
        /// Organization passed in by the caller; cmdSentCQT_Click uses it for the duplicate-number
        /// check and for the organization row sent with the export.
        /// </summary>
        private string mOrganizationId = string.Empty;
        private Microsoft.Practices.EnterpriseLibrary.Data.Database mDbLastYear;
        private bool mIs_summary = false;
        private DateTime mTranDate;
        private Int64 mTranNo;
        /// <summary>
        /// Saved header flag; SetControls checks chkLDau only when this equals 1.
        /// </summary>
        private int mLDau;
        /// <summary>
        /// Saved count; any value above 0 checks chkBSung in SetControls, and the value itself is
        /// copied into txtSLan.
        /// </summary>
        private int mSLan;
        private bool mIsFilter = true;
        /// <summary>
        /// Saved date range that EDIT mode restores into txtDay_Start and txtDay_End, overriding
        /// the range chosen from cboDataPeriod.
        /// </summary>
        private DateTime mDayStart;
        private DateTime mDayEnd;
        private System.ComponentModel.IContainer components;
        private Base.Controls.GARRERIADateCom txtDay_End;
        private Base.Controls.GARRERIASingleComboCom cboDataPeriod;
        private Base.Controls.GARRERIADateCom txtDay_Start;
        protected Base.Controls.GARRERIAShadowPanel groupFilter;
        private Base.Controls.GARRERIAButton cmdFilter;
        private Base.Controls.GARRERIAButton btnFilter;
        private Base.Controls.GARRERIAComboCom cboKy;
        private Base.Controls.GARRERIANumericCom txtSLan;
        private Base.Controls.GARRERIACheckCom chkBSung;
        private Base.Controls.GARRERIADateCom txtTran_Date;
        private Base.Controls.GARRERIACheckCom chkLDau;
        private Base.Controls.GARRERIATextCom txtTen;
        private Base.Controls.GARRERIANumericCom txtTran_No;
        private Base.Controls.GARRERIAButton cmdSentCQT;
        private Base.Controls.GARRERIAButton cmdCreateTD;
        private Base.Controls.GARRERIANumericCom txtNumber_Record;

        /// <summary>
        /// cmdSentCQT_Click declares a local of the same name, which hides this field, so that
        /// method leaves the field untouched.
        /// </summary>
        public DataTable dtTestHD;
        private Base.Controls.GARRERIAButton cmdTestHN;
        #endregion

        /// <summary>
        /// FrmSale_Summary_Listing
        /// Init a new instance
        /// </summary>

        public FrmSale_Summary_Listing()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores every argument in fields before InitializeComponent, because LoadData,
        /// SetControls and Filter read them. The base constructor receives the manager, tran_class,
        /// tran_id and Dialog flag, while the remaining values stay in this class.
        /// </summary>
        public FrmSale_Summary_Listing(GARRERIAMain ftsmain, AccBusiness.Sale.SaleManager salemanager, string tran_class, string tran_sub_class, string tran_id, bool is_all, bool is_list, bool is_fixerr, bool is_summary,
            string mode, System.Guid pr_key_summary, DateTime trandate, Int64 tranno, string tranname, int ldau, int slan,string kdlieu,bool Dialog,DateTime daystart,DateTime dayend,string organizationId)
            : base(ftsmain, salemanager, tran_class, tran_id, Dialog)
        {
            mTran_sub_class = tran_sub_class;
            mIs_all = is_all;
            mIs_list = is_list;
            mIs_summary = is_summary;
            mMode = mode;
            mPr_Key_Summary = pr_key_summary;
            mTranDate = trandate;
            mTranNo = tranno;
            mTranName = tranname;
            mLDau = ldau;
            mSLan = slan;
            mTKy = kdlieu;
            mDayStart = daystart;
            mDayEnd = dayend;
            mOrganizationId = organizationId;

            InitializeComponent();

            // Has to be set before LoadData, which loads the schema into a DataSet table of this
            // name, and before LoadFields, which looks fields up under it.
            TableName = "PRINTS";

            // GetFieldList matches FORM_NAME in SYS_GRIDINFO against this upper-cased name.
            this.Name = this.Name.ToUpper();

            // The order matters: schema first, then the field list, then grid columns built from
            // both, then layout, and only then the controls that fill the period and date pickers
            // Filter reads.
            LoadData();

            LoadFields();

            BindGrid();


            ConfigGrid();

            LoadLayout();

            SetControls();

            LayoutItems();

            // In EDIT mode the flag is raised before Filter so the saved summary rows load at
            // once. In NEW mode it is still false, so Filter returns at once and the grid stays
            // empty until a filter action runs.
            if (mMode == "EDIT")
            {
                this.mIsFinishLoading = true;
            }
            Filter();



            // Lets several rows be selected at once; it is set after Filter, once the grid is
            // bound.
            grid.ViewGrid.OptionsSelection.MultiSelect = true;

            // From here on, period changes and filter buttons are allowed to run queries.
            mIsFinishLoading = true;
        }
        #region "Layout"
        /// <summary>
        /// Builds mFieldList from the visible SYS_GRIDINFO rows for this form. It starts with
        /// "PR_KEY,TRAN_ID" and appends each other column that has an entry in FieldCollection,
        /// trimmed and comma-separated, so it has to run after LoadFields.
        /// </summary>
        private void GetFieldList()
        {
            DataTable dtGrid = DbMain.LoadDataTable(DbMain.GetSqlStringCommand("SELECT * FROM SYS_GRIDINFO WHERE VISIBLE=1 AND FORM_NAME='" + this.Name + "'"), "SYS_GRIDINFO");
            mFieldList = "PR_KEY,TRAN_ID";
            foreach (DataRow dr in dtGrid.Rows)
            {
                if ((dr["COLUMN_NAME"].ToString() != "PR_KEY") && (GetFieldInfo(dr["COLUMN_NAME"].ToString()) != null))
                {
                    mFieldList = mFieldList + "," + dr["COLUMN_NAME"].ToString().Trim();
                }
            }
        }

        /// <summary>
        /// After the base layout, hides the New toolbar item when there is no transaction id or the
        /// form is in FIND mode. Otherwise it shows the item and maximizes the window. Both the
        /// filter panel and the control panel are made visible in either case.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if ((this.Tran_Id == string.Empty) || (Mode == Base.Classes.FindMode.FIND))
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            this.groupControl.Visible = true;

            this.groupFilter.Visible = true;
        }

        
        /// <summary>
        /// Arranges three panels with flow layouts: groupBox with no horizontal gap, then
        /// groupFilter and groupControl with a 3-pixel gap. Each layout has its container and
        /// margins set before AutoLayout is switched on, and none of them is kept in a field.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout flLayout = new FlowLayout();
            flLayout.Alignment = Base.Layout.FlowAlignment.Near;
            flLayout.TopMargin = 3; flLayout.BottomMargin = 3;
            flLayout.HorzNearMargin = 5;

            flLayout.VGap = 1; flLayout.HGap = 0;
            flLayout.ContainerControl = this.groupBox;
            flLayout.AutoHeight = true;

            flLayout.AutoLayout = true;

            FlowLayout flLayout3 = new FlowLayout();
            flLayout3.Alignment = Base.Layout.FlowAlignment.Near;
            flLayout3.TopMargin = 3; flLayout3.BottomMargin = 3;
            flLayout3.HorzNearMargin = 5;

            flLayout3.VGap = 1; flLayout3.HGap = 3;
            flLayout3.ContainerControl = this.groupFilter;
            flLayout3.AutoHeight = true;

            flLayout3.AutoLayout = true;


            FlowLayout flLayout2 = new FlowLayout();
            flLayout2.Alignment = Base.Layout.FlowAlignment.Near;
            flLayout2.TopMargin = 3; flLayout2.BottomMargin = 3;
            flLayout2.HorzNearMargin = 5;

            flLayout2.VGap = 1; flLayout2.HGap = 3;
            flLayout2.ContainerControl = this.groupControl;
            flLayout2.AutoHeight = true;

            flLayout2.AutoLayout = true;

        }

        #endregion

        #region "Chức năng"
        /// <summary>
        /// Creates a fresh DataSet holding an empty PRINTS-shaped table plus lookup tables, so the
        /// grid can be bound before any real rows are queried.
        /// </summary>
        public override void LoadData()
        {
            DataSet = new DataSet();

            // WHERE 1=0 returns no rows, so only the column schema is loaded. The casts give the
            // computed columns fixed types; for example, casting the empty Guid makes
            // ADJUST_PR_KEY, REPLACE_PR_KEY and DELETE_PR_KEY uniqueidentifier columns, which
            // Filter later fills with real keys.
            SqlQuery = "select PR_KEY,cast(0 as smallint) as  TAG, cast(0 as smallint) as  TAG_MAIL, '' AS INVOICE_VIEW, ORGANIZATION_ID, TRAN_ID, TRAN_NO, TRAN_DATE, '' as PR_DETAIL_ID, " +
                "'' as PR_DETAIL_NAME, PRINTS_ID,PRINTS_SERIE, '' as TEMPLATE_PRINTS, BATCH_NO AS VAT_TRAN_NO, VAT_TRAN_DATE,  WAREHOUSE_ID, STATUS_PRINTS, " +
                "STATUS_MAIL, STATUS_SMS,STATUS_CONVERT, '' as  CONTACT_PERSON, '' as  EMAIL," +
                "VERIFICATION_CODE, AMOUNT, QUANTITY,SERI_QUANTITY, '' as STATUS,BATCH_NO_OLD AS VAT_TRAN_NO_OLD, '' AS ADJUST_TRAN_NO, " +
                "'' AS TAX_FILE_NUMBER, '' AS VAT_TAX_ID,  cast(0 as decimal) AS VAT_TAX_RATE, cast(0 as decimal) AS VAT_TAX_AMOUNT, cast(0 as decimal) AS UNIT_PRICE,cast(0 as decimal) AS TOTAL_AMOUNT, cast('" + System.Guid.Empty.ToString()
           + "' as uniqueidentifier) AS ADJUST_PR_KEY, cast('" + System.Guid.Empty.ToString() + "' as uniqueidentifier) AS REPLACE_PR_KEY, " +
           "cast('" + System.Guid.Empty.ToString() + "' as uniqueidentifier) AS DELETE_PR_KEY " +
                " from PRINTS WHERE 1=0 ";
            // The result lands in the DataSet table named by TableName, and DataTable is pointed
            // at it so that later steps work on the same object.
            DbMain.LoadDataSet(DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // When an object manager exists its cached DM_PR_DETAIL table is reused and
            // DM_ORGANIZATION is not loaded here; without one, both tables are loaded locally.
            if (this.ObjectManager != null)
            {
                DataTable dmPrDetail = this.ObjectManager.GetDmNoLoad("DM_PR_DETAIL");

                if (dmPrDetail != null)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // cached table may already have one.
                    this.DataSet.Tables.Add(dmPrDetail.Copy());
                }
            }
            else
            {
                // The "0=1" filter loads DM_PR_DETAIL with columns but no rows, while
                // DM_ORGANIZATION is loaded with all its rows ("1=1").
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME, ADDRESS, EMAIL", "0=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }


            // Loads only the active transaction definitions.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_SUB_CLASS,TRAN_CLASS", "active=1");
        }

        /// <summary>
        /// Reloads one lookup table by name. DM_PR_DETAIL again gets columns only, DM_ORGANIZATION
        /// gets its active rows, and any other name is ignored.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename)
            {
                case "DM_PR_DETAIL":
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
                    break;
                case "DM_ORGANIZATION":
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
                    break;
            }
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch. GetFieldInfo in BindGrid and GetFieldList finds
        /// columns only through this list, so a column not added here cannot be bound or listed.
        /// Quantity, price, amount and tax columns are declared as Currency.
        /// </summary>
        public override void LoadFields()
        {

            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_SALE", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_SUMMARY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPLACE_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_PRINTS", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_PRINTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MA_GDICH", DbType.String, false));
        }



        /// <summary>
        /// Creates the grid over DataTable and adds one column per field, using the configured
        /// number of decimals for numeric columns. It runs once from the constructor and again from
        /// CreateCustomizationForm, and each run adds one more ButtonClick subscription.
        /// </summary>
        public override void BindGrid()
        {
            // The decimal counts are system settings read as int; a setting of any other type
            // makes the cast throw.
            int decimal_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimal_price = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimal_price_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetTextColumn(GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(GetFieldInfo("PR_KEY_SUMMARY"), false);
            grid.SetTextColumn(GetFieldInfo("PR_KEY_SALE"), false);
            grid.SetTextColumn(GetFieldInfo("ADJUST_PR_KEY"), false);
            grid.SetTextColumn(GetFieldInfo("REPLACE_PR_KEY"), false);
            grid.SetIDTextColumn(GetFieldInfo("ORGANIZATION_ID"));
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"), true);
            grid.SetTextColumn(GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(GetFieldInfo("TRAN_DATE"));
            grid.SetDateColumn(GetFieldInfo("VAT_TRAN_DATE"));
            grid.SetTextColumn(GetFieldInfo("VAT_TRAN_NO"), false);
            grid.SetTextColumn(GetFieldInfo("PRINTS_ID"), false);
            grid.SetTextColumn(GetFieldInfo("PRINTS_SERIE"), false);
            grid.SetTextColumn(GetFieldInfo("TEMPLATE_PRINTS"), false);
            grid.SetTextColumn(GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetTextColumn(GetFieldInfo("TAX_FILE_NUMBER"), false);
            grid.SetTextColumn(GetFieldInfo("ITEM_ID"), false);
            grid.SetTextColumn(GetFieldInfo("ITEM_NAME"), false);
            grid.SetTextColumn(GetFieldInfo("UNIT_ID"), false);

            // STATUS_PRINTS appears as a multi-column combo whose entries come from the shared
            // print-status list, not as plain text.
            grid.SetComboMultiColumn(GetFieldInfo("STATUS_PRINTS"), ShareBusiness.Prints.SalePrintStatus.GetPrintStatusList(GARRERIAMain), false);

            grid.SetNumberColumn(GetFieldInfo("QUANTITY"), decimal_qty);
            grid.SetNumberColumn(GetFieldInfo("UNIT_PRICE"), decimal_price);
            grid.SetNumberColumn(GetFieldInfo("AMOUNT"), decimal_amount);

            grid.SetTextColumn(GetFieldInfo("VAT_TAX_ID"), false);
            // The tax rate, tax amount and total all use the amount precision.
            grid.SetNumberColumn(GetFieldInfo("VAT_TAX_RATE"), decimal_amount);
            grid.SetNumberColumn(GetFieldInfo("VAT_TAX_AMOUNT"), decimal_amount);
            grid.SetNumberColumn(GetFieldInfo("TOTAL_AMOUNT"), decimal_amount);
            grid.SetTextColumn(GetFieldInfo("STATUS"), false);

            grid.SetTextColumn(GetFieldInfo("MA_GDICH"), false);

            grid.BindData();
            grid.ViewGrid.UpdateSummary();


            // The handler is attached after BindData, so it is wired to the grid as it stands once
            // bound.
            grid.ButtonClick += new Base.Controls.ButtonClickEventHandler(grid_ButtonClick);
        }

        /// <summary>
        /// Reacts to a grid cell button by reading the focused row. Library and general exceptions
        /// both go to the shared exception manager, so nothing propagates to the caller.
        /// </summary>
        private void grid_ButtonClick(object sender, Base.Controls.ButtonClickEventArgs e)
        {
            try
            {
                // Negative row handles mean no real data row is focused, so nothing is read.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow rowCurrent = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }

        }
        #endregion

       

        #region "Control help"
        /// <summary>
        /// Fills the period-type and period combos, sets default header values and, in EDIT mode,
        /// restores the saved summary header. It runs while mIsFinishLoading is false, so the combo
        /// changes made here do not trigger the period handler.
        /// </summary>
        public void SetControls()
        {
            cboKy.Set(ShareBusiness.Prints.PeriodSummary.GetPeriodList(GARRERIAMain));
            // "T" is the default period type; the period-string code elsewhere treats "T" and "Q"
            // differently and handles every other value as a single day.
            this.cboKy.ComboBox.EditValue = "T";

            ArrayList items = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);

            cboDataPeriod.Set(items);
            // A new summary starts on the second report period and copies its start and end dates.
            // Any other case starts on the first period with both dates set to today.
            if ((mIs_summary) && (mMode == "NEW"))
            {
                
                cboDataPeriod.ComboBox.SelectedIndex = 1;
                ReportPeriod item = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;
                txtDay_Start.DateTime.EditValue = item.DayStart;
                txtDay_End.DateTime.EditValue = item.DayEnd;
                
            }
            else
            {
                cboDataPeriod.ComboBox.SelectedIndex = 0;
                txtDay_Start.DateTime.EditValue = System.DateTime.Today.Date;
                txtDay_End.DateTime.EditValue = System.DateTime.Today.Date;
            }
            // The number and count boxes start disabled at 0; chkBSung_CheckedChanged enables the
            // number box.
            this.txtTran_No.Enabled = false;
            this.txtSLan.Enabled = false;
            this.txtSLan.NumericTextBox.EditValue = 0;
            this.txtTran_No.NumericTextBox.EditValue = 0;
            this.txtTen.Textbox.EditValue = "Bảng tổng hợp dữ liệu hóa đơn điện tử";
            this.txtTran_Date.DateTime.EditValue = DateTime.Now;

            // EDIT mode overwrites the defaults above with the values passed to the constructor.
            if (mMode == "EDIT")
            {
                this.cboDataPeriod.ComboBox.EditValue = mTKy;
                txtDay_Start.DateTime.EditValue = mDayStart;
                txtDay_End.DateTime.EditValue = mDayEnd;
                this.txtTran_Date.DateTime.EditValue = mTranDate;
                this.txtTran_No.NumericTextBox.EditValue = mTranNo;
                this.txtTen.Textbox.EditValue = mTranName;
                // Setting either check box may run its CheckedChanged handler, which clears the
                // other box, so after these two steps a positive mSLan leaves chkBSung checked.
                if(mLDau == 1)
                {
                    this.chkLDau.CheckBox.Checked = true;
                }
                else
                {
                    this.chkLDau.CheckBox.Checked = false;
                }
                if (mSLan > 0)
                {
                    this.chkBSung.CheckBox.Checked = true;
                }
                else
                {
                    this.chkBSung.CheckBox.Checked = false;
                }
                // Written last so txtSLan keeps mSLan even if chkLDau_CheckedChanged, which zeroes
                // it, ran during the check-box assignments above.
                this.txtSLan.NumericTextBox.EditValue = mSLan;
            }

        }
        #endregion

        #region "Override"
        /// <summary>
        /// Reloads DataTable for the current mode, period and organization, then refreshes the grid
        /// row indicator and summaries. Callers include the constructor, the filter buttons, the
        /// date and period handlers and cmdCreateTD_Click.
        /// </summary>
        public override void Filter()
        {
            if(!this.mIsFinishLoading)
            {
                return;
            }
            // do not show notify here
            DataTable.Clear();
            // Clearing and accepting changes empties the old rows before the reload, so the grid
            // never keeps rows from a previous period.
            DataSet.AcceptChanges();

            AccBusiness.Prints.PrintsManager pm = new AccBusiness.Prints.PrintsManager(GARRERIAMain);

            // whereClause filters PRINTS rows for the first NEW branch, while whereorg carries the
            // same organization and class conditions without the status test and filters the
            // deleted-document branch.
            String whereClause = "1=1";
            string whereorg = "1=1";
            whereClause += " and ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'";
            whereorg += " and ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'";
            // mFilter wins over tran_sub_class; only one of the two conditions is ever added.
            if (mFilter != string.Empty)
            {
                whereClause += " and " + mFilter;
                whereorg += " and " + mFilter;
            }
            else if (this.mTran_sub_class != string.Empty)
            {
                // The subquery names the PRINTS table explicitly; the NEW query later rewrites
                // that name to the A alias where the outer view is queried.
                whereClause += " and exists(SELECT 'TRUE' FROM SYS_TRAN WHERE " + this.TableName + ".TRAN_ID=SYS_TRAN.TRAN_ID AND SYS_TRAN.tran_sub_class = '" + this.mTran_sub_class + "')";
                whereorg += " and exists(SELECT 'TRUE' FROM SYS_TRAN WHERE " + this.TableName + ".TRAN_ID=SYS_TRAN.TRAN_ID AND SYS_TRAN.tran_sub_class = '" + this.mTran_sub_class + "')";
            }

            //Multi Organization
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                // When several organizations are in use, each clause also gets the organization
                // filter built from the DM_ORGANIZATION table in DataSet.
                whereClause += " AND " + Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);
                whereorg += " AND " + Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);
            }
            // Only the first NEW branch sees this status rule: rows whose STATUS_PRINTS equals
            // CHUA_PH or is empty are dropped.
            whereClause = whereClause + " and STATUS_PRINTS <> '" + ShareBusiness.Prints.SalePrintStatus.CHUA_PH + "' AND STATUS_PRINTS <> '' ";

            if (mMode == "NEW")
            {
                // First branch: documents in the VAT date range whose print type and receipt
                // method match and whose sale key is not yet in PRINTS_SUMMARY. PRINTS rows join
                // on PR_KEY_EINVOICE when it is not the empty Guid, else on PR_KEY. Amounts and
                // quantities are summed per document, tax rate and tax id. The second branch,
                // after UNION ALL, returns deleted documents whose sale key is already summarised
                // but whose PRINTS_DELETE row is not, with status forced to HUY_HD. EXISTS against
                // NOT EXISTS on PRINTS_SUMMARY makes the two branches disjoint for one sale key,
                // and the column order must match across both.
                SqlQuery = " select A.PR_KEY_CTU AS PR_KEY,PR_KEY_CTU AS PR_KEY_CTU,TRAN_ID, ORGANIZATION_ID,PR_DETAIL_ID,MAX(PR_DETAIL_NAME) AS PR_DETAIL_NAME,MAX(TAX_FILE_NUMBER) AS TAX_FILE_NUMBER," +
                    " PRINTS_ID,VAT_TRAN_SERIE AS PRINTS_SERIE, VAT_TRAN_NO, VAT_TRAN_DATE, MAX(B.STATUS_PRINTS) AS STATUS_PRINTS, MAX(TEMPLATE_SERIE) AS TEMPLATE_PRINTS, " +
                    " MAX(ITEM_ID) AS ITEM_ID,  TRAN_DATE, TRAN_NO,  SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, MAX(UNIT_PRICE) AS UNIT_PRICE, " +
                    " SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT, VAT_TAX_RATE, VAT_TAX_ID, STATUS,ADJUST_PR_KEY,"
                    + "REPLACE_PR_KEY,cast('" + System.Guid.Empty.ToString() + "' as uniqueidentifier) AS DELETE_PR_KEY  " +
                    " from SALE_ALL_DRAFT_VIEW A INNER JOIN (SELECT CASE WHEN PR_KEY_EINVOICE <> '" + System.Guid.Empty + "' THEN PR_KEY_EINVOICE ELSE PR_KEY END AS PR_KEY, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD" +
                    " FROM PRINTS WHERE VAT_TRAN_DATE >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " AND " + whereClause + " and vat_tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue) + " AND STATUS_PRINTS <> '' " +
                    "GROUP BY PR_KEY,PR_KEY_EINVOICE, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD) B ON A.PR_KEY_CTU = B.PR_KEY " +
                    " WHERE VAT_TRAN_DATE >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " AND " + whereClause.Replace(this.TableName + ".TRAN_ID", "A.TRAN_ID") + " and vat_tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue) + 
                    " AND EXISTS(SELECT 'TRUE' FROM DM_PRINTS WHERE PRINTS_ID = A.PRINTS_ID AND XML_TYPE = 'XMLTT78') " +
                    " AND EXISTS(SELECT 'TRUE' FROM PRINTS_RECEIPT_DETAIL LEFT JOIN PRINTS_RECEIPT ON PRINTS_RECEIPT_DETAIL.FR_KEY = PRINTS_RECEIPT.PR_KEY WHERE PRINTS_ID = A.PRINTS_ID AND PRINTS_RECEIPT_DETAIL.METHOD_FORM = 'CBTHOP') " +
                    " AND NOT EXISTS(SELECT 'TRUE' FROM PRINTS_SUMMARY WHERE PR_KEY_SALE = A.PR_KEY_CTU) " +
                    " GROUP BY A.PR_KEY_CTU, A.TRAN_ID, ORGANIZATION_ID,PR_DETAIL_ID, TRAN_DATE, TRAN_NO,A.PRINTS_ID,A.VAT_TRAN_SERIE,VAT_TRAN_NO, VAT_TRAN_DATE," +
                    "VAT_TAX_ID, VAT_TAX_RATE, ADJUST_PR_KEY,REPLACE_PR_KEY, STATUS " +
                    " UNION ALL " +
                    //Update PRINTS_SUMMARY

                    " select A.PR_KEY_CTU AS PR_KEY,A.PR_KEY_CTU AS PR_KEY_CTU,A.TRAN_ID, A.ORGANIZATION_ID,A.PR_DETAIL_ID,MAX(A.PR_DETAIL_NAME) AS PR_DETAIL_NAME,MAX(A.TAX_FILE_NUMBER) AS TAX_FILE_NUMBER," +
                    " A.PRINTS_ID,A.VAT_TRAN_SERIE AS PRINTS_SERIE, A.VAT_TRAN_NO, A.VAT_TRAN_DATE, '" + ShareBusiness.Prints.SalePrintStatus.HUY_HD + "' AS STATUS_PRINTS, MAX(A.TEMPLATE_SERIE) AS TEMPLATE_PRINTS, " +
                    " MAX(A.ITEM_ID) AS ITEM_ID,  A.TRAN_DATE, A.TRAN_NO,  SUM(A.AMOUNT) AS AMOUNT, SUM(A.QUANTITY) AS QUANTITY, MAX(A.UNIT_PRICE) AS UNIT_PRICE, " +
                    " SUM(A.VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, SUM(A.TOTAL_AMOUNT) AS TOTAL_AMOUNT, VAT_TAX_RATE, VAT_TAX_ID, STATUS,ADJUST_PR_KEY,"
                    + "REPLACE_PR_KEY,B.PR_KEY AS DELETE_PR_KEY  " +
                    " from SALE_ALL_DRAFT_VIEW A INNER JOIN PRINTS_DELETE B ON A.PR_KEY_CTU = B.FR_KEY" +
                    " WHERE B.TRAN_DATE >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " AND " + whereorg.Replace("ORGANIZATION_ID", "A.ORGANIZATION_ID").Replace(this.TableName + ".TRAN_ID", "A.TRAN_ID") + " and B.tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue) +
                    " AND EXISTS(SELECT 'TRUE' FROM DM_PRINTS WHERE PRINTS_ID = A.PRINTS_ID AND XML_TYPE = 'XMLTT78')" +
                    " AND EXISTS(SELECT 'TRUE' FROM PRINTS_RECEIPT_DETAIL LEFT JOIN PRINTS_RECEIPT ON PRINTS_RECEIPT_DETAIL.FR_KEY = PRINTS_RECEIPT.PR_KEY WHERE PRINTS_ID = A.PRINTS_ID AND PRINTS_RECEIPT_DETAIL.METHOD_FORM = 'CBTHOP') " +
                    " AND EXISTS(SELECT 'TRUE' FROM PRINTS_SUMMARY WHERE PR_KEY_SALE = A.PR_KEY_CTU) " +
                    " AND NOT EXISTS(SELECT 'TRUE' FROM PRINTS_SUMMARY WHERE DELETE_PR_KEY = B.PR_KEY)" +
                    " GROUP BY A.PR_KEY_CTU, A.TRAN_ID, A.ORGANIZATION_ID,A.PR_DETAIL_ID, A.TRAN_DATE, A.TRAN_NO,A.PRINTS_ID,A.VAT_TRAN_SERIE,A.VAT_TRAN_NO, A.VAT_TRAN_DATE," +
                    "A.VAT_TAX_ID, VAT_TAX_RATE, A.ADJUST_PR_KEY,A.REPLACE_PR_KEY, STATUS,B.PR_KEY ";
            }
            else if (mMode == "EDIT")
            {
                // EDIT mode reads the stored rows of one summary. In any other mode SqlQuery keeps
                // its previous value, which after LoadData is the empty schema query.
                SqlQuery = " select * FROM PRINTS_SUMMARY WHERE PR_KEY_SUMMARY = '" + this.mPr_Key_Summary + "'";
            }



            // Fills the DataSet table named by TableName; DataTable is then read back from DataSet
            // so it refers to the table that holds the new rows.
            DbMain.LoadDataSet(DbMain.GetSqlStringCommand(SqlQuery), DataSet, this.TableName);

            DataTable = DataSet.Tables[TableName];

            // Accepting changes marks the loaded rows as unchanged, so later edits are the only
            // pending changes.
            DataTable.AcceptChanges();

            // The indicator column is sized for the row count; for example, 1000 rows need room
            // for four digits.
            grid.SetIndicatorWidth(DataTable.Rows.Count);

            grid.ViewGrid.UpdateSummary();
        }

        public override void LoadTransaction(string tranid, object key)
        {
        }

        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            
        }


        

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }

        /// <summary>
        /// Puts a footer text for the current cell. An ORGANIZATION_ID cell shows the
        /// DM_ORGANIZATION value found for the cell text, and every other column clears the footer.
        /// </summary>
        public override void SetTextFooter()
        {
            try
            {
                string fieldName = grid.CurrentColumnName.ToUpper();
                // A null cell value makes ToString throw; the exception lands in the catch below
                // and the footer stays unchanged.
                string fieldValue = grid.CurrentCellValue.ToString();
                switch (fieldName)
                {
                    case "ORGANIZATION_ID":
                        {

                            grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_ORGANIZATION"], "DM_ORGANIZATION", fieldValue));
                            break;
                        }

                    default:
                        {
                            grid.SetTextFooter(string.Empty);
                            break;
                        }
                }
                grid.Refresh();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Both lookups are delegated to the same accounting type map, keyed by the dictionary
        /// table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// When a period is picked after loading, copies its date range, proposes the next summary
        /// number and, if AUTO_DATA_LISTING is on, reloads the grid.
        /// </summary>
        private void cboDataPeriod_ComboChange(object sender, Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // mIsFinishLoading blocks this work during construction, and a negative index
                // means no period is selected.
                if ((this.cboDataPeriod != null) && (cboDataPeriod.ComboBox.SelectedIndex >= 0) && (mIsFinishLoading))
                {
                    ReportPeriod item = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;
                    txtDay_Start.DateTime.EditValue = item.DayStart;
                    txtDay_End.DateTime.EditValue = item.DayEnd;
                    string period = string.Empty;
                    // The period text is reduced to a compact key. For "Quý 2 Năm yyyy", removing
                    // "Quý" and spaces and turning "Năm" into "/" gives "2/yyyy". The other period
                    // types are handled the same way below.
                    if (this.cboKy.ComboBox.EditValue.ToString() == "Q")
                    {
                        period = this.cboDataPeriod.ComboBox.EditValue.ToString().Replace("Quý", "").Replace("Năm", "/").Replace(" ", "").Trim();
                    }
                    else if (this.cboKy.ComboBox.EditValue.ToString() == "T")
                    {
                        // Monthly example: "Tháng 3 Năm yyyy" becomes "3/yyyy", six characters,
                        // and PadLeft(7,'0') makes it "03/yyyy"; a two-digit month is already
                        // seven characters and is left as is.
                        period = this.cboDataPeriod.ComboBox.EditValue.ToString().Replace("Tháng ", "").Replace("Năm", "/").Replace(" ", "").Trim().PadLeft(7, '0');
                    }
                    else
                    {
                        // Any period type other than Q or T uses the start date, formatted
                        // day/month/year.
                        period = ((DateTime)txtDay_Start.DateTime.EditValue).ToString("dd/MM/yyy");
                    }
                    // The number offered is one more than the summaries already counted for this
                    // period type, period and organization: with 2 already there, txtTran_No shows
                    // 3.
                    int summaryCount = 0;
                    summaryCount = PrintsExport.CoutPdfSummary(GARRERIAMain, this.cboKy.ComboBox.EditValue.ToString(), period, GARRERIAMain.UserInfo.OrganizationID);
                    this.txtTran_No.NumericTextBox.EditValue = summaryCount+1;
                    // Reloading only follows the period change when the AUTO_DATA_LISTING system
                    // setting is true.
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
                    {
                        Filter();
                    }
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Reloads only when the start date was actually changed and AUTO_DATA_LISTING is on;
        /// txtDay_End_Leave below follows the same rule.
        /// </summary>
        private void txtDay_Start_Leave(object sender, EventArgs e)
        {
            if (txtDay_Start.IsChanged)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
                {
                                Filter();
                }
            }
        }

        private void txtDay_End_Leave(object sender, EventArgs e)
        {
            if (txtDay_End.IsChanged)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
                {
                    Filter();
                }
            }
        }

        /// <summary>
        /// Collects the PR_KEY of each row whose ACTIVE value converts to 1, then closes the form.
        /// The list is replaced every time, and any conversion error, for example a missing or null
        /// ACTIVE value, goes to the exception manager before the form closes.
        /// </summary>
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            try
            {
                ListPr_Key_Detail = new List<System.Guid>();
                foreach (DataRow rowInvoice in DataTable.Rows)
                {
                    if(Convert.ToInt16(rowInvoice["ACTIVE"]) == 1)
                    {
                        ListPr_Key_Detail.Add((System.Guid)rowInvoice["PR_KEY"]);
                    }
                }
                this.Close();
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Both filter buttons share this pattern: errors raised while querying are reported
        /// through the exception manager rather than thrown.
        /// </summary>
        private void cmdFilter_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }


        /// <summary>
        /// Runs the control's own ID processing on leave; only the TXTPR_DETAIL_ID control also
        /// reloads the grid. A sender of any other type fails the cast and is reported as an
        /// exception; Control_Lookup follows the same path after ProcessLookup.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {

                ((Base.Controls.GARRERIANameIDCom)sender).ProcessMa();
                switch (((Base.Controls.GARRERIANameIDCom)sender).Name.ToUpper())
                {
                    case "TXTPR_DETAIL_ID":
                        Filter();
                        break;
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                switch (((Base.Controls.GARRERIANameIDCom)sender).Name.ToUpper())
                {
                    case "TXTPR_DETAIL_ID":
                        Filter();
                        break;

                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        #region "Override"
        /// <summary>
        /// Before opening the column customization form, the empty table is replaced with one
        /// carrying every PRINTS column. The grid columns are then cleared and rebuilt, so the
        /// customizer offers the full column set.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            // This discards any rows currently shown, since LoadAllFieldData clears the table and
            // loads schema only.
            LoadAllFieldData();

            grid.ViewGrid.Columns.Clear();

            BindGrid();

            LayoutGrid();

            return new CustomizationForm(this, grid, ftsmain);
        }
        #endregion

        /// <summary>
        /// Saves and sends the summary shown in the grid. A summary with status DRAFT, KOHOPLE or
        /// no status is validated, split and exported; any other status only refreshes the stored
        /// status using the message code. The success message appears only when every export
        /// returned true.
        /// </summary>
        private void cmdSentCQT_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens unless a data row is focused, even though the export uses the
                // whole table.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // Stays true only while every summary sent is accepted.
                    bool sent = true;
                    // GetStatusBTH is called up to three times with the same key, and each call
                    // compares one of the three accepted values.
                    if (PrintsExport.GetStatusBTH(GARRERIAMain, mPr_Key_Summary.ToString()) == "DRAFT" ||
                        PrintsExport.GetStatusBTH(GARRERIAMain, mPr_Key_Summary.ToString()) == "KOHOPLE" ||
                        PrintsExport.GetStatusBTH(GARRERIAMain, mPr_Key_Summary.ToString()) == string.Empty)
                    {
                        // A number is required when editing or when chkBSung is checked; a new
                        // first-time summary takes its numbers from the count instead.
                        if ((mMode != "NEW" || this.chkBSung.CheckBox.Checked) && Convert.ToInt64(this.txtTran_No.NumericTextBox.EditValue) == 0)
                        {
                            throw new GARRERIAException("NOT_EMPTY_TRAN_NO");
                        }
                        if (this.txtTen.Textbox.EditValue.ToString() == string.Empty)
                        {
                            throw new GARRERIAException("NOT_EMPTY_NAME");
                        }
                        // At least one of chkLDau and chkBSung has to be checked, otherwise the
                        // send stops with NOT_EMPTY_CHECK.
                        if (!this.chkLDau.CheckBox.Checked && !this.chkBSung.CheckBox.Checked)
                        {
                            throw new GARRERIAException("NOT_EMPTY_CHECK");
                        }
                        string saveFileName = string.Empty;
                        string saveFileNameInv = string.Empty;
                        string period = string.Empty;

                        // Each send writes into its own folder under the temp folder, named by a
                        // new Guid, so two sends never share files.
                        string guidSave = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();

                        if (this.cboKy.ComboBox.EditValue.ToString() == "Q")
                        {
                            period = this.cboDataPeriod.ComboBox.EditValue.ToString().Replace("Quý", "").Replace("Năm", "/").Replace(" ", "").Trim();
                        }
                        else if (this.cboKy.ComboBox.EditValue.ToString() == "T")
                        {
                            period = this.cboDataPeriod.ComboBox.EditValue.ToString().Replace("Tháng ", "").Replace("Năm", "/").Replace(" ", "").Trim().PadLeft(7, '0');
                        }
                        else
                        {
                            period = ((DateTime)txtDay_Start.DateTime.EditValue).ToString("dd/MM/yyy");
                        }

                        //check lap lai voi bo cap nhat lan dau
                        if ((mMode == "NEW") && PrintsExport.CheckSummaryNumber(GARRERIAMain, this.cboKy.ComboBox.EditValue.ToString(), period, mOrganizationId, Convert.ToInt32(this.txtTran_No.NumericTextBox.EditValue)) && !this.chkBSung.CheckBox.Checked)
                        {
                            // For a new summary, a number already used for this period and
                            // organization is accepted only as a supplement; without chkBSung the
                            // send stops here.
                            throw new GARRERIAException("NOT_EMPTY_CHECK_BSUNG");
                        }
                        // The folder is created only after all validation passes, so a rejected
                        // send leaves nothing on disk.
                        PrintsExport.CreateDirectory(guidSave);

                        // Both file names combine a new Guid with today's date, so the summary
                        // file and the invoice file always differ.
                        saveFileName = guidSave + "\\" + System.Guid.NewGuid().ToString() + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                        saveFileNameInv = guidSave + "\\" + System.Guid.NewGuid().ToString() + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                        // The first organization row is sent with every export; when no row is
                        // found, the export step is skipped entirely.
                        DataTable dtOrg = PrintsExport.GetPrintsByOrg(GARRERIAMain, mOrganizationId);
                        if (dtOrg.Rows.Count > 0)
                        {
                            if (mMode == "NEW")
                            {
                                // MAX_ROWS_BKTTH caps the rows per summary table. A value of 0
                                // makes the modulo below throw DivideByZeroException, which the
                                // outer catch reports.
                                Int32 numShow = (int)GARRERIAMain.SystemVars.GetSystemVar("MAX_ROWS_BKTTH");
                                Int32 iCount = Convert.ToInt32(Math.Floor(DataTable.Rows.Count / (double)numShow));

                                List<DataTable> ListDataTable = new List<DataTable>();

                                // Holds the chunk being filled; it is copied into ListDataTable
                                // whenever a new chunk starts and once more after the loop.
                                DataTable dtTestHD = null;
                                //ham check so hoa don
                                for (int i = 0; i < DataTable.Rows.Count; i++)
                                {


                                    // A new chunk starts at row 0 and every numShow rows. For
                                    // example, 250 rows with numShow 100 give chunks of 100, 100
                                    // and 50.
                                    if (i % numShow == 0)
                                    {
                                        if (dtTestHD != null)
                                        {
                                            dtTestHD.AcceptChanges();
                                            ListDataTable.Add(dtTestHD.Copy());
                                            dtTestHD.Clear();
                                        }
                                        // Clone copies only the schema, so each chunk starts empty
                                        // with the same columns as DataTable.
                                        dtTestHD = DataTable.Clone();
                                    }
                                    DataRow newDataRow = dtTestHD.NewRow();
                                    // The item array is cloned so the chunk row gets its own array
                                    // of values instead of sharing one with the source row.
                                    newDataRow.ItemArray = (object[])DataTable.Rows[i].ItemArray.Clone();
                                    dtTestHD.Rows.Add(newDataRow);
                                }
                                // The last, partial chunk is added only if it has rows; an empty
                                // DataTable yields no chunks and nothing is exported.
                                if (dtTestHD != null)
                                {
                                    if (dtTestHD.Rows.Count > 0)
                                    {
                                        dtTestHD.AcceptChanges();
                                        ListDataTable.Add(dtTestHD.Copy());
                                        dtTestHD.Clear();
                                    }
                                }
                                //ham check so hoa don
                                Int32 n = 0;
                                // Numbering continues from the summaries already counted for this
                                // period: with 2 existing and 3 chunks, the chunks get 3, 4 and 5.
                                n = PrintsExport.CoutPdfSummary(GARRERIAMain, this.cboKy.ComboBox.EditValue.ToString(), period, GARRERIAMain.UserInfo.OrganizationID);
                                foreach (DataTable rowInvoice in ListDataTable)
                                {
                                    Guid gui = Guid.NewGuid();
                                    // Each chunk gets its own Guid key, and n advances even for
                                    // supplements, although supplements use the typed number
                                    // instead of n.
                                    n = n + 1;
                                    // A supplement records and exports every chunk under the
                                    // number typed in txtTran_No. Otherwise each chunk is recorded
                                    // and exported under its own consecutive number n.
                                    if (this.chkBSung.CheckBox.Checked)
                                    {
                                        PrintsExport.UpdatePrints(GARRERIAMain, mMode, gui, rowInvoice, (DateTime)txtTran_Date.DateTime.EditValue, Convert.ToInt32(this.txtTran_No.NumericTextBox.EditValue), this.txtTen.Textbox.EditValue.ToString(),
                                            this.cboKy.ComboBox.EditValue.ToString(), period, Convert.ToInt16(this.chkLDau.CheckBox.EditValue), Convert.ToInt16(this.chkBSung.CheckBox.EditValue), Convert.ToInt16(this.txtSLan.NumericTextBox.EditValue),
                                            this.cboDataPeriod.ComboBox.EditValue.ToString(), Convert.ToDateTime(this.txtDay_Start.DateTime.EditValue), Convert.ToDateTime(this.txtDay_End.DateTime.EditValue));
                                        // ExportBTH is evaluated before "&& sent", so every chunk
                                        // is still exported after an earlier failure while sent
                                        // stays false.
                                        sent = PrintsExport.ExportBTH(GARRERIAMain, rowInvoice, saveFileName, saveFileNameInv, guidSave, this.txtTen.Textbox.EditValue.ToString()
                                                                        , Convert.ToInt32(this.txtTran_No.NumericTextBox.EditValue), (DateTime)txtTran_Date.DateTime.EditValue, this.cboKy.ComboBox.EditValue.ToString(), period, Convert.ToInt16(this.chkLDau.CheckBox.EditValue), Convert.ToInt16(this.txtSLan.NumericTextBox.EditValue), dtOrg.Rows[0],gui) && sent;
                                    }
                                    else
                                    {
                                        PrintsExport.UpdatePrints(GARRERIAMain, mMode, gui, rowInvoice, (DateTime)txtTran_Date.DateTime.EditValue, n, this.txtTen.Textbox.EditValue.ToString(),
                                            this.cboKy.ComboBox.EditValue.ToString(), period, Convert.ToInt16(this.chkLDau.CheckBox.EditValue), Convert.ToInt16(this.chkBSung.CheckBox.EditValue), Convert.ToInt16(this.txtSLan.NumericTextBox.EditValue),
                                            this.cboDataPeriod.ComboBox.EditValue.ToString(), Convert.ToDateTime(this.txtDay_Start.DateTime.EditValue), Convert.ToDateTime(this.txtDay_End.DateTime.EditValue));
                                        sent = PrintsExport.ExportBTH(GARRERIAMain, rowInvoice, saveFileName, saveFileNameInv, guidSave, this.txtTen.Textbox.EditValue.ToString()
                                                                        , n, (DateTime)txtTran_Date.DateTime.EditValue, this.cboKy.ComboBox.EditValue.ToString(), period, Convert.ToInt16(this.chkLDau.CheckBox.EditValue), Convert.ToInt16(this.txtSLan.NumericTextBox.EditValue), dtOrg.Rows[0], gui) && sent;
                                    }
                                }

                            }
                            else
                            {
                                // EDIT exports the whole table in one piece under the existing
                                // summary key and the typed number, without splitting and without
                                // calling UpdatePrints.
                                sent = PrintsExport.ExportBTH(GARRERIAMain, DataTable, saveFileName, saveFileNameInv, guidSave, this.txtTen.Textbox.EditValue.ToString()
                                                                , Convert.ToInt32(this.txtTran_No.NumericTextBox.EditValue), (DateTime)txtTran_Date.DateTime.EditValue, this.cboKy.ComboBox.EditValue.ToString(), period, Convert.ToInt16(this.chkLDau.CheckBox.EditValue), Convert.ToInt16(this.txtSLan.NumericTextBox.EditValue), dtOrg.Rows[0],mPr_Key_Summary);
                            }
                        }
                    }
                    else 
                    {
                        // For a summary that already has a message code, the current status is
                        // passed back to UpdateBTH together with that code; with no code nothing
                        // is updated.
                        if (PrintsExport.GetMGDichBTH(GARRERIAMain, mPr_Key_Summary.ToString())!=string.Empty)
                        {
                            var tthai = PrintsExport.GetStatusBTH(GARRERIAMain, mPr_Key_Summary.ToString());
                            PrintsExport.UpdateBTH(GARRERIAMain, PrintsExport.GetMGDichBTH(GARRERIAMain, mPr_Key_Summary.ToString()), mPr_Key_Summary.ToString(), tthai);
                        }
                    }
                    // sent starts true, so the refresh path above also ends with the success
                    // message.
                    if (sent)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_SENT_SUMMARY_SUCCESSFUL"));
                    }
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Checking or unchecking chkBSung always clears chkLDau, and the number box is editable
        /// only while chkBSung is checked.
        /// </summary>
        private void chkBSung_CheckedChanged(object sender, EventArgs e)
        {
            this.chkLDau.CheckBox.Checked = false;
            if (this.chkBSung.CheckBox.Checked)
            {
                this.txtTran_No.Enabled = true;
            }
            else
            {
                this.txtTran_No.Enabled = false;
            }
        }

        /// <summary>
        /// Any change to chkLDau clears chkBSung and resets the count to 0.
        /// </summary>
        private void chkLDau_CheckedChanged(object sender, EventArgs e)
        {
            this.chkBSung.CheckBox.Checked = false;
            this.txtSLan.NumericTextBox.EditValue = 0;
        }

        /// <summary>
        /// After a number is entered, checks that this number already exists for the period and
        /// organization. If it does, the next supplement count is proposed; otherwise
        /// NOT_EXITS_NUMBER is thrown, and since it is not caught here it leaves the Validated
        /// event.
        /// </summary>
        private void txtTran_No_Validated(object sender, EventArgs e)
        {
            string period = string.Empty;
            if (this.cboKy.ComboBox.EditValue.ToString() == "Q")
            {
                period = this.cboDataPeriod.ComboBox.EditValue.ToString().Replace("Quý", "").Replace("Năm", "/").Replace(" ", "").Trim();
            }
            else if (this.cboKy.ComboBox.EditValue.ToString() == "T")
            {
                period = this.cboDataPeriod.ComboBox.EditValue.ToString().Replace("Tháng ", "").Replace("Năm", "/").Replace(" ", "").Trim().PadLeft(7, '0');
            }
            else
            {
                period = ((DateTime)txtDay_Start.DateTime.EditValue).ToString("dd/MM/yyy");
            }
            // The period key is built the same way as in cboDataPeriod_ComboChange, so both
            // handlers look up the same stored value.
            if (PrintsExport.CheckSummaryNumber(GARRERIAMain, this.cboKy.ComboBox.EditValue.ToString(), period, GARRERIAMain.UserInfo.OrganizationID, Convert.ToInt32(this.txtTran_No.NumericTextBox.EditValue)))
            {
                Int32 supplementCount = 0;
                supplementCount = PrintsExport.CoutPdfSummaryBS(GARRERIAMain, this.cboKy.ComboBox.EditValue.ToString(), period, GARRERIAMain.UserInfo.OrganizationID, Convert.ToInt32(this.txtTran_No.NumericTextBox.EditValue));
                // The count box gets the existing supplement count plus one: 0 gives 1, and 2
                // gives 3.
                if (supplementCount == 0)
                {
                    this.txtSLan.NumericTextBox.EditValue = 1;
                }
                else
                {
                    this.txtSLan.NumericTextBox.EditValue = supplementCount + 1;
                }
                // An existing number means this is not a first-time summary, so chkLDau is
                // cleared.
                this.chkLDau.CheckBox.Checked = false;
            }
            else
            {
                throw new GARRERIAException("NOT_EXITS_NUMBER");
            }
        }

        /// <summary>
        /// Generates NumberRecord test message files from the focused row, each with its own
        /// sequence value, then reloads the grid and reports success.
        /// </summary>
        private void cmdCreateTD_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow rowCurrent = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    // Convert.ToInt16 throws OverflowException for values outside the Int16 range;
                    // a value of 0 or below skips the loop but still reloads and shows the
                    // message.
                    Int16 NumberRecord = Convert.ToInt16(this.txtNumber_Record.NumericTextBox.EditValue);
                    Int32 istart = 0;
                    Int32 ishow = 0;
                    bool IsEnd = false;
                    // IsEnd is true only on the last pass, so WriteFileTestHN knows which content
                    // is final.
                    for (int ik = 1; ik <= NumberRecord; ik++)
                    {
                        if (ik == NumberRecord)
                        {
                            IsEnd = true;
                        }
                        else
                        {
                            IsEnd = false;
                        }

                        // Only 5, 10, 15, 20 and 30 set the start and sequence values; for 10,
                        // istart is 5001 and ishow runs 6 to 15. Any other count leaves both at 0
                        // and the label empty.
                        if (NumberRecord == 5)
                        {
                            istart = 1;
                            ishow = ik;
                        }
                        if (NumberRecord == 10)
                        {
                            istart = 5001;
                            ishow = 5+ik;
                        }
                        if (NumberRecord == 15)
                        {
                            istart = 15002;
                            ishow = 15+ik;
                        }
                        if (NumberRecord == 20)
                        {
                            istart = 30003;
                            ishow = 30 + ik;
                        }
                        if (NumberRecord == 30)
                        {
                            istart = 50003;
                            ishow = 50 + ik;
                        }
                        string period = string.Empty;
                        string content = string.Empty;
                        if (this.cboKy.ComboBox.EditValue.ToString() == "Q")
                        {
                            period = this.cboDataPeriod.ComboBox.EditValue.ToString().Replace("Quý", "").Replace("Năm", "/").Replace(" ", "").Trim();
                        }
                        else if (this.cboKy.ComboBox.EditValue.ToString() == "T")
                        {
                            period = this.cboDataPeriod.ComboBox.EditValue.ToString().Replace("Tháng ", "").Replace("Năm", "/").Replace(" ", "").Trim().PadLeft(7, '0');
                        }
                        else
                        {
                            period = ((DateTime)txtDay_Start.DateTime.EditValue).ToString("dd/MM/yyy");
                        }
                        // The content depends on the focused row, the header fields and the period
                        // key computed for this pass.
                        content = PrintsExport.GenBTHAuto(GARRERIAMain, rowCurrent,this.txtTen.Textbox.EditValue.ToString()
                                                                        ,ishow, istart, (DateTime)txtTran_Date.DateTime.EditValue, this.cboKy.ComboBox.EditValue.ToString(), period, Convert.ToInt16(this.chkLDau.CheckBox.EditValue), Convert.ToInt16(this.txtSLan.NumericTextBox.EditValue));
                        // The label passed with the file follows the same five counts as the start
                        // values above.
                        var mes = "";
                        if (NumberRecord == 5)
                        {
                            mes = "TESTBK5";
                        }
                        if (NumberRecord == 10)
                        {
                            mes = "TESTBK10";
                        }
                        if (NumberRecord == 15)
                        {
                            mes = "TESTBK15";
                        }
                        if (NumberRecord == 20)
                        {
                            mes = "TESTBK20";
                        }
                        if (NumberRecord == 30)
                        {
                            mes = "TESTBK30";
                        }
                        PrintsExport.WriteFileTestHN(content, mes, IsEnd);
                    }
                    // The grid is reloaded and refocused after all files are written, and the
                    // success message comes last.
                    Filter();
                    grid.Focus();
                    grid.Refresh();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_GEN_SUCCESSFUL"));
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        private void cmdTestHN_Click(object sender, EventArgs e)
        {
        }

        private void txtNumber_Record_Validated(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces DataTable with an empty table holding every PRINTS column plus the computed
        /// columns, for use by the grid customizer.
        /// </summary>
        private void LoadAllFieldData()
        {
            DataTable.Clear();
            // The old table is removed from DataSet first so the load below creates the table
            // under the same name with the wider schema.
            DataSet.Tables.Remove(DataTable);

            // WHERE 1=0 again returns schema only, and BATCH_NO is also exposed as VAT_TRAN_NO to
            // match the column names used by the listing query.
            SqlQuery = "select " + this.TableName + ".*, cast(0 as smallint) AS TAG, cast(0 as smallint) AS TAG_MAIL, '' AS INVOICE_VIEW,'' AS CONTACT_PERSON, '' AS EMAIL, BATCH_NO AS VAT_TRAN_NO, BATCH_NO_OLD AS VAT_TRAN_NO_OLD, '' AS ADJUST_TRAN_NO " +
                " from " + this.TableName + " where 1=0 ";

            DbMain.LoadDataSet(DbMain.GetSqlStringCommand(SqlQuery), DataSet, this.TableName);

            // Points DataTable at the new table so BindGrid binds the wider schema.
            DataTable = DataSet.Tables[TableName];

            grid.SetIndicatorWidth(DataTable.Rows.Count);

            grid.ViewGrid.UpdateSummary();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then hands over to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their events. groupControl holds the period type, period,
        /// date range, filter and test-message controls, and groupFilter holds the summary header
        /// fields and the send button. Each BeginInit and SuspendLayout at the top is matched by
        /// EndInit and ResumeLayout at the end, and "&amp;&amp;" in a button text shows a single
        /// ampersand.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDay_End = new Base.Controls.GARRERIADateCom();
            this.txtDay_Start = new Base.Controls.GARRERIADateCom();
            this.cboDataPeriod = new Base.Controls.GARRERIASingleComboCom();
            this.groupFilter = new Base.Controls.GARRERIAShadowPanel();
            this.txtTran_Date = new Base.Controls.GARRERIADateCom();
            this.txtTen = new Base.Controls.GARRERIATextCom();
            this.txtTran_No = new Base.Controls.GARRERIANumericCom();
            this.chkLDau = new Base.Controls.GARRERIACheckCom();
            this.chkBSung = new Base.Controls.GARRERIACheckCom();
            this.txtSLan = new Base.Controls.GARRERIANumericCom();
            this.cmdSentCQT = new Base.Controls.GARRERIAButton();
            this.cmdCreateTD = new Base.Controls.GARRERIAButton();
            this.txtNumber_Record = new Base.Controls.GARRERIANumericCom();
            this.cmdFilter = new Base.Controls.GARRERIAButton();
            this.btnFilter = new Base.Controls.GARRERIAButton();
            this.cboKy = new Base.Controls.GARRERIAComboCom();
            this.cmdTestHN = new Base.Controls.GARRERIAButton();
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

            this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl.Controls.Add(this.cboKy);
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.Controls.Add(this.btnFilter);
            this.groupControl.Controls.Add(this.cmdCreateTD);
            this.groupControl.Controls.Add(this.txtNumber_Record);
            this.groupControl.Controls.Add(this.cmdTestHN);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.None;
            this.groupControl.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.groupControl.NoBorderColor = false;
            this.groupControl.Size = new System.Drawing.Size(1534, 69);

            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.toolbar.Size = new System.Drawing.Size(1710, 32);

            this.groupGrid.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupGrid.Size = new System.Drawing.Size(1710, 489);

            this.palMain.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palMain.Size = new System.Drawing.Size(1710, 489);

            this.palFill.Location = new System.Drawing.Point(109, 0);
            this.palFill.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palFill.Size = new System.Drawing.Size(1601, 489);

            this.groupBottom.Location = new System.Drawing.Point(0, 445);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupBottom.Size = new System.Drawing.Size(1601, 44);

            this.groupBox.Controls.Add(this.groupFilter);
            this.groupBox.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupBox.Size = new System.Drawing.Size(1601, 130);
            this.groupBox.Controls.SetChildIndex(this.groupFilter, 0);
            this.groupBox.Controls.SetChildIndex(this.groupControl, 0);

            this.palLeft.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palLeft.Size = new System.Drawing.Size(109, 489);

            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 93;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(801, 7);
            this.txtDay_End.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(195, 25);
            this.txtDay_End.TabIndex = 5;
            this.txtDay_End.Text = "Đến ngày:";
            this.txtDay_End.Leave += new System.EventHandler(this.txtDay_End_Leave);

            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 93;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(600, 7);
            this.txtDay_Start.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(195, 25);
            this.txtDay_Start.TabIndex = 4;
            this.txtDay_Start.Text = "Từ ngày:";
            this.txtDay_Start.Leave += new System.EventHandler(this.txtDay_Start_Leave);

            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 93;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(309, 6);
            this.cboDataPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(288, 25);
            this.cboDataPeriod.TabIndex = 2;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);

            this.groupFilter.BorderColor = System.Drawing.Color.Empty;
            this.groupFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupFilter.Controls.Add(this.txtTran_Date);
            this.groupFilter.Controls.Add(this.txtTen);
            this.groupFilter.Controls.Add(this.txtTran_No);
            this.groupFilter.Controls.Add(this.chkLDau);
            this.groupFilter.Controls.Add(this.chkBSung);
            this.groupFilter.Controls.Add(this.txtSLan);
            this.groupFilter.Controls.Add(this.cmdSentCQT);
            this.groupFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupFilter.Location = new System.Drawing.Point(0, 77);
            this.groupFilter.Margin = new System.Windows.Forms.Padding(4);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.NoBorderColor = true;
            this.groupFilter.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupFilter.ShowCaption = false;
            this.groupFilter.Size = new System.Drawing.Size(1601, 53);
            this.groupFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.TabIndex = 24;

            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelLength = 93;
            this.txtTran_Date.LabelText = "Ngày lập:";
            this.txtTran_Date.Location = new System.Drawing.Point(13, 8);
            this.txtTran_Date.Margin = new System.Windows.Forms.Padding(4);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(195, 25);
            this.txtTran_Date.TabIndex = 5;
            this.txtTran_Date.Text = "Ngày lập:";

            this.txtTen.BackColor = System.Drawing.Color.Transparent;
            this.txtTen.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTen.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTen.HelpText = "";
            this.txtTen.LabelText = "Tên:";
            this.txtTen.Location = new System.Drawing.Point(215, 8);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(511, 26);
            this.txtTen.TabIndex = 63;
            this.txtTen.Text = "Tên:";

            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.IsChanged = false;
            this.txtTran_No.LabelText = "Số:";
            this.txtTran_No.Location = new System.Drawing.Point(731, 8);
            this.txtTran_No.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTran_No.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(167, 27);
            this.txtTran_No.TabIndex = 64;
            this.txtTran_No.Text = "Số:";
            this.txtTran_No.Validated += new System.EventHandler(this.txtTran_No_Validated);

            this.chkLDau.BackColor = System.Drawing.Color.Transparent;
            this.chkLDau.HelpText = "";
            this.chkLDau.LabelLenght = 106;
            this.chkLDau.LabelText = "Lần đầu:";
            this.chkLDau.Location = new System.Drawing.Point(904, 9);
            this.chkLDau.Name = "chkLDau";
            this.chkLDau.Size = new System.Drawing.Size(126, 24);
            this.chkLDau.TabIndex = 65;
            this.chkLDau.Text = "Lần đầu:";
            this.chkLDau.CheckedChanged += new System.EventHandler(this.chkLDau_CheckedChanged);

            this.chkBSung.BackColor = System.Drawing.Color.Transparent;
            this.chkBSung.HelpText = "";
            this.chkBSung.LabelLenght = 106;
            this.chkBSung.LabelText = "Bổ sung:";
            this.chkBSung.Location = new System.Drawing.Point(1036, 8);
            this.chkBSung.Name = "chkBSung";
            this.chkBSung.Size = new System.Drawing.Size(126, 24);
            this.chkBSung.TabIndex = 66;
            this.chkBSung.Text = "Bổ sung:";
            this.chkBSung.CheckedChanged += new System.EventHandler(this.chkBSung_CheckedChanged);

            this.txtSLan.BackColor = System.Drawing.Color.Transparent;
            this.txtSLan.HelpText = "";
            this.txtSLan.IsChanged = false;
            this.txtSLan.LabelText = "Số lần:";
            this.txtSLan.Location = new System.Drawing.Point(1168, 7);
            this.txtSLan.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSLan.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSLan.Name = "txtSLan";
            this.txtSLan.Size = new System.Drawing.Size(167, 27);
            this.txtSLan.TabIndex = 65;
            this.txtSLan.Text = "Số lần:";

            this.cmdSentCQT.HelpText = "";
            this.cmdSentCQT.Location = new System.Drawing.Point(1342, 9);
            this.cmdSentCQT.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSentCQT.Name = "cmdSentCQT";
            this.cmdSentCQT.Size = new System.Drawing.Size(118, 27);
            this.cmdSentCQT.TabIndex = 63;
            this.cmdSentCQT.Text = "Lưu&&Gửi CQT";
            this.cmdSentCQT.Click += new System.EventHandler(this.cmdSentCQT_Click);

            this.cmdCreateTD.HelpText = "";
            this.cmdCreateTD.Location = new System.Drawing.Point(1020, 36);
            this.cmdCreateTD.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateTD.Name = "cmdCreateTD";
            this.cmdCreateTD.Size = new System.Drawing.Size(118, 27);
            this.cmdCreateTD.TabIndex = 67;
            this.cmdCreateTD.Text = "Tạo thông điệp";
            this.cmdCreateTD.Click += new System.EventHandler(this.cmdCreateTD_Click);

            this.txtNumber_Record.BackColor = System.Drawing.Color.Transparent;
            this.txtNumber_Record.HelpText = "";
            this.txtNumber_Record.IsChanged = false;
            this.txtNumber_Record.LabelText = "Số bản ghi";
            this.txtNumber_Record.Location = new System.Drawing.Point(1145, 35);
            this.txtNumber_Record.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNumber_Record.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNumber_Record.Name = "txtNumber_Record";
            this.txtNumber_Record.Size = new System.Drawing.Size(160, 28);
            this.txtNumber_Record.TabIndex = 68;
            this.txtNumber_Record.Text = "Số bản ghi";
            this.txtNumber_Record.Validated += new System.EventHandler(this.txtNumber_Record_Validated);

            this.cmdFilter.HelpText = "";
            this.cmdFilter.Location = new System.Drawing.Point(759, 3);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(69, 22);
            this.cmdFilter.TabIndex = 58;
            this.cmdFilter.Text = "Tìm kiếm";
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);

            this.btnFilter.HelpText = "";
            this.btnFilter.Location = new System.Drawing.Point(1020, 7);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(252, 27);
            this.btnFilter.TabIndex = 62;
            this.btnFilter.Text = "Tìm kiếm";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);

            this.cboKy.BackColor = System.Drawing.Color.Transparent;
            this.cboKy.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboKy.HelpText = "";
            this.cboKy.IsChanged = false;
            this.cboKy.LabelLength = 147;
            this.cboKy.LabelText = "Chọn kỳ tổng hợp:";
            this.cboKy.Location = new System.Drawing.Point(13, 7);
            this.cboKy.Margin = new System.Windows.Forms.Padding(4);
            this.cboKy.Name = "cboKy";
            this.cboKy.Size = new System.Drawing.Size(288, 25);
            this.cboKy.TabIndex = 60;
            this.cboKy.Text = "Chọn kỳ tổng hợp:";

            this.cmdTestHN.HelpText = "";
            this.cmdTestHN.Location = new System.Drawing.Point(1312, 35);
            this.cmdTestHN.Margin = new System.Windows.Forms.Padding(4);
            this.cmdTestHN.Name = "cmdTestHN";
            this.cmdTestHN.Size = new System.Drawing.Size(118, 27);
            this.cmdTestHN.TabIndex = 69;
            this.cmdTestHN.Text = "Test Hiệu Năng";
            this.cmdTestHN.Click += new System.EventHandler(this.cmdTestHN_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1710, 521);
            this.ControlBox = true;
            this.Margin = new System.Windows.Forms.Padding(12, 14, 12, 14);
            this.Name = "FrmSale_Summary_Listing";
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

    }
}
