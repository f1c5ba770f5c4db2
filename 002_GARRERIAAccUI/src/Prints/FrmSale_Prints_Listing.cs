/*
 * Lists e-invoice records joined to their sales vouchers for a date range and lets the user filter
 * them by customer and by status, then issue, cancel, mail, convert, post or re-export them. Each
 * full constructor runs a fixed chain: LoadData builds an empty PRINTS-shaped table and its lookup
 * tables, LoadFields and BindGrid define the grid columns, and SetControls fills the filter
 * controls. After that, Filter replaces the table's rows from one SQL query. The mIs_all and
 * mIs_list flags are fixed at construction and decide which grid columns are editable and whether
 * a button works on ticked rows or on the focused row. Action handlers load each row's voucher
 * through SaleManager or Pos_SaleManager, picked by the SYS_TRAN TRAN_CLASS, pass it to
 * PrintsExport helpers that build XML or PDF files in a fresh temp folder, and then call Filter so
 * the grid shows the new statuses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccBusiness.Sale;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Layout;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccUI.Prints
{
    public partial class FrmSale_Prints_Listing : FrmBase2Listing
    {
        
        #region private declaretion variables
        /// <summary>
        /// Filled by cmdSelect_Click with the PR_KEY of every row whose TAG is 1, just before the
        /// form closes, so a caller can read the chosen keys once the form is gone. It stays null
        /// until that handler runs, and each run builds a new list that replaces the earlier one.
        /// </summary>
        public List<Guid> ListPr_Key_Detail;
        /// <summary>
        /// Set by every constructor. When it is not empty and mFilter is empty, Filter limits both
        /// query fragments to transactions whose SYS_TRAN tran_sub_class equals it. The
        /// constructors may also append it to Name when no tran_id is given.
        /// </summary>
        private string mTran_sub_class = string.Empty;
        /// <summary>
        /// Read first by Filter. When it is not empty it is appended as raw SQL to both
        /// where-fragments, and the sub-class condition is then left out.
        /// </summary>
        private string mFilter = string.Empty;
        private string mPrDetailID = string.Empty;
        private bool linkPurchase;
        /// <summary>
        /// False until the last line of a constructor. Filter, cboDataPeriod_ComboChange and
        /// cboStatus_Convert_ComboChange do nothing while it is false, so control events raised
        /// during setup do not query the database.
        /// </summary>
        private bool mIsFinishLoading;
        private string mFieldList = string.Empty;
        DataSet ds = new DataSet();
        private int mMaxDays;
        private bool mIsReturn;
        private bool mByTransaction;
        /// <summary>
        /// Batch mode. The action buttons process ticked (TAG = 1) or selected rows instead of only
        /// the focused row, and SetControls makes TAG, TAG_MAIL, CONTACT_PERSON and EMAIL editable
        /// in the grid.
        /// </summary>
        private bool mIs_all;
        /// <summary>
        /// Set only by the eight-argument constructor. When it is true, Name gets the _LIST_
        /// suffix. SetControls gives the same editable columns as in the default mode.
        /// </summary>
        private bool mIs_list;
        private string DisplayName;
        private string MailFrom;
        private string MailPassWord;
        private string host;
        private int port;
        private Database mDbLastYear;
        #endregion

        #region "Init"

        /// <summary>
        /// Hàm khởi tạo phương thức được sử dụng để Khởi tạo Form
        /// </summary>
        public FrmSale_Prints_Listing()
        {
            // Builds only the designer controls. None of the data setup done by the other
            // constructors runs here, so the grid, the combos and the date boxes stay unbound.
            InitializeComponent();
        }

        /// <summary>
        /// Hàm Khởi tạo lớp
        /// </summary>
        /// <param name="ftsmain">
        /// Đối tượng được sử dụng từ lớp GARRERIAMain dùng để liên kết các chức năng
        /// của AccFW
        /// </param>
        /// <param name="salemanager"> Khai báo thường không tác dụng </param>
        /// <param name="tran_class">
        /// Chuỗi chứa mã giao dịch cần tạo mới, hoặc tìm kiếm
        /// </param>
        /// <param name="tran_sub_class">
        /// Chuỗi chứa mã lớp con giao dịch cần tạo mới, hoặc tìm kiếm
        /// </param>
        /// <param name="tran_id">
        /// Chuỗi chứa mã giao dịch cần tạo mới, hoặc tìm kiếm
        /// </param>
        /// <param name="Dialog">
        /// Cờ xác định cửa sổ sẽ được mở với chế độ kiểu nào (Modal
        /// hay Non-Modal đối với ShowDiaog)
        /// </param>
        public FrmSale_Prints_Listing(GARRERIAMain ftsmain, ManagerBase salemanager,
                                      string tran_class, string tran_sub_class, string tran_id, Boolean Dialog)
            : base(ftsmain, salemanager, tran_class,tran_id, Dialog)
        {
            // Kept for Filter's sub-class condition and for the Name suffix built just below.
            mTran_sub_class = tran_sub_class;

            InitializeComponent();
            // TableName must be set before LoadData, which stores the schema table under this
            // name, and before LoadFields, which asks for field info of this table.
            TableName = "PRINTS";

            // InitializeComponent sets Name to the form's class name; the suffix added here
            // becomes the key under which GetFieldList and SetControls look up grid metadata. With
            // tran_id "HD" the result is FRMSALE_PRINTS_LISTING_HD. tran_id takes priority over
            // tran_sub_class when both are given, and with neither, Name is left as the designer
            // set it.
            if (!string.IsNullOrEmpty(tran_id))
                Name = Name.ToUpper() + "_" + tran_id;
            else if (!string.IsNullOrEmpty(mTran_sub_class))
                Name = Name.ToUpper() + "_" + mTran_sub_class;


            // The order matters. LoadData creates the DataSet and DataTable that BindGrid binds.
            // LoadFields fills FieldCollection, which BindGrid reads through GetFieldInfo.
            // SetControls loops over grid columns that only exist once BindGrid has run.
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();

            //Check Security when Loading
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_LISTING, DataAction.ViewAction,
                                                  string.Empty);
           
            // mIsFinishLoading is still false at this point, so this call returns at Filter's
            // guard without querying. Rows appear after the first Filter started by the user or by
            // an event once loading has finished.
            Filter();
            // Multi-select lets GetSelectedRows return several rows; cmdConvert_Click,
            // cmdPostStatus_Click and cmdCancel_Click walk that selection in batch mode.
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            // Set last, so filter and combo events raised while the form was being set up were
            // ignored.
            mIsFinishLoading = true;
        }

        /// <summary>
        /// Same setup as the six-argument constructor, plus is_all for batch mode. The Name suffix
        /// becomes _ALL_ followed by tran_id or the sub-class, so grid metadata for batch forms is
        /// kept under a different key than for single-row forms.
        /// </summary>
        public FrmSale_Prints_Listing(GARRERIAMain ftsmain, ManagerBase salemanager,
                                      string tran_class, string tran_sub_class, string tran_id,bool is_all, Boolean Dialog)
            : base(ftsmain, salemanager, tran_class, tran_id, Dialog)
        {
            mTran_sub_class = tran_sub_class;
            mIs_all = is_all;

            InitializeComponent();
            TableName = "PRINTS";
            // With tran_id "HD" Name becomes FRMSALE_PRINTS_LISTING_ALL_HD; with only
            // tran_sub_class "S1" it becomes FRMSALE_PRINTS_LISTING_ALL_S1.
            if (!string.IsNullOrEmpty(tran_id))
                Name = Name.ToUpper() + "_ALL_" + tran_id;
            else if (!string.IsNullOrEmpty(mTran_sub_class))
                Name = Name.ToUpper() + "_ALL_" + mTran_sub_class;

            
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();

            //Check Security when Loading
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_LISTING, DataAction.ViewAction,
                                                  string.Empty);
            
            Filter();
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            mIsFinishLoading = true;
        }

        /// <summary>
        /// Adds is_list to the batch constructor. The _LIST_ suffix is added only when is_list is
        /// true. With is_list false, Name stays as InitializeComponent set it, even if tran_id or
        /// tran_sub_class is given.
        /// </summary>
        public FrmSale_Prints_Listing(GARRERIAMain ftsmain, ManagerBase salemanager,
                                      string tran_class, string tran_sub_class, string tran_id, bool is_all, bool is_list, Boolean Dialog)
            : base(ftsmain, salemanager, tran_class, tran_id, Dialog)
        {
            mTran_sub_class = tran_sub_class;
            mIs_all = is_all;
            mIs_list = is_list;

            InitializeComponent();
            TableName = "PRINTS";
            // A tran_id with is_list false adds no suffix, and the sub-class branch is not tried
            // in that case either.
            if (!string.IsNullOrEmpty(tran_id))
            {
                if (mIs_list == true)
                {
                    Name = Name.ToUpper() + "_LIST_" + tran_id;
                }
            }
            else if (!string.IsNullOrEmpty(mTran_sub_class) && mIs_list == true)
                Name = Name.ToUpper() + "_LIST_" + mTran_sub_class;


            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();

            //Check Security when Loading
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_LISTING, DataAction.ViewAction,
                                                  string.Empty);
            
            Filter();
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            mIsFinishLoading = true;
        }

        /// <summary>
        /// Lấy danh sách trường
        /// </summary>
        private void GetFieldList()
        {
            // Builds mFieldList, a comma-separated column list. It always starts with
            // PR_KEY,TRAN_ID and then gets each column that SYS_GRIDINFO marks visible for this
            // form's Name and that also has a FieldInfo in FieldCollection.
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand
                    ("SELECT * FROM SYS_GRIDINFO WHERE VISIBLE=1 AND FORM_NAME=@FORM_NAME");
            // Name carries the constructor's suffix, so each suffix variant reads its own
            // SYS_GRIDINFO rows.
            AddParameter(command, "@FORM_NAME", Name);
            DataTable tmpDataTable = GARRERIAMain.DbMain.LoadDataTable(command, "SYS_GRIDINFO");
            mFieldList = "PR_KEY,TRAN_ID";

            // Example: visible rows PR_KEY, TRAN_NO and XYZ, where XYZ has no FieldInfo, give
            // "PR_KEY,TRAN_ID,TRAN_NO". Only PR_KEY is skipped, so a TRAN_ID row in SYS_GRIDINFO
            // would be appended a second time.
            foreach (DataRow rowField in tmpDataTable.Rows)
            {
                if (rowField["COLUMN_NAME"].ToString() != "PR_KEY")
                {
                    if (GetFieldInfo(rowField["COLUMN_NAME"].ToString()) != null)
                    {
                        mFieldList += "," + rowField["COLUMN_NAME"].ToString().Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Adds a provider-neutral parameter created by the command itself. A null value becomes
        /// DBNull.Value, which is how ADO.NET sends SQL NULL; a plain null would leave the
        /// parameter without a value.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        #endregion

        #region Form Layout
        /// <summary>
        /// Gọi hàm Layout Form
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, so the visibility settings below override whatever it
            // applied.
            base.LoadLayout(ftsmain);

            // With no Tran_Id, or in FIND mode, the New button is hidden. Otherwise it is shown
            // and the window opens maximized.
            if (Tran_Id == string.Empty || Mode == FindMode.FIND)
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

                this.WindowState = FormWindowState.Maximized;


            }

            // Both panels are forced visible: groupControl holds the filter fields and groupFilter
            // holds the action buttons.
            groupControl.Visible = true;

             groupFilter.Visible = true;
        }

        /// <summary>
        /// Sắp xếp lại toạ độ các Control cho phù hợp
        /// </summary>
        public override void LayoutItems()
        {
            // Three flow layouts arrange the children of groupBox, groupFilter and groupControl,
            // all left-aligned with 3-pixel top and bottom margins and a 5-pixel left margin.
            // groupBox uses no horizontal gap because it contains the two panels; the button and
            // filter panels put 3 pixels between controls.
            FlowLayout layoutGroupObject = new FlowLayout();
            layoutGroupObject.Alignment = FlowAlignment.Near;
            layoutGroupObject.TopMargin = 3;
            layoutGroupObject.BottomMargin = 3;
            layoutGroupObject.HorzNearMargin = 5;
            layoutGroupObject.VGap = 1;
            layoutGroupObject.HGap = 0;
            layoutGroupObject.ContainerControl = groupBox;
            layoutGroupObject.AutoHeight = true;
            layoutGroupObject.AutoLayout = true;

            FlowLayout layoutGroupObject2 = new FlowLayout();
            layoutGroupObject2.Alignment = FlowAlignment.Near;
            layoutGroupObject2.TopMargin = 3;
            layoutGroupObject2.BottomMargin = 3;
            layoutGroupObject2.HorzNearMargin = 5;
            layoutGroupObject2.VGap = 1;
            layoutGroupObject2.HGap = 3;
            layoutGroupObject2.ContainerControl = groupFilter;
            layoutGroupObject2.AutoHeight = true;
            layoutGroupObject2.AutoLayout = true;

            FlowLayout layoutGroupObject3 = new FlowLayout();
            layoutGroupObject3.Alignment = FlowAlignment.Near;
            layoutGroupObject3.TopMargin = 3;
            layoutGroupObject3.BottomMargin = 3;
            layoutGroupObject3.HorzNearMargin = 5;
            layoutGroupObject3.VGap = 1;
            layoutGroupObject3.HGap = 3;
            layoutGroupObject3.ContainerControl = groupControl;
            layoutGroupObject3.AutoHeight = true;
            layoutGroupObject3.AutoLayout = true;
        }

        #endregion

        #region Form Events
        /// <summary>
        /// This procedure uses to retrieve data of system
        /// </summary>
        public override void LoadData()
        {
            // A new DataSet is created on every call, so lookup tables loaded earlier are dropped
            // and loaded again below. The query uses WHERE 1=0 to fetch only the column
            // definitions.
            DataSet = new DataSet();
            // The '' and cast(0 ...) expressions add grid columns that PRINTS does not store: TAG,
            // TAG_MAIL, INVOICE_VIEW, customer fields, STATUS, ADJUST_TRAN_NO, STATUS_CQT and
            // XML_TYPE. Filter later loads rows from a different query that returns these same
            // names.
            SqlQuery = "select PR_KEY,cast(0 as smallint) as  TAG, cast(0 as smallint) as  TAG_MAIL, '' AS INVOICE_VIEW, ORGANIZATION_ID, TRAN_ID, TRAN_NO, TRAN_DATE, '' as PR_DETAIL_ID, '' as PR_DETAIL_NAME, PRINTS_ID,PRINTS_SERIE, '' as TEMPLATE_PRINTS, BATCH_NO AS VAT_TRAN_NO, VAT_TRAN_DATE,  WAREHOUSE_ID, STATUS_PRINTS, STATUS_MAIL, STATUS_SMS,STATUS_CONVERT, '' as  CONTACT_PERSON, '' as  EMAIL,VERIFICATION_CODE, AMOUNT, QUANTITY,SERI_QUANTITY, '' as STATUS,BATCH_NO_OLD AS VAT_TRAN_NO_OLD, '' AS ADJUST_TRAN_NO,'' AS STATUS_CQT, '' XML_TYPE  from PRINTS WHERE 1=0 ";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            // DataTable must point at the table just loaded, because BindGrid, Filter and the
            // action handlers all work through this reference.
            DataTable = DataSet.Tables[TableName];


            // When an ObjectManager exists, its cached lookup tables are copied into this DataSet.
            // A DataTable can belong to only one DataSet, so a copy is needed rather than the
            // shared instance.
            if (ObjectManager != null)
            {
                DataTable Dm = ObjectManager.GetDm("DM_WAREHOUSE");
                if (Dm != null)
                    DataSet.Tables.Add(Dm.Copy());

                Dm = ObjectManager.GetDmNoLoad("DM_PR_DETAIL");
                if (Dm != null)
                    DataSet.Tables.Add(Dm.Copy());
                Dm = ObjectManager.GetDmNoLoad("DM_ACCOUNT");
                if (Dm != null)
                    DataSet.Tables.Add(Dm.Copy());
            }
            else
            {
                // Without an ObjectManager the lists are loaded directly. Customers use the
                // condition 0=1, which gives an empty table with four columns; organizations use
                // 1=1, which loads every row. Filter's organization clause and SetTextFooter read
                // DM_ORGANIZATION.
                LoadDm("DM_WAREHOUSE");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL"
                    ,"PR_DETAIL_ID,PR_DETAIL_NAME, ADDRESS, EMAIL"
                    , "0=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION"
                    , "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE"
                    , "1=1");
            }

            // SYS_TRAN is loaded in both cases. The action handlers call Rows.Find on it by
            // TRAN_ID, which a DataTable allows only when it has a primary key, and read
            // TRAN_CLASS to choose the voucher manager. Only active transactions are loaded, so
            // Find returns null for an inactive TRAN_ID.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN"
            , "TRAN_ID,TRAN_NAME,TRAN_SUB_CLASS,TRAN_CLASS"
            , "active=1");
        }

        /// <summary>
        /// Loads a single lookup table into DataSet by name, with fixed columns and filters. An
        /// unlisted name falls through to the default case and does nothing. DM_PR_DETAIL again
        /// uses 0=1, which gives an empty two-column table.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename)
            {
                case "DM_WAREHOUSE":
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE",
                                                   "WAREHOUSE_ID,WAREHOUSE_NAME",
                                                   "ACTIVE=1");
                    break;
                case "DM_PR_DETAIL":
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL"
                    , "PR_DETAIL_ID,PR_DETAIL_NAME"
                    , "0=1");
                    break;
                case "DM_ACCOUNT":
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT"
                    , "ACCOUNT_ID,ACCOUNT_NAME"
                    , "ACTIVE=1");
                    break;
                case "DM_ORGANIZATION":
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION"
                    , "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE"
                    , "ACTIVE=1");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hàm LoadFields dùng để đọc về thông tin các trường cần thiết của bảng
        /// </summary>
        public override void LoadFields()
        {
            // Rebuilds FieldCollection with one FieldInfo per grid column. BindGrid and
            // GetFieldList fetch these by name through GetFieldInfo, so a column added to the
            // queries also needs an entry here and a setter call in BindGrid before it shows in
            // the grid.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO_OLD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_PRINTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_PRINTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_MAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_SMS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_CONVERT", DbType.String, false));
            // TAG and TAG_MAIL are declared Boolean to get check-box columns, while both queries
            // return them as smallint 0; the handlers read them with Convert.ToInt16 and compare
            // with 1.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAG", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAG_MAIL", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERIFICATION_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INVOICE_VIEW", DbType.String, false));
            // QUANTITY is the only numeric field declared here; BindGrid formats it with the
            // DECIMAL_QTY number of places.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_CQT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XML_TYPE", DbType.String, false));
        }
        /// <summary>
        /// Bind Data for Grid.
        /// </summary>
        public override void BindGrid()
        {
            #region Số lẻ hiển thị

            // The decimal-place system variables are unboxed with (int), which throws
            // InvalidCastException if a stored value is not a boxed int.
            int decimalqty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalprice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalpricecur = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimalamount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalamountcur = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            #endregion

            // The grid is built over this form's DataSet and DataTable. The setters below then
            // choose an editor for each FieldInfo; PR_KEY's text column is passed false and
            // TRAN_ID's true.
            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetTextColumn(GetFieldInfo("PR_KEY"), false);
            grid.SetIDTextColumn(GetFieldInfo("ORGANIZATION_ID"));
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"), true);
            grid.SetTextColumn(GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(GetFieldInfo("TRAN_DATE"));
            grid.SetDateColumn(GetFieldInfo("VAT_TRAN_DATE"));
            grid.SetTextColumn(GetFieldInfo("VAT_TRAN_NO"), false);
            grid.SetTextColumn(GetFieldInfo("VAT_TRAN_NO_OLD"), false);
            grid.SetTextColumn(GetFieldInfo("PRINTS_SERIE"), false);
            grid.SetTextColumn(GetFieldInfo("TEMPLATE_PRINTS"), false);
            grid.SetTextColumn(GetFieldInfo("PRINTS_ID"), false);
            grid.SetTextColumn(GetFieldInfo("WAREHOUSE_ID"), false);
            grid.SetTextColumn(GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(GetFieldInfo("PR_DETAIL_NAME"), false);
            // Status columns show their codes through combo lists from the status helper classes.
            // SetControls fills the filter combos from the same helpers, so a code appears under
            // the same text in the grid and in the filters.
            grid.SetComboMultiColumn(GetFieldInfo("STATUS_MAIL"), PrintMailStatus.GetPrintMailStatusList(GARRERIAMain), false);
            grid.SetComboMultiColumn(GetFieldInfo("STATUS_SMS"), PrintSMSStatus.GetPrintSMSStatusList(GARRERIAMain), false);
            grid.SetComboMultiColumn(GetFieldInfo("STATUS_PRINTS"), SalePrintStatus.GetPrintStatusList(GARRERIAMain), false);
            grid.SetComboMultiColumn(GetFieldInfo("STATUS_CONVERT"), PrintConvertStatus.GetPrintMailConvertList(GARRERIAMain), false);
            grid.SetComboMultiColumn(GetFieldInfo("STATUS_CQT"), PdfFileStatus.GetPdfFileStatusList(GARRERIAMain), false);
            grid.SetCheckColumn(GetFieldInfo("TAG"));
            grid.SetCheckColumn(GetFieldInfo("TAG_MAIL"));
            grid.SetTextColumn(GetFieldInfo("CONTACT_PERSON"), false);
            grid.SetTextColumn(GetFieldInfo("EMAIL"), false);
            grid.SetTextColumn(GetFieldInfo("VERIFICATION_CODE"), false);
            grid.SetComboMultiColumn(GetFieldInfo("STATUS"), GARRERIATransactionStatus.GetGARRERIATransactionStatusList(GARRERIAMain), false);
            grid.SetNumberColumn(GetFieldInfo("QUANTITY"), decimalqty);
            // INVOICE_VIEW gets a "..." button, and grid_ButtonClick reacts only to clicks in this
            // column.
            grid.SetButton(GetFieldInfo("INVOICE_VIEW"), "...");

            grid.SetTextColumn(GetFieldInfo("ADJUST_TRAN_NO"), false);
            grid.SetTextColumn(GetFieldInfo("XML_TYPE"), false);

            grid.BindData();

            // Summaries are recomputed for the freshly bound columns.
            grid.ViewGrid.UpdateSummary();

            // Removing the handler before adding it keeps a single subscription even though
            // BindGrid runs again from CreateCustomizationForm. In C#, removing a delegate that
            // was never added does nothing.
            grid.ButtonClick -= new GARRERIA.Base.Controls.ButtonClickEventHandler(grid_ButtonClick);
            grid.ButtonClick += new GARRERIA.Base.Controls.ButtonClickEventHandler(grid_ButtonClick);
        }
        /// <summary>
        /// Xử lí khi Button được Click trên Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_ButtonClick(object sender, GARRERIA.Base.Controls.ButtonClickEventArgs e)
        {
            try
            {
                // Works on the focused row only; a negative row handle does nothing.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow draccListing = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    // Only clicks in INVOICE_VIEW open an invoice; other button columns are
                    // ignored.
                    if (draccListing != null && e.Col.FieldName == "INVOICE_VIEW" && draccListing != null )
                    {
                        ManagerBase voucherManaer;

                        // SYS_TRAN's TRAN_CLASS picks the voucher manager: SALE uses SaleManager
                        // and any other class uses Pos_SaleManager. Every action handler below
                        // repeats this choice, so a new transaction class has to be handled in
                        // each of them.
                        if (DataSet.Tables["SYS_TRAN"].Rows.Find(draccListing["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                        {
                            voucherManaer = new SaleManager(GARRERIAMain, draccListing["TRAN_ID"].ToString());
                        }
                        else
                        {
                            voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, draccListing["TRAN_ID"].ToString());
                        }

                        // Loads the voucher by the row's key. From here on the PrintsExport calls
                        // take this manager as their data source.
                        voucherManaer.LoadRecordWithPrkey(draccListing["PR_KEY"]);

                        string report_name = string.Empty;

                        string type = string.Empty;

                        string prints_id = draccListing["PRINTS_ID"].ToString();

                        // The DM_PRINTS row for the invoice form. Its XML_TYPE goes to the
                        // download helpers, and its REPORT_NAME is the fallback template name.
                        DataRow print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", prints_id);

                        if (print != null)
                        {
                            type = print["XML_TYPE"].ToString();
                        }

                        // With IS_NEW_XML on, the first DM_INVOICE_FILE entry marked IS_DEFAULT =
                        // 1 for this form and series supplies the report name. If there is no such
                        // entry, or IS_NEW_XML is off, DM_PRINTS.REPORT_NAME is used. Export and
                        // ExportToPdf resolve the name the same way.
                        if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML")) == true)
                        {
                            DbCommand invoiceFileCommand = GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT TOP 1 REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE AND IS_DEFAULT = 1");
                            AddParameter(invoiceFileCommand, "@PRINTS_ID", prints_id);
                            AddParameter(invoiceFileCommand, "@PRINTS_SERIE", draccListing["PRINTS_SERIE"].ToString());
                            object defaultReportName = GARRERIAMain.DbMain.ExecuteScalar(invoiceFileCommand);
                            if (defaultReportName != null && defaultReportName != DBNull.Value)
                            {
                                report_name = defaultReportName.ToString();
                            }
                            else
                            {
                                report_name = print["REPORT_NAME"].ToString();
                            }
                        }
                        else
                        {
                            report_name = print["REPORT_NAME"].ToString();
                        }


                        // Both the form row and the manager are needed to render or fetch
                        // anything; otherwise the click ends silently.
                        if (print != null && voucherManaer != null)
                        {
                            // Rows still in status CHUA_PH are rendered locally as a preview. XML
                            // is built from the voucher, transformed through the template's XSL
                            // into HTML and then into PDF, opened, and the temp folder is removed.
                            if (draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH)
                            {
                                // A new GUID per click gives each preview its own temp folder, so
                                // repeated clicks never write into each other's files.
                                string forderPath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                                
                                PrintsExport.CreateDirectory(forderPath);

                                string filenamePrintView = string.Empty;

                                // File names join VAT_TRAN_NO, PRINTS_ID, PRINTS_SERIE and today's
                                // date. Every / is replaced by _ so no part can create a
                                // subfolder: "12", "M1/01" and "S/01" give
                                // 12_M1_01_S_01_yyyy-MM-dd.xml. The .html and .pdf names below use
                                // the same stem.
                                filenamePrintView = forderPath + "\\" + draccListing["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_ID"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                                string PathName = string.Empty;

                                PathName = draccListing["PR_KEY"].ToString();

                                // Forms whose type is TemplatePrints.MAU6 are built with
                                // CreateXmlPXK and all others with CreateXml. The last argument is
                                // false for CHUA_PH and true for HUY_HD or XOA_HD.
                                if (PrintsExport.GetPrintsType(GARRERIAMain, print["PRINTS_ID"].ToString(), print["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
                                {
                                    if (draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH)
                                    {
                                        PrintsExport.CreateXmlPXK(GARRERIAMain, voucherManaer, filenamePrintView, forderPath, PathName, draccListing["VAT_TRAN_NO"].ToString(), (DateTime)draccListing["VAT_TRAN_DATE"], report_name, print,false);
                                    }
                                    else if (draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD || draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                    {
                                        PrintsExport.CreateXmlPXK(GARRERIAMain, voucherManaer, filenamePrintView, forderPath, PathName, draccListing["VAT_TRAN_NO"].ToString(), (DateTime)draccListing["VAT_TRAN_DATE"], report_name, print, true);
                                    }
                                }
                                else
                                {
                                    if (draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH)
                                    {
                                        PrintsExport.CreateXml(GARRERIAMain, voucherManaer, filenamePrintView, forderPath, PathName, draccListing["VAT_TRAN_NO"].ToString(), (DateTime)draccListing["VAT_TRAN_DATE"], report_name, print, false);
                                    }
                                    else if (draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD || draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                    {
                                        PrintsExport.CreateXml(GARRERIAMain, voucherManaer, filenamePrintView, forderPath, PathName, draccListing["VAT_TRAN_NO"].ToString(), (DateTime)draccListing["VAT_TRAN_DATE"], report_name, print, true);
                                    }
                                }

                                string filename = forderPath + "\\" + draccListing["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_ID"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".html";

                                string filepdf = forderPath + "\\" + draccListing["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_ID"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".pdf";
                                
                                // The transform runs only if invoice.xsl exists in the folder
                                // after ReadFileXsl. Otherwise MSG_NOT_EXITS_TEMPLATE is raised
                                // and reported by the catch below, and the temp folder is left in
                                // place.
                                PrintsExport.ReadFileXsl(GARRERIAMain, report_name, prints_id, draccListing["PRINTS_SERIE"].ToString(), forderPath);
                                
                                if(File.Exists(forderPath + "\\invoice.xsl"))
                                {
                                    PrintsExport.TransformXMLToHTML(filenamePrintView, forderPath + "\\invoice.xsl", filename);

                                    PrintsExport.TransformHTMLToPDF(filename, filepdf);

                                    // Process.Start on a .pdf path opens the file with the viewer
                                    // registered for that extension. The folder is deleted right
                                    // after the call returns.
                                    System.Diagnostics.Process.Start(filepdf);

                                    PrintsExport.DeleteDirectories(forderPath);
                                }
                                else
                                {
                                    throw new GARRERIAException("MSG_NOT_EXITS_TEMPLATE");
                                }

                                
                                
                            }
                            else
                            {
                                // For rows not in CHUA_PH, a converted copy takes priority when
                                // CheckPdfFileConvert finds one and the row is marked CONVERT or
                                // is XOA_HD. The return skips the normal download.
                                if(PrintsExport.CheckPdfFileConvert(GARRERIAMain, draccListing["PR_KEY"].ToString()) == true)
                                {
                                    if (draccListing["STATUS_CONVERT"].ToString() == PrintConvertStatus.CONVERT || draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                    {
                                        PrintsExport.DownloadConvert(GARRERIAMain, draccListing["PR_KEY"].ToString(), type);

                                        return;
                                    }
                                }
                                
                                // Otherwise the stored file is downloaded when CheckPdfFile finds
                                // one. HUY_HD or XOA_HD rows without a stored file are rendered
                                // locally like the preview, with the last CreateXml argument set
                                // to true.
                                if (PrintsExport.CheckPdfFile(GARRERIAMain, draccListing["PR_KEY"].ToString()))
                                {
                                    PrintsExport.Download(GARRERIAMain, draccListing["PR_KEY"].ToString(), type);
                                }
                                else
                                {
                                    if (draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD || draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                    {
                                        string forderPath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();

                                        PrintsExport.CreateDirectory(forderPath);

                                        string filenamePrintView = string.Empty;

                                        filenamePrintView = forderPath + "\\" + draccListing["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_ID"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                                        string PathName = string.Empty;

                                        PathName = draccListing["PR_KEY"].ToString();

                                        if (draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH)
                                        {
                                            PrintsExport.CreateXml(GARRERIAMain, voucherManaer, filenamePrintView, forderPath, PathName, draccListing["VAT_TRAN_NO"].ToString(), (DateTime)draccListing["VAT_TRAN_DATE"], report_name, print, false);
                                        }
                                        else if (draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD || draccListing["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                        {
                                            PrintsExport.CreateXml(GARRERIAMain, voucherManaer, filenamePrintView, forderPath, PathName, draccListing["VAT_TRAN_NO"].ToString(), (DateTime)draccListing["VAT_TRAN_DATE"], report_name, print, true);
                                        }

                                        string filename = forderPath + "\\" + draccListing["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_ID"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".html";

                                        string filepdf = forderPath + "\\" + draccListing["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_ID"].ToString().Replace("/", "_") + "_" + draccListing["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".pdf";

                                        PrintsExport.ReadFileXsl(GARRERIAMain, report_name, prints_id, draccListing["PRINTS_SERIE"].ToString(), forderPath);

                                        if (File.Exists(forderPath + "\\invoice.xsl"))
                                        {
                                            PrintsExport.TransformXMLToHTML(filenamePrintView, forderPath + "\\invoice.xsl", filename);

                                            PrintsExport.TransformHTMLToPDF(filename, filepdf);

                                            System.Diagnostics.Process.Start(filepdf);

                                            PrintsExport.DeleteDirectories(forderPath);
                                        }
                                        else
                                        {
                                            throw new GARRERIAException("MSG_NOT_EXITS_TEMPLATE");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Both catch blocks pass the exception to ExceptionManager, so nothing thrown
                // while rendering or downloading escapes the grid event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Fills the filter controls with their defaults, then sets edit rights column by column
        /// according to the constructor's mode flags. The constructors call it after BindGrid,
        /// because it loops over the grid's columns.
        /// </summary>
        public void SetControls()
        {
            ArrayList listData = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            this.cboDataPeriod.Set(listData);
            // cboDataPeriod_ComboChange ignores changes while mIsFinishLoading is false, so
            // picking the first period here does not overwrite the dates set next.
            this.cboDataPeriod.ComboBox.SelectedIndex = 0;


            // The range defaults to the whole current month, from its first day to its last.
            this.txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            this.txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);

            // The customer box is bound to the DM_PR_DETAIL table in DataSet with the condition
            // 1=1.
            this.txtPr_Detail_Id.Set(GARRERIAMain, DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", true);

            this.cboStatus_Prints.Set(SalePrintStatus.GetPrintStatusList(GARRERIAMain));
            // Each status combo starts at its ALL code, for which Filter adds no condition.
            this.cboStatus_Prints.SetValue(SalePrintStatus.ALL);

            this.cboStatus_Mail.Set(PrintMailStatus.GetPrintMailStatusList(GARRERIAMain));
            this.cboStatus_Mail.SetValue(PrintMailStatus.ALL);

            this.cboStatus_Convert.Set(PrintConvertStatus.GetPrintMailConvertList(GARRERIAMain));
            this.cboStatus_Convert.SetValue(PrintConvertStatus.ALL);

            // Batch mode locks every column except TAG, TAG_MAIL, CONTACT_PERSON, EMAIL and
            // INVOICE_VIEW. The other modes leave only INVOICE_VIEW editable, so its button stays
            // clickable. Field names are compared upper-cased, so their case does not matter.
            // groupBottom is shown and the grid made editable in all three modes.
            if(mIs_all == true)
            {
                this.groupBottom.Visible = true;
                this.grid.ViewGrid.OptionsBehavior.Editable = true;
                foreach (GridColumn col in this.grid.ViewGrid.Columns)
                {
                    // Column info is requested per column with this form's Name, so the
                    // constructor's Name suffix decides which stored entries are asked for.
                    GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", col.FieldName);

                    if (col.FieldName.ToUpper() != "TAG" && col.FieldName.ToUpper() != "TAG_MAIL" && col.FieldName.ToUpper() != "CONTACT_PERSON" && col.FieldName.ToUpper() != "EMAIL" && col.FieldName.ToUpper() != "INVOICE_VIEW")
                    {
                        col.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        col.OptionsColumn.AllowEdit = true;
                    }
                    
                }
            }
            else if (mIs_list == true)
            {
                this.groupBottom.Visible = true;
                this.grid.ViewGrid.OptionsBehavior.Editable = true;
                foreach (GridColumn col in this.grid.ViewGrid.Columns)
                {
                    GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", col.FieldName);

                    if (col.FieldName.ToUpper() != "INVOICE_VIEW")
                    {
                        col.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        col.OptionsColumn.AllowEdit = true;
                    }
                }
            }
            else
            {
                this.groupBottom.Visible = true;
                this.grid.ViewGrid.OptionsBehavior.Editable = true;
                foreach (GridColumn col in this.grid.ViewGrid.Columns)
                {
                    GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", col.FieldName);

                    if (col.FieldName.ToUpper() != "INVOICE_VIEW")
                    {
                        col.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        col.OptionsColumn.AllowEdit = true;
                    }
                }
            }
        }
 
        /// <summary>
        /// Filter Data from SQL.
        /// </summary>
        public override void Filter()
        {
            // Guard used during construction; see mIsFinishLoading.
            if (!mIsFinishLoading)
                return;

            // Clearing the rows and accepting changes leaves the table empty with nothing pending
            // before LoadDataSet fills it again.
            DataTable.Clear();
            DataSet.AcceptChanges();

            PrintsManager prints = new PrintsManager(this.GARRERIAMain);

            // Two where-fragments are built side by side. status is applied inside the PRINTS
            // subquery and vatTranNo to the outer SALE_ALL_DRAFT_VIEW rows. Both start as 1=1 so
            // every condition can be appended with " and ". Customer and organization conditions
            // go into vatTranNo only.
            string vatTranNo = "1=1";
            string status = "1=1";
            // Values collected here are added to the command once, even when the same name is used
            // in both fragments; a named parameter can be referenced several times in one
            // statement.
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            // mFilter takes priority over the sub-class condition and is concatenated as raw SQL.
            if (mFilter != string.Empty)
            {
                vatTranNo += " and " + mFilter;
                status += " and " + mFilter;
            }
            else if (mTran_sub_class != string.Empty)
            {
                // The EXISTS keeps rows whose TRAN_ID has a SYS_TRAN entry of the given sub-class.
                // TableName supplies the table prefix for TRAN_ID in the correlation.
                vatTranNo += " and EXISTS(SELECT 'TRUE' FROM SYS_TRAN WHERE " + TableName + ".TRAN_ID=SYS_TRAN.TRAN_ID AND SYS_TRAN.tran_sub_class = @TRAN_SUB_CLASS)";
                status += " and EXISTS(SELECT 'TRUE' FROM SYS_TRAN WHERE " + TableName + ".TRAN_ID=SYS_TRAN.TRAN_ID AND SYS_TRAN.tran_sub_class = @TRAN_SUB_CLASS)";
                parameters["@TRAN_SUB_CLASS"] = mTran_sub_class;
            }

            // The organization condition is applied only when the program runs with several
            // organizations and the user has an organization ID. The returned text is qualified
            // later by the ORGANIZATION_ID replace.
            if (GARRERIAMain.IsMultiOrganization == true && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                vatTranNo += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);
            }

            // A chosen customer filters the view's PR_DETAIL_ID; an empty ID box adds nothing.
            if (txtPr_Detail_Id.txtID.EditValue.ToString() != string.Empty)
            {
                vatTranNo += " and A.PR_DETAIL_ID=@PR_DETAIL_ID";
                parameters["@PR_DETAIL_ID"] = txtPr_Detail_Id.txtID.EditValue.ToString();
            }

            // Each status combo adds a condition only when its trimmed value is neither blank nor
            // its ALL code. The trimmed value is also the one bound to the parameter.
            if(cboStatus_Prints.ComboBox.EditValue.ToString().Trim() != string.Empty && cboStatus_Prints.ComboBox.EditValue.ToString().Trim() != SalePrintStatus.ALL)
            {
                vatTranNo += " and STATUS_PRINTS = @STATUS_PRINTS";

                status += " and STATUS_PRINTS = @STATUS_PRINTS";

                parameters["@STATUS_PRINTS"] = cboStatus_Prints.ComboBox.EditValue.ToString().Trim();
            }

            if (cboStatus_Mail.ComboBox.EditValue.ToString().Trim() != string.Empty && cboStatus_Mail.ComboBox.EditValue.ToString().Trim() != PrintMailStatus.ALL)
            {
                vatTranNo += " and STATUS_MAIL = @STATUS_MAIL";

                status += " and STATUS_MAIL = @STATUS_MAIL";

                parameters["@STATUS_MAIL"] = cboStatus_Mail.ComboBox.EditValue.ToString().Trim();
            }
            if (cboStatus_Convert.ComboBox.EditValue.ToString().Trim() != string.Empty && cboStatus_Convert.ComboBox.EditValue.ToString().Trim() != PrintConvertStatus.ALL)
            {
                vatTranNo += " and STATUS_CONVERT = @STATUS_CONVERT";

                status += " and STATUS_CONVERT = @STATUS_CONVERT";

                parameters["@STATUS_CONVERT"] = cboStatus_Convert.ComboBox.EditValue.ToString().Trim();
            }
            // Subquery B reads PRINTS rows in the date range that match the status conditions and
            // have a non-empty STATUS_PRINTS. It keys each row to its voucher: PR_KEY_EINVOICE
            // when that is not the empty GUID, otherwise PR_KEY. GROUP BY collapses identical
            // status rows for one key. The join on A.PR_KEY_CTU attaches the statuses. PDF_FILE
            // and DM_PRINTS are left-joined, so rows without a file or form still appear, with
            // STATUS_CQT or XML_TYPE null. PR_KEY_CTU is exposed as PR_KEY for
            // LoadRecordWithPrkey.
            SqlQuery = "select cast(0 as smallint) as  TAG, cast(0 as smallint) as  TAG_MAIL,A.PR_KEY_CTU AS PR_KEY,A.PR_KEY_CTU AS PR_KEY_CTU,A.TRAN_ID," +
                        " A.ORGANIZATION_ID,A.WAREHOUSE_ID,A.PR_DETAIL_ID,A.CONTACT_PERSON,A.PRINTS_ID,A.VAT_TRAN_SERIE AS PRINTS_SERIE, " +
                        " A.VAT_TRAN_NO, A.VAT_TRAN_DATE, B.STATUS_PRINTS AS STATUS_PRINTS, B.STATUS_MAIL AS STATUS_MAIL,B.STATUS_CONVERT AS STATUS_CONVERT, B.VERIFICATION_CODE AS VERIFICATION_CODE, A.TEMPLATE_SERIE AS TEMPLATE_PRINTS,  A.PR_DETAIL_NAME, A.TRAN_DATE, A.TRAN_NO,  A.AMOUNT, A.AMOUNT_ORIG, A.QUANTITY, A.TOTAL_AMOUNT, A.TOTAL_AMOUNT_ORIG, A.STATUS,B.BATCH_NO_OLD AS VAT_TRAN_NO_OLD, CASE WHEN EXISTS(SELECT 'TREU' FROM SYS_TRAN_CONFIG WHERE A.TRAN_ID=SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='IS_ADJUST' AND CONFIG_VALUE='1') THEN A.ADJUST_TRAN_NO  ELSE '' END ADJUST_TRAN_NO, PDF_FILE.STATUS AS STATUS_CQT, DM_PRINTS.XML_TYPE " +
                        " from SALE_ALL_DRAFT_VIEW A INNER JOIN (SELECT CASE WHEN PR_KEY_EINVOICE <> '" + Guid.Empty.ToString() + "' THEN PR_KEY_EINVOICE ELSE PR_KEY END AS" +
                        " PR_KEY, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD FROM PRINTS" +
                        " WHERE VAT_TRAN_DATE >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " AND " + status.ToString() + "" +
                        " and vat_tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue) + " AND STATUS_PRINTS <> ''" +
                        " GROUP BY PR_KEY,PR_KEY_EINVOICE, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD) B" +
                        " ON A.PR_KEY_CTU = B.PR_KEY " +
                        " LEFT JOIN PDF_FILE ON A.PR_KEY_CTU = PDF_FILE.PR_KEY " +
                        " LEFT JOIN DM_PRINTS ON A.PRINTS_ID = DM_PRINTS.PRINTS_ID " +
                        " WHERE A.VAT_TRAN_DATE >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " AND " + vatTranNo.Replace("ORGANIZATION_ID", "A.ORGANIZATION_ID") + "" +
                        " and A.vat_tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue) + " ORDER BY A.VAT_TRAN_DATE, A.VAT_TRAN_NO ";

            // Dates are written into the text through Functions.ParseDate, in both the subquery
            // and the outer condition; the other values go through the collected parameters.
            // ADJUST_TRAN_NO is filled only when SYS_TRAN_CONFIG has IS_ADJUST = 1 for the
            // transaction, and is '' otherwise. The Replace qualifies ORGANIZATION_ID in vatTranNo
            // as A.ORGANIZATION_ID, so the outer query refers to the view's column. Rows are
            // ordered by VAT date, then VAT number.
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                AddParameter(command, parameter.Key, parameter.Value);
            }

            // The new rows go into the table of the same name, and AcceptChanges marks them all
            // Unchanged. Batch handlers that test RowState == Modified therefore see only rows the
            // user has edited, for example by ticking TAG, since this refresh.
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();

            // The row indicator width and the summaries are recomputed for the new row count.
            grid.SetIndicatorWidth(DataTable.Rows.Count);

            grid.ViewGrid.UpdateSummary();
        }

        public override void LoadTransaction(string tranid, object key)
        {
        }

        private void RefreshList(object sender, GARRERIA.Base.Forms.RefreshListEventArgs e)
        {

        }

        #endregion

        #region Form Events
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }

        /// <summary>
        /// Shows the lookup name of the current cell's value in the grid footer for ORGANIZATION_ID
        /// and WAREHOUSE_ID and clears the footer for any other column. A null current cell makes
        /// ToString throw, and the catch reports it.
        /// </summary>
        public override void SetTextFooter()
        {
            string footerTextGrid = string.Empty;
            try
            {
                string fieldname = this.grid.CurrentColumnName.ToUpper();
                string cellValue = this.grid.CurrentCellValue.ToString();

                switch (fieldname)
                {
                    case "ORGANIZATION_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_ORGANIZATION"], "DM_ORGANIZATION"
                            , cellValue));
                        break;
                    case "WAREHOUSE_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE"
                            , cellValue));
                        break;
                    default:
                        grid.SetTextFooter(footerTextGrid);
                        break;
                }

                grid.Refresh();

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Dictionary list and edit forms are resolved by table name through GetTypeDicAcc.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Runs after the base grid layout, so these two columns are shown whatever stored layout
        /// was applied.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["VAT_TRAN_NO_OLD"].Visible = true;
            grid.ViewGrid.Columns["ADJUST_TRAN_NO"].Visible = true;
        }

        #endregion

        #region "Control Events"

        /// <summary>
        /// Xử lý khi cbo Data Period được Change
        /// </summary>
        /// <param name="sender"></param>
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Ignored until loading has finished or while nothing is selected. A chosen period
                // copies its DayStart and DayEnd into the date boxes. With AUTO_DATA_LISTING on,
                // the list refreshes at once; otherwise it refreshes when the user presses a
                // filter button. The bool cast throws if the variable is not boolean, and the
                // catch reports it.
                if (cboDataPeriod != null && cboDataPeriod.ComboBox.SelectedIndex >= 0 && mIsFinishLoading)
                {
                    ReportPeriod reportPeriod = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;
                    txtDay_Start.DateTime.EditValue = reportPeriod.DayStart;
                    txtDay_End.DateTime.EditValue = reportPeriod.DayEnd;

                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
                    {
                        Filter();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Xử lý khi txtDay_Start Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDay_Start_Leave(object sender, EventArgs e)
        {
            // Refreshes on leaving the start date only when its value changed and
            // AUTO_DATA_LISTING is on. Exceptions from Filter are not caught in this handler.
            if (this.txtDay_Start.IsChanged == true && (bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
            {
                Filter();
            }

        }

        /// <summary>
        /// Xử lý khi txtDay_End Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDay_End_Leave(object sender, EventArgs e)
        {
            // Same rule as the start date: refresh only after a change and with AUTO_DATA_LISTING
            // on.
            if (this.txtDay_End.IsChanged == true && (bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
            {
                Filter();
            }
        }
        
        /// <summary>
        /// Collects the ticked rows into ListPr_Key_Detail and closes the form. The list is
        /// replaced on each click.
        /// </summary>
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            try
            {
                ListPr_Key_Detail = new List<Guid>();
                foreach (DataRow dr in DataTable.Rows)
                {
                    // The ticked rows are the ones returned.
                    if (Convert.ToInt16(dr["TAG"]) == 1)
                    {
                        // TAG arrives as smallint, so it is converted with Convert.ToInt16 before
                        // being compared with 1. A DBNull TAG makes the conversion throw, and the
                        // catch reports it. PR_KEY is unboxed as Guid, so the column must hold
                        // GUIDs.
                        ListPr_Key_Detail.Add((Guid)dr["PR_KEY"]);
                    }
                }
                this.Close();
            }
            catch
            (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Xử lý khi cmdFilter được Click (Làm mới danh sách)
        /// </summary>
        /// <param name="sender"></param>
        private void cmdFilter_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Xử lý sự kiện Control Leave (txtPr_Detail_Id)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {

                ((GARRERIANameIDCom)sender).ProcessMa();

                // ProcessMa runs before Filter, so the query sees whatever the control changed.
                // Only the customer box refreshes the list; other GARRERIANameIDCom senders are
                // just processed.
                if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                {
                    this.Filter();
                }
                
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Xử lý sự kiện Control Lookup (txtPr_Detail_Id)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                
                    ((GARRERIANameIDCom)sender).ProcessLookup();
                    // Same rule after a lookup: ProcessLookup first, then a refresh for the
                    // customer box only.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    this.Filter();
                
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Xử lý tùy biến của Form Danh sách
        /// </summary>
        /// <param name="ftsmain">Đối tượng chính được sử dụng</param>
        /// <returns></returns>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            // Before the customizer opens, the table is reloaded with every PRINTS column, the
            // grid columns are rebuilt from FieldCollection, and the layout is applied again. The
            // grid has no rows afterwards until Filter runs.
            LoadAllFieldData();
            grid.ViewGrid.Columns.Clear();
            BindGrid();
            LayoutGrid();
            return new CustomizationForm(this, grid, ftsmain);
        }
        /// <summary>
        /// Swaps DataTable for an empty table with all PRINTS columns plus the placeholder columns
        /// the grid expects.
        /// </summary>
        private void LoadAllFieldData()
        {
            DataTable.Clear();
            // The old table is removed from DataSet so LoadDataSet builds a fresh table under the
            // same name with the wider schema.
            this.DataSet.Tables.Remove(DataTable);
            // PRINTS.* plus the placeholder columns. BATCH_NO and BATCH_NO_OLD appear a second
            // time under the grid names VAT_TRAN_NO and VAT_TRAN_NO_OLD. WHERE 1=0 returns the
            // schema only.
            SqlQuery = "select " + TableName + ".*, cast(0 as smallint) AS TAG, cast(0 as smallint) AS TAG_MAIL, '' AS INVOICE_VIEW,'' AS CONTACT_PERSON, '' AS EMAIL, BATCH_NO AS VAT_TRAN_NO, BATCH_NO_OLD AS VAT_TRAN_NO_OLD, '' AS ADJUST_TRAN_NO, '' As STATUS_CQT,'' AS XML_TYPE  from " + TableName + " where 1=0 ";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            grid.SetIndicatorWidth(DataTable.Rows.Count);
            grid.ViewGrid.UpdateSummary();

        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        #endregion

        private void cboStatus_Prints_ComboChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Issues invoices. In batch mode every qualifying ticked row is exported directly;
        /// otherwise the focused row goes through FrmInvoiceIssue. The GARRERIAFile folder is
        /// emptied afterwards.
        /// </summary>
        private void cmdPhatHanh_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is issued without a focused row, even in batch mode.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    if(mIs_all == true)
                    {
                        foreach (DataRow rowPhatHanh in DataTable.Rows)
                        {
                            // Batch issue takes only rows edited since the last Filter (RowState
                            // Modified) that are ticked, in status CHUA_PH, not in STATUS WAIT and
                            // already carry a VAT_TRAN_NO.
                            if (rowPhatHanh.RowState == DataRowState.Modified && Convert.ToInt16(rowPhatHanh["TAG"]) == 1)
                            {
                                //Check Combo PrDetail
                                if (rowPhatHanh != null && rowPhatHanh["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH && Convert.ToInt16(rowPhatHanh["TAG"]) == 1 && rowPhatHanh["STATUS"].ToString() != "WAIT" && rowPhatHanh["VAT_TRAN_NO"].ToString() != String.Empty)
                                {
                                    ManagerBase voucherManaer;

                                    if (DataSet.Tables["SYS_TRAN"].Rows.Find(rowPhatHanh["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                    {
                                        voucherManaer = new SaleManager(GARRERIAMain, rowPhatHanh["TRAN_ID"].ToString());
                                    }
                                    else
                                    {
                                        voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, rowPhatHanh["TRAN_ID"].ToString());
                                    }

                                    voucherManaer.LoadRecordWithPrkey(rowPhatHanh["PR_KEY"]);

                                    // A 10-character code is generated again until CheckExitsCode
                                    // reports it unused, so each issued invoice gets a distinct
                                    // code. Export passes the code to the PrintsExport export call
                                    // and to Create_Sale_Prints_Warehouse.
                                    String code = PrintsExport.GeneratedCode(10);
                                    while (PrintsExport.CheckExitsCode(GARRERIAMain, code) == true)
                                    {
                                        code = PrintsExport.GeneratedCode(10);
                                    }

                                    // An exception from Export leaves the loop and goes to the
                                    // catch below, so later rows are not issued and Filter is
                                    // skipped.
                                    Export(voucherManaer, rowPhatHanh,code);
                                    
                                }
                            }
                        }

                        // Refreshes so issued rows show their new status. After Filter, no row is
                        // Modified any more.
                        Filter();
                        this.grid.Focus();
                        this.grid.Refresh();
                    }
                    else
                    {
                        // Single mode issues only when the row's VAT_TRAN_DATE equals the server's
                        // date at midnight, the status is CHUA_PH and a VAT number exists. A
                        // stored time of day makes the dates unequal. Any other row shows
                        // MSG_INVOICE_ERROR_DATE.
                        DataRow rowPhatHanh = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                        //Check Combo PrDetail
                        if (rowPhatHanh != null && (DateTime)rowPhatHanh["VAT_TRAN_DATE"] == Functions.GetDateTimeServer(GARRERIAMain).Date && rowPhatHanh["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH && rowPhatHanh["VAT_TRAN_NO"].ToString() != String.Empty)
                        {
                            FrmInvoiceIssue frm = new FrmInvoiceIssue(this.GARRERIAMain, rowPhatHanh);
                            // The list is refreshed only when the dialog returns OK.
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                frm.Close();
                                Filter();
                                this.grid.Focus();
                                this.grid.Refresh();
                            }
                            frm.Close();


                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_ERROR_DATE"));
                        }
                    }
                    
                }

                // The GARRERIAFile folder under the program directory is emptied after every issue
                // run, whether or not a row was issued.
                PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");

                // Both the directory and the file helpers are given the GARRERIAFile path.
                PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cboStatus_Mail_ComboChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mails one invoice to the row's EMAIL address. It gathers customer and form details,
        /// reads the stored invoice file according to SIGNATURE_BY, formats the detail total, calls
        /// SendMailAPI and then records the mail status. get_from is passed on unchanged: callers
        /// use 1 for DA_PH rows and ordinary sends, and 3 for HUY_HD or XOA_HD rows.
        /// </summary>
        private void SentMail(ManagerBase voucherManaer,DataRow row, int get_from)
        {
            string emailto = row["EMAIL"].ToString().Trim();

            string filePDF = string.Empty;

            string pr_detail_id = string.Empty;

            string pr_detail_name = string.Empty;

            string pr_detail_name_en = string.Empty;

            DateTime transacion_date = System.DateTime.Now.Date;

            string invice_no = string.Empty;

            string invicePrints = string.Empty;

            string tax_file_number = string.Empty;

            string verification_code = string.Empty;

            string pr_detail_name_2 = string.Empty;

            //Lấy thông tin khách hàng gửi
            pr_detail_id = row["PR_DETAIL_ID"].ToString();

            // VAT_TRAN_DATE is unboxed as DateTime, so a DBNull date throws before anything is
            // sent.
            transacion_date = (DateTime)row["VAT_TRAN_DATE"];

            invice_no = row["VAT_TRAN_NO"].ToString();

            invicePrints = row["PRINTS_ID"].ToString();

            // Customer name, English name and tax number come from DM_PR_DETAIL. A customer that
            // is not found leaves them empty instead of failing.
            DataRow detailrow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
            if (detailrow != null)
            {
                pr_detail_name = detailrow["PR_DETAIL_NAME"].ToString();
                pr_detail_name_en = detailrow["PR_DETAIL_NAME_EN"].ToString();
                tax_file_number = detailrow["TAX_FILE_NUMBER"].ToString();
            }

            string printsId = row["PRINTS_ID"].ToString();
            DataRow print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
            string report_name = string.Empty;
            if (print != null)
            {
                report_name = print["REPORT_NAME"].ToString();

                // The form's PR_DETAIL_NAME2, when not empty, is sent as the second name;
                // otherwise its PR_DETAIL_NAME is used.
                if (print["PR_DETAIL_NAME2"].ToString() != string.Empty)
                {
                    pr_detail_name_2 = print["PR_DETAIL_NAME2"].ToString();
                }
                else
                {
                    pr_detail_name_2 = print["PR_DETAIL_NAME"].ToString();
                }

            }

           
            // SIGNATURE_BY picks the reader: PDF uses ReadFile and XML uses ReadFileToMail, while
            // any other value leaves filePDF empty. The key comes from the loaded voucher header
            // (ObjectList[0]), not from the grid row.
            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
            {
                filePDF = PrintsExport.ReadFile(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), report_name);
            }
            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
            {
                filePDF = PrintsExport.ReadFileToMail(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), report_name);
            }

            // The verification code is read from PDF_FILE for this key. No row, or a NULL value,
            // leaves it empty.
            DbCommand codeCommand = GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT verification_code FROM PDF_FILE WHERE PR_KEY = @PR_KEY");
            AddParameter(codeCommand, "@PR_KEY", voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString());
            object verificationCodeValue = GARRERIAMain.DbMain.ExecuteScalar(codeCommand);
            if (verificationCodeValue != null && verificationCodeValue != DBNull.Value)
            {
                verification_code = verificationCodeValue.ToString();
            }
            
            // Blank THOUSAND_SYMBOL and DECIMAL_SYMBOL settings fall back to a space and a comma,
            // so the total is still formatted when these settings are empty.
            string thousand_symbol = string.Empty;
            thousand_symbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (thousand_symbol == "")
            {
                thousand_symbol = " ";
            }

            string decimal_symbol = string.Empty;
            decimal_symbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (decimal_symbol == "")
            {
                decimal_symbol = ",";
            }

            // The total is the sum of TOTAL_AMOUNT over the voucher's detail table
            // (ObjectList[1]), formatted with those symbols.
            string total_amount = Functions.ConvertToString(PrintsExport.SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"), decimal_symbol, thousand_symbol);

            // The mail status is updated only after SendMailAPI returns; an exception from it
            // leaves the status as it was.
            PrintsExport.SendMailAPI(GARRERIAMain, filePDF, emailto, get_from, pr_detail_id, pr_detail_name, pr_detail_name_en, transacion_date, invice_no, print["TEMPLATE_PRINTS"].ToString(), tax_file_number, verification_code, total_amount, pr_detail_name_2);

            //status mail sent
            voucherManaer.UpdateStatusMailPrints(row["PR_KEY"].ToString(), row["VAT_TRAN_NO"].ToString());
        }

        /// <summary>
        /// Same steps as SentMail, except that with SIGNATURE_BY XML the converted file is read
        /// through ReadFileConvertToMail, which also receives the form's XML_TYPE.
        /// cmdSentMail_Click uses it for HUY_HD or XOA_HD rows that have a converted file.
        /// </summary>
        private void SentMailConvert(ManagerBase voucherManaer, DataRow row, int get_from)
        {
            string emailto = row["EMAIL"].ToString().Trim();

            string filePDF = string.Empty;

            string pr_detail_id = string.Empty;

            string pr_detail_name = string.Empty;

            string pr_detail_name_en = string.Empty;

            DateTime transacion_date = System.DateTime.Now.Date;

            string invice_no = string.Empty;

            string invicePrints = string.Empty;

            string tax_file_number = string.Empty;

            string verification_code = string.Empty;

            string pr_detail_name_2 = string.Empty;

            //Lấy thông tin khách hàng gửi
            pr_detail_id = row["PR_DETAIL_ID"].ToString();

            transacion_date = (DateTime)row["VAT_TRAN_DATE"];

            invice_no = row["VAT_TRAN_NO"].ToString();

            invicePrints = row["PRINTS_ID"].ToString();

            DataRow detailrow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
            if (detailrow != null)
            {
                pr_detail_name = detailrow["PR_DETAIL_NAME"].ToString();
                pr_detail_name_en = detailrow["PR_DETAIL_NAME_EN"].ToString();
                tax_file_number = detailrow["TAX_FILE_NUMBER"].ToString();
            }

            string printsId = row["PRINTS_ID"].ToString();
            DataRow print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
            string report_name = string.Empty;
            string xml_type = string.Empty;
            if (print != null)
            {
                report_name = print["REPORT_NAME"].ToString();
                if (print["PR_DETAIL_NAME2"].ToString() != string.Empty)
                {
                    pr_detail_name_2 = print["PR_DETAIL_NAME2"].ToString();
                }
                else
                {
                    pr_detail_name_2 = print["PR_DETAIL_NAME"].ToString();
                }
                // xml_type stays empty when the form is not found.
                xml_type = print["XML_TYPE"].ToString();
            }

            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
            {
                filePDF = PrintsExport.ReadFile(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), report_name);
            }
            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
            {
                filePDF = PrintsExport.ReadFileConvertToMail(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), report_name, xml_type);
            }

            DbCommand codeCommand = GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT verification_code FROM PDF_FILE WHERE PR_KEY = @PR_KEY");
            AddParameter(codeCommand, "@PR_KEY", voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString());
            object verificationCodeValue = GARRERIAMain.DbMain.ExecuteScalar(codeCommand);
            if (verificationCodeValue != null && verificationCodeValue != DBNull.Value)
            {
                verification_code = verificationCodeValue.ToString();
            }
            
            string thousand_symbol = string.Empty;
            thousand_symbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (thousand_symbol == "")
            {
                thousand_symbol = " ";
            }

            string decimal_symbol = string.Empty;
            decimal_symbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (decimal_symbol == "")
            {
                decimal_symbol = ",";
            }

            string total_amount = Functions.ConvertToString(PrintsExport.SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"), decimal_symbol, thousand_symbol);

            PrintsExport.SendMailAPI(GARRERIAMain, filePDF, emailto, get_from, pr_detail_id, pr_detail_name, pr_detail_name_en, transacion_date, invice_no, print["TEMPLATE_PRINTS"].ToString(), tax_file_number, verification_code, total_amount, pr_detail_name_2);

            //status mail sent
            voucherManaer.UpdateStatusMailPrints(row["PR_KEY"].ToString(), row["VAT_TRAN_NO"].ToString());
        }

        /// <summary>
        /// Same steps as SentMail, except that with SIGNATURE_BY XML the file is read through
        /// ReadFileValidToMail. cmdSentMail_Click uses it when CheckPdfFileValid finds a file for
        /// the row.
        /// </summary>
        private void SentMailValid(ManagerBase voucherManaer, DataRow row, int get_from)
        {
            string emailto = row["EMAIL"].ToString().Trim();

            string filePDF = string.Empty;

            string pr_detail_id = string.Empty;

            string pr_detail_name = string.Empty;

            string pr_detail_name_en = string.Empty;

            DateTime transacion_date = System.DateTime.Now.Date;

            string invice_no = string.Empty;

            string invicePrints = string.Empty;

            string tax_file_number = string.Empty;

            string verification_code = string.Empty;

            string pr_detail_name_2 = string.Empty;

            //Lấy thông tin khách hàng gửi
            pr_detail_id = row["PR_DETAIL_ID"].ToString();

            transacion_date = (DateTime)row["VAT_TRAN_DATE"];

            invice_no = row["VAT_TRAN_NO"].ToString();

            invicePrints = row["PRINTS_ID"].ToString();

            DataRow detailrow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
            if (detailrow != null)
            {
                pr_detail_name = detailrow["PR_DETAIL_NAME"].ToString();
                pr_detail_name_en = detailrow["PR_DETAIL_NAME_EN"].ToString();
                tax_file_number = detailrow["TAX_FILE_NUMBER"].ToString();
            }

            string printsId = row["PRINTS_ID"].ToString();
            DataRow print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
            string report_name = string.Empty;
            if (print != null)
            {
                report_name = print["REPORT_NAME"].ToString();
                if (print["PR_DETAIL_NAME2"].ToString() != string.Empty)
                {
                    pr_detail_name_2 = print["PR_DETAIL_NAME2"].ToString();
                }
                else
                {
                    pr_detail_name_2 = print["PR_DETAIL_NAME"].ToString();
                }
            }
            
            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
            {
                filePDF = PrintsExport.ReadFile(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), report_name);
            }
            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
            {
                filePDF = PrintsExport.ReadFileValidToMail(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), report_name);
            }

            DbCommand codeCommand = GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT verification_code FROM PDF_FILE WHERE PR_KEY = @PR_KEY");
            AddParameter(codeCommand, "@PR_KEY", voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString());
            object verificationCodeValue = GARRERIAMain.DbMain.ExecuteScalar(codeCommand);
            if (verificationCodeValue != null && verificationCodeValue != DBNull.Value)
            {
                verification_code = verificationCodeValue.ToString();
            }
            
            string thousand_symbol = string.Empty;
            thousand_symbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (thousand_symbol == "")
            {
                thousand_symbol = " ";
            }

            string decimal_symbol = string.Empty;
            decimal_symbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (decimal_symbol == "")
            {
                decimal_symbol = ",";
            }

            string total_amount = Functions.ConvertToString(PrintsExport.SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"), decimal_symbol, thousand_symbol);

            PrintsExport.SendMailAPI(GARRERIAMain, filePDF, emailto, get_from, pr_detail_id, pr_detail_name, pr_detail_name_en, transacion_date, invice_no, print["TEMPLATE_PRINTS"].ToString(), tax_file_number, verification_code, total_amount, pr_detail_name_2);

            //status mail sent
            voucherManaer.UpdateStatusMailPrints(row["PR_KEY"].ToString(), row["VAT_TRAN_NO"].ToString());
        }

        /// <summary>
        /// Mails invoices. Batch mode goes through every ticked row whatever its RowState and
        /// refreshes afterwards; single mode opens FrmInvoiceIssue for the focused row.
        /// </summary>
        private void cmdSentMail_Click(object sender, EventArgs e)
        {
            if (mIs_all == true)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row != null && Convert.ToInt16(row["TAG"]) == 1)
                    {
                        ManagerBase voucherManaer ;

                        // Manager choice by TRAN_CLASS, as in the other handlers.
                        if (DataSet.Tables["SYS_TRAN"].Rows.Find(row["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                        {
                            voucherManaer = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                        }
                        else
                        {
                            voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                        }

                        voucherManaer.LoadRecordWithPrkey(row["PR_KEY"]);

                       // The order of the branches decides which file is sent. A file that passes
                       // CheckPdfFileValid comes first: DA_PH rows send with get_from 1, HUY_HD or
                       // XOA_HD rows with 3, and other statuses send nothing. Then come XMLTT78
                       // rows: the stored file is sent once STATUS_CQT is CQT, and otherwise a
                       // draft is mailed for CHUA_PH or DIEU_CHINH rows.
                       if (PrintsExport.CheckPdfFileValid(GARRERIAMain, row["PR_KEY"].ToString()))
                        {
                            if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH)
                            {
                                SentMailValid(voucherManaer, row, 1);
                            }
                            else if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD || row["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD)
                            {
                                SentMailValid(voucherManaer, row, 3);
                            }
                            
                        }
                        else if (row["XML_TYPE"].ToString() == "XMLTT78")
                        {
                            if (row["STATUS_CQT"].ToString() == "CQT")
                            {
                                SentMail(voucherManaer, row, 1);
                            }
                            else
                            {
                                if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH || row["STATUS_PRINTS"].ToString() == SalePrintStatus.DIEU_CHINH)
                                {
                                    PrintsExport.SentMailDraft(GARRERIAMain, voucherManaer, row);
                                }
                            }

                        }                        
                        else if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD || row["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD)
                        {
                            // HUY_HD or XOA_HD rows send the converted file when one exists and
                            // the row is CONVERT or XOA_HD; continue skips the plain SentMail
                            // below. Otherwise the stored file is sent with get_from 3.
                            if (PrintsExport.CheckPdfFileConvert(GARRERIAMain, row["PR_KEY"].ToString()) == true)
                            {
                                if (row["STATUS_CONVERT"].ToString() == PrintConvertStatus.CONVERT || row["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                {
                                    SentMailConvert(voucherManaer, row, 3);
                                    continue;
                                }
                            }
                            SentMail(voucherManaer, row, 3);
                            
                        }
                        else if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH || row["STATUS_PRINTS"].ToString() == SalePrintStatus.DIEU_CHINH)
                        {
                            PrintsExport.SentMailDraft(GARRERIAMain, voucherManaer, row);
                        }
                        else
                        {
                            SentMail(voucherManaer, row, 1);
                        }
                    }
                }
                // Refresh, then the GARRERIAFile folder under the program directory is emptied, as
                // after issuing.
                Filter();
                this.grid.Focus();
                this.grid.Refresh();

                PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");

                PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");

            }
            else
            {
                DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                // Single mode stops when there is no focused data row.
                if (row == null)
                {
                    return;
                }
                // An XMLTT78 row opens the mail dialog only when STATUS_CQT is CQT, and otherwise
                // nothing happens; every other row always opens it. FrmInvoiceIssue is created
                // here with (true, false), while cmdConvert_Click passes (false, true). Refresh
                // and cleanup happen only after an OK result.
                if (row["XML_TYPE"].ToString() == "XMLTT78")
                {
                    if (row != null && row["STATUS_CQT"].ToString() == "CQT")
                    {
                        FrmInvoiceIssue frm = new FrmInvoiceIssue(this.GARRERIAMain, row, true, false);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            frm.Close();
                            Filter();
                            this.grid.Focus();
                            this.grid.Refresh();
                            PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");

                            PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");
                        }
                        frm.Close();
                        return;
                    }
                }
                else
                {
                    FrmInvoiceIssue frm2 = new FrmInvoiceIssue(this.GARRERIAMain, row, true, false);
                    if (frm2.ShowDialog() == DialogResult.OK)
                    {
                        frm2.Close();
                        Filter();
                        this.grid.Focus();
                        this.grid.Refresh();
                        PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");

                        PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");
                    }
                    frm2.Close();
                }
            }
            
        }
        /// <summary>
        /// Converts issued invoices. Batch mode produces and uploads the converted file for each
        /// qualifying row; single mode delegates to FrmInvoiceIssue.
        /// </summary>
        private void cmdConvert_Click(object sender, EventArgs e)
        {
            if (mIs_all == true)
            {
                // Batch conversion walks the grid's selected rows and also requires TAG = 1, so a
                // row has to be both selected and ticked.
                foreach (int i_row in grid.ViewGrid.GetSelectedRows())
                {
                    DataRow row = grid.ViewGrid.GetDataRow(i_row);

                    if (row != null)
                    {
                        // Only rows in status DA_PH or DIEU_CHINH that are not yet marked CONVERT
                        // are converted.
                        if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH || row["STATUS_PRINTS"].ToString() == SalePrintStatus.DIEU_CHINH)
                        {
                            if (row["STATUS_CONVERT"].ToString() != PrintConvertStatus.CONVERT && Convert.ToInt16(row["TAG"]) == 1)
                            {
                                ManagerBase voucherManaer;

                                if (DataSet.Tables["SYS_TRAN"].Rows.Find(row["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                {
                                    voucherManaer = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                }
                                else
                                {
                                    voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                }

                                voucherManaer.LoadRecordWithPrkey(row["PR_KEY"]);

                                // The convert status is written before the file is produced, so an
                                // exception in the export below leaves this update in place. Such
                                // an exception also ends the loop, because the handler has no
                                // catch.
                                voucherManaer.UpdateStatusConvertPrints(row["PR_KEY"].ToString(), row["VAT_TRAN_NO"].ToString(), GARRERIAMain.UserInfo.UserName, System.DateTime.Now.Date);

                                // GetverificationCode looks the code up by form, series and VAT
                                // number; the upload below sends it with the converted file.
                                string code = PrintsExport.GetverificationCode(GARRERIAMain, row["PRINTS_ID"].ToString(), row["PRINTS_SERIE"].ToString(), row["VAT_TRAN_NO"].ToString());

                                // With SIGNATURE_BY PDF a new PDF is rendered by ExportToPdf. With
                                // XML the stored file's content is wrapped into a conversion XML
                                // and uploaded. Any other value converts nothing, although the
                                // status above was already written.
                                if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
                                {
                                    ExportToPdf(voucherManaer, row, code, row["PR_KEY"].ToString());
                                }
                                else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                                {

                                    string report_name = string.Empty;
                                    string template_prints = string.Empty;
                                    string type = string.Empty;

                                    DataRow print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", row["PRINTS_ID"].ToString());
                                    
                                    if (print != null)
                                    {
                                        report_name = print["REPORT_NAME"].ToString();
                                        template_prints = print["TEMPLATE_PRINTS"].ToString();
                                        type = print["XML_TYPE"].ToString();
                                    }

                                    if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML")) == true)
                                    {
                                        // With IS_NEW_XML on, GetReportName's result for this key
                                        // replaces DM_PRINTS.REPORT_NAME.
                                        report_name = PrintsExport.GetReportName(GARRERIAMain, row["PR_KEY"].ToString());
                                    }
                                    else if (print != null)
                                    {
                                        report_name = print["REPORT_NAME"].ToString();
                                    }
                                    
                                    // The stored file content read for this key goes to
                                    // ExportXmlConvert together with the form's XML_TYPE. The
                                    // resulting XML is uploaded with the code, the report name and
                                    // the template.
                                    string pdfbase64 = PrintsExport.ReadFile(GARRERIAMain, row["PR_KEY"].ToString(), report_name);

                                    string forderpath;
                                    forderpath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                                    PrintsExport.CreateDirectory(forderpath);

                                    string filenamexml = string.Empty;

                                    filenamexml = forderpath + "\\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                                    PrintsExport.ExportXmlConvert(GARRERIAMain, row["VAT_TRAN_NO"].ToString(), row["PRINTS_ID"].ToString(), row["PRINTS_SERIE"].ToString(), pdfbase64, filenamexml, type);

                                    PrintsExport.UploadConvert(GARRERIAMain, filenamexml, row["PR_KEY"].ToString(), code, report_name, template_prints);
                                }
                            }
                        }
                    }
                }
                // Refreshes so converted rows show their status.
                Filter();
                this.grid.Focus();
                this.grid.Refresh();
            }
            else
            {
                // Single mode opens FrmInvoiceIssue with (false, true) under the same status
                // rules, but without the TAG check, and refreshes only after an OK result.
                DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if(row != null)
                {
                    if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH || row["STATUS_PRINTS"].ToString() == SalePrintStatus.DIEU_CHINH)
                    {
                        if (row["STATUS_CONVERT"].ToString() != PrintConvertStatus.CONVERT)
                        {
                            FrmInvoiceIssue frm = new FrmInvoiceIssue(this.GARRERIAMain, row, false, true);
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                frm.Close();
                                Filter();
                                this.grid.Focus();
                                this.grid.Refresh();
                            }
                            frm.Close();
                        }
                    }
                    
                }
                
            }
            
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Renders the voucher with the form's _CONVERT layout, saves it as PDF in a fresh temp
        /// folder, opens it, uploads it under pr_key with the code, report name and template, then
        /// removes the folder. Every exception is reported instead of thrown, so cmdConvert_Click
        /// goes on with the next row.
        /// </summary>
        private void ExportToPdf(ManagerBase voucherManaer, DataRow row, string code, string pr_key)
        {
            try
            {
                string forderPath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();

                PrintsExport.CreateDirectory(forderPath);

                string filenamePDF = string.Empty;

                filenamePDF = forderPath + "\\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".pdf";

                XtraReport reportSale = new XtraReport();

                string report_name = string.Empty;

                if (row != null)
                {
                    string printsId = row["PRINTS_ID"].ToString();

                    DataRow print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);

                    // Report name resolution is the same as in grid_ButtonClick: the default
                    // DM_INVOICE_FILE entry when IS_NEW_XML is on, otherwise
                    // DM_PRINTS.REPORT_NAME.
                    if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML")) == true)
                    {
                        DbCommand invoiceFileCommand = GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT TOP 1 REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE AND IS_DEFAULT = 1");
                        AddParameter(invoiceFileCommand, "@PRINTS_ID", printsId);
                        AddParameter(invoiceFileCommand, "@PRINTS_SERIE", row["PRINTS_SERIE"].ToString());
                        object defaultReportName = GARRERIAMain.DbMain.ExecuteScalar(invoiceFileCommand);
                        if (defaultReportName != null && defaultReportName != DBNull.Value)
                        {
                            report_name = defaultReportName.ToString();
                        }
                        else
                        {
                            report_name = print["REPORT_NAME"].ToString();
                        }
                    }
                    else
                    {
                        report_name = print["REPORT_NAME"].ToString();
                    }


                    if (print != null && voucherManaer != null)
                    {
                        string strCatalogPath = Functions.GetPathName();

                        // The layout path is built from DM_PRINTS.REPORT_NAME even when
                        // report_name came from DM_INVOICE_FILE. REPORT_NAME "RPT_A" loads
                        // REPORTS\RPT_A_CONVERT.REPX under the path from Functions.GetPathName.
                        XtraReport complexReport = new GARRERIA.AccUI.Sale.Rpt_Sale(GARRERIAMain, voucherManaer, strCatalogPath + "REPORTS\\" + print["REPORT_NAME"].ToString().Trim() + "_CONVERT.REPX", 0, false, string.Empty, "Rpt_Sale", row["VAT_TRAN_NO"].ToString(), row["PRINTS_SERIE"].ToString(), row["PRINTS_ID"].ToString());

                        // Setup the report options.
                        PdfExportOptions options = complexReport.ExportOptions.Pdf;
                        // JPEG conversion of images is turned off, and Medium image quality is set
                        // in the same options.
                        options.ConvertImagesToJpeg = false;
                        options.ImageQuality = PdfJpegImageQuality.Medium;

                        complexReport.ExportToPdf(filenamePDF, options);
                        System.Diagnostics.Process.Start(filenamePDF);

                        // The resolved report_name, not the layout name, is sent with the upload.
                        PrintsExport.Upload(GARRERIAMain, filenamePDF, pr_key, code, report_name, print["TEMPLATE_PRINTS"].ToString().Trim());

                        // Reached only when no exception occurred; an error leaves the temp folder
                        // behind.
                        PrintsExport.DeleteDirectories(forderPath);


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

        private void cboStatus_Convert_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the list on a convert-status change once loading has finished.
                if (cboStatus_Prints != null && mIsFinishLoading)
                {
                    this.Filter();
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
        /// Posts vouchers. This works only in batch mode, over selected rows that are ticked and
        /// whose voucher STATUS is CHECKED; in other modes the click does nothing.
        /// </summary>
        private void cmdPostStatus_Click(object sender, EventArgs e)
        {
            if (mIs_all == true)
            {
                foreach (int i_row in grid.ViewGrid.GetSelectedRows())
                {
                    DataRow row = grid.ViewGrid.GetDataRow(i_row);

                    // DA_PH rows only need the voucher STATUS set to POSTED and saved.
                    if (row != null && row["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH && row["STATUS"].ToString() == "CHECKED" && Convert.ToInt16(row["TAG"]) == 1)
                    {
                        ManagerBase voucherManaer;

                        if (DataSet.Tables["SYS_TRAN"].Rows.Find(row["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                        {
                            voucherManaer = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                        }
                        else
                        {
                            voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                        }

                        voucherManaer.LoadRecordWithPrkey(row["PR_KEY"]);

                        voucherManaer.ObjectList[0].SetValue("STATUS", "POSTED");
                        voucherManaer.UpdateData();
                    }
                    else if (row != null && row["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH && row["STATUS"].ToString() == "CHECKED" && PrintsExport.CheckPdfFile(GARRERIAMain, row["PR_KEY"].ToString()) && Convert.ToInt16(row["TAG"]) == 1)
                    {
                        // CHUA_PH rows that already have a stored file are first moved to DA_PH in
                        // PRINTS, matched by form, series and SERI_START equal to the row's
                        // VAT_TRAN_NO, and then posted like the branch above. The update runs
                        // before the voucher is saved, so a failing UpdateData leaves PRINTS
                        // already changed.
                        string sql = "UPDATE PRINTS SET STATUS_PRINTS = @STATUS_PRINTS WHERE PRINTS_ID = @PRINTS_ID AND SERI_START = @SERI_START AND PRINTS_SERIE = @PRINTS_SERIE";
                        DbCommand cmdInsert = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        AddParameter(cmdInsert, "@STATUS_PRINTS", SalePrintStatus.DA_PH);
                        AddParameter(cmdInsert, "@PRINTS_ID", row["PRINTS_ID"].ToString());
                        AddParameter(cmdInsert, "@SERI_START", row["VAT_TRAN_NO"].ToString());
                        AddParameter(cmdInsert, "@PRINTS_SERIE", row["PRINTS_SERIE"].ToString());
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdInsert);

                        ManagerBase voucherManaer;

                        if (DataSet.Tables["SYS_TRAN"].Rows.Find(row["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                        {
                            voucherManaer = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                        }
                        else
                        {
                            voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                        }

                        voucherManaer.LoadRecordWithPrkey(row["PR_KEY"]);

                        voucherManaer.ObjectList[0].SetValue("STATUS", "POSTED");
                        voucherManaer.UpdateData();
                    }
                }
                // Refreshes once all selected rows have been handled; an exception ends the
                // handler before this point.
                Filter();
                this.grid.Focus();
                this.grid.Refresh();
            }
        }

        /// <summary>
        /// Asks FrmFixXMLErr for the field name, an override value, whether that value is used as
        /// the item name, and an item number. It applies them through FixXmlErr only when the
        /// dialog returns Yes.
        /// </summary>
        private void cmdFixXml_Click(object sender, EventArgs e)
        {
            string name_value = string.Empty;
            string value = string.Empty;
            bool is_value = false;
            int number = 0;
            FrmFixXMLErr frm = new FrmFixXMLErr(this.GARRERIAMain);
            if(frm.ShowDialog() == DialogResult.Yes)
            {
                name_value = frm.cboName.ComboBox.EditValue.ToString();
                value = frm.txtValue.Textbox.EditValue.ToString();
                is_value = Convert.ToBoolean(frm.chkIs_Value.CheckBox.EditValue);
                // The item number is entered 1-based and turned into a 0-based row index: 3
                // becomes 2, while 0 or a negative entry is kept as entered.
                if (Convert.ToInt16(frm.txtNumber.NumericTextBox.EditValue) > 0)
                {
                     number = Convert.ToInt16(frm.txtNumber.NumericTextBox.EditValue) - 1;
                }
                else
                {
                    number = Convert.ToInt16(frm.txtNumber.NumericTextBox.EditValue);
                }
                frm.Close();
                // Every ticked row in status DA_PH, HUY_HD or XOA_HD is rewritten, whether or not
                // it was edited since the last Filter.
                foreach (DataRow row in DataTable.Rows)
                {
                    if(row != null)
                    {
                        if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH || row["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD || row["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                        {
                            if (Convert.ToInt16(row["TAG"]) == 1)
                            {
                                ManagerBase voucherManaer;

                                if (DataSet.Tables["SYS_TRAN"].Rows.Find(row["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                {
                                    voucherManaer = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                }
                                else
                                {
                                    voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                }

                                voucherManaer.LoadRecordWithPrkey(row["PR_KEY"]);


                                FixXmlErr(voucherManaer, row, name_value, value, is_value, number);

                            }
                        }
                    }
                }

                // Refreshes after all rows are rewritten; if the dialog is not answered Yes, only
                // frm.Close runs.
                Filter();
                this.grid.Focus();
                this.grid.Refresh();
            }
            frm.Close();
        }

        /// <summary>
        /// Cancels not yet issued invoices after a confirmation. It asks for a reason, resets each
        /// CHUA_PH voucher's VAT data through its manager, saves the voucher and refreshes.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            bool issued = false;
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_CANCEL_PRINTS")) == DialogResult.Yes)
            {
                FrmGetString getString = new FrmGetString("Lý do huỷ", "Lý do:");

                string log = string.Empty;
                // If the reason dialog is not answered Yes, the reason stays empty, but the
                // cancellation still goes ahead.
                if(getString.ShowDialog() == DialogResult.Yes)
                {
                    log = getString.RetVal;
                }
                
                issued = true;
                try
                {
                    // Without a focused row nothing is cancelled. Batch mode walks the selected
                    // rows that are ticked, single mode the focused row, and only CHUA_PH rows are
                    // touched in either case.
                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        if (mIs_all == true)
                        {
                            foreach (int i_row in grid.ViewGrid.GetSelectedRows())
                            {
                                DataRow row = grid.ViewGrid.GetDataRow(i_row);
                                //Check Combo PrDetail
                                if (row != null && row["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH && Convert.ToInt16(row["TAG"]) == 1)
                                {
                                    ManagerBase voucherManaer;

                                    if (DataSet.Tables["SYS_TRAN"].Rows.Find(row["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                    {
                                        voucherManaer = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                    }
                                    else
                                    {
                                        voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                    }

                                    voucherManaer.LoadRecordWithPrkey(row["PR_KEY"]);
                                    if(issued == true)
                                    {
                                        // Create_Cancel_Prints_Warehouse and
                                        // Create_Issue_Cancel_Prints_Warehouse run before the
                                        // voucher is reset. Then STATUS goes back to DRAFT, the
                                        // VAT number, series and template are cleared, the reason
                                        // is stored as CANCEL_NOTE, and UpdateData saves it all.
                                        voucherManaer.Create_Cancel_Prints_Warehouse();

                                        voucherManaer.Create_Issue_Cancel_Prints_Warehouse();

                                        voucherManaer.ObjectList[0].SetValue("STATUS", "DRAFT");
                                        voucherManaer.ObjectList[0].SetValue("VAT_TRAN_NO", string.Empty);
                                        voucherManaer.ObjectList[0].SetValue("VAT_TRAN_SERIE", string.Empty);
                                        voucherManaer.ObjectList[0].SetValue("TEMPLATE_SERIE", string.Empty);
                                        voucherManaer.ObjectList[0].SetValue("CANCEL_NOTE", log);
                                        voucherManaer.UpdateData();
                                    }
                                    else
                                    {
                                        voucherManaer.Create_Cancel_Prints_Warehouse();

                                        voucherManaer.Create_Issue_Cancel_Prints_Warehouse();

                                        voucherManaer.ObjectList[0].SetValue("VAT_TRAN_NO", string.Empty);
                                        voucherManaer.ObjectList[0].SetValue("VAT_TRAN_SERIE", string.Empty);
                                        voucherManaer.ObjectList[0].SetValue("CANCEL_NOTE", string.Empty);
                                        voucherManaer.UpdateData();
                                    }
                                }
                            }
                            // Refreshes once the selected rows have been handled.
                            Filter();
                            this.grid.Focus();
                            this.grid.Refresh();
                        }
                        else
                        {
                            DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                            //Check Combo PrDetail
                            if (row != null && row["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH)
                            {

                                ManagerBase voucherManaer;

                                if (DataSet.Tables["SYS_TRAN"].Rows.Find(row["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                {
                                    voucherManaer = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                }
                                else
                                {
                                    voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                }

                                voucherManaer.LoadRecordWithPrkey(row["PR_KEY"]);
                                if (issued == true)
                                {
                                    voucherManaer.Create_Cancel_Prints_Warehouse();

                                    voucherManaer.Create_Issue_Cancel_Prints_Warehouse();

                                    voucherManaer.ObjectList[0].SetValue("STATUS", "DRAFT");
                                    voucherManaer.ObjectList[0].SetValue("VAT_TRAN_NO", string.Empty);
                                    voucherManaer.ObjectList[0].SetValue("VAT_TRAN_SERIE", string.Empty);
                                    voucherManaer.ObjectList[0].SetValue("TEMPLATE_SERIE", string.Empty);
                                    voucherManaer.ObjectList[0].SetValue("CANCEL_NOTE", log);
                                    voucherManaer.UpdateData();
                                }
                                else
                                {
                                    voucherManaer.Create_Cancel_Prints_Warehouse();

                                    voucherManaer.Create_Issue_Cancel_Prints_Warehouse();

                                    voucherManaer.ObjectList[0].SetValue("VAT_TRAN_NO", string.Empty);
                                    voucherManaer.ObjectList[0].SetValue("VAT_TRAN_SERIE", string.Empty);
                                    voucherManaer.ObjectList[0].SetValue("TEMPLATE_SERIE", string.Empty);
                                    voucherManaer.ObjectList[0].SetValue("CANCEL_NOTE", string.Empty);
                                    voucherManaer.UpdateData();
                                }
                            }
                            Filter();
                            this.grid.Focus();
                            this.grid.Refresh();
                        }

                        
                    }
                    getString.Close();
                }
                catch (Exception ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
            
        }

        /// <summary>
        /// Re-exports validated XML for batch rows. For each qualifying row it rebuilds a DataSet
        /// from the stored file and passes it to PrintsExport.ExportValid.
        /// </summary>
        private void cmdConvertValid_Click(object sender, EventArgs e)
        {
            string report_name = string.Empty;
            DataSet ds = new DataSet();
            DataRow print = null;
            try
            {
                // Batch only and with a focused row; it considers rows edited since the last
                // Filter that are ticked.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    if (mIs_all == true)
                    {
                        foreach (DataRow row in DataTable.Rows)
                        {
                            if (row.RowState == DataRowState.Modified && Convert.ToInt16(row["TAG"]) == 1)
                            {
                                // The row's report name must be RPT_HD01, the row must not yet
                                // have a file that passes CheckPdfFileValid, and its status must
                                // be DA_PH, DIEU_CHINH or XOA_HD.
                                report_name = PrintsExport.GetReportName(GARRERIAMain, row["PR_KEY"].ToString());
                                //Check Combo PrDetail
                                if (row != null)
                                {
                                    if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH || row["STATUS_PRINTS"].ToString() == SalePrintStatus.DIEU_CHINH || row["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                    {
                                        if (Convert.ToInt16(row["TAG"]) == 1 && report_name == "RPT_HD01" && !PrintsExport.CheckPdfFileValid(GARRERIAMain, row["PR_KEY"].ToString()))
                                        {
                                            ManagerBase voucherManaer;

                                            if (DataSet.Tables["SYS_TRAN"].Rows.Find(row["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                            {
                                                voucherManaer = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                            }
                                            else
                                            {
                                                voucherManaer = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                            }

                                            voucherManaer.LoadRecordWithPrkey(row["PR_KEY"]);

                                            print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", row["PRINTS_ID"].ToString());

                                            // GetDataTableFromFile rebuilds a DataSet from the
                                            // stored file for this key; a null result skips the
                                            // row.
                                            ds = PrintsExport.GetDataTableFromFile(GARRERIAMain, row["PR_KEY"].ToString(), report_name);

                                            if (ds != null)
                                            {
                                                string forderPath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();

                                                PrintsExport.CreateDirectory(forderPath);

                                                string filenameXML = string.Empty;

                                                string filenameXML2 = string.Empty;

                                                // filenameXML and PathName hold the same full path,
                                                // and filenameXML2 is the bare file name without a
                                                // folder.
                                                filenameXML = forderPath + "\\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                                                filenameXML2 = row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                                                string PathName = string.Empty;

                                                PathName = forderPath + "\\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                                                PrintsExport.ExportValid(GARRERIAMain, voucherManaer, filenameXML, PathName, forderPath, filenameXML2, report_name, ds, print);

                                            }
                                        }
                                    }
                                }
                            }

                        }
                        // Refresh; an exception from any row goes to the catch and skips it.
                        Filter();
                        this.grid.Focus();
                        this.grid.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Issues one invoice. It resolves the report name, requires an XSL template, exports
        /// through ExportPXK or Export, and on success records the code with
        /// Create_Sale_Prints_Warehouse and mails the invoice when TAG_MAIL is ticked. A missing
        /// template or a failed export throws, which ends cmdPhatHanh_Click's loop.
        /// </summary>
        private void Export(ManagerBase voucherManaer, DataRow row, string code)
        {
            string forderPath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();

            PrintsExport.CreateDirectory(forderPath);

            string filenameXML = string.Empty;

            string filenameXML2 = string.Empty;

            DataRow print = null;

            filenameXML = forderPath + "\\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

            // filenameXML2 is the bare file name, and filenameXML the same name inside the temp
            // folder.
            filenameXML2 = row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

            XtraReport reportSale = new XtraReport();

            string report_name = string.Empty;

            string PathName = string.Empty;

            //Kiểm tra gắn mẫu hóa đơn
            if (row != null)
            {
                string printsId = row["PRINTS_ID"].ToString();

                print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);

                // Report name resolution as in grid_ButtonClick and ExportToPdf.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML")) == true)
                {
                    DbCommand invoiceFileCommand = GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT TOP 1 REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE AND IS_DEFAULT = 1");
                    AddParameter(invoiceFileCommand, "@PRINTS_ID", printsId);
                    AddParameter(invoiceFileCommand, "@PRINTS_SERIE", row["PRINTS_SERIE"].ToString());
                    object defaultReportName = GARRERIAMain.DbMain.ExecuteScalar(invoiceFileCommand);
                    if (defaultReportName != null && defaultReportName != DBNull.Value)
                    {
                        report_name = defaultReportName.ToString();
                    }
                    else
                    {
                        report_name = print["REPORT_NAME"].ToString();
                    }
                }
                else
                {
                    report_name = print["REPORT_NAME"].ToString();
                }


                if (print != null && voucherManaer != null)
                {
                    // PathName carries the row's PR_KEY text into the export; it stays empty when
                    // there is no DM_PRINTS row or no manager.
                    PathName = row["PR_KEY"].ToString();
                }
            }


            // pathXsl is given the XML file's path and is passed to the export next to it.
            string pathXsl = filenameXML;
            // Nếu chưa gắn mẫu hóa đơn thì dừng lên thông báo
            if (!PrintsExport.CheckExitsXslFile(GARRERIAMain, report_name, print["PRINTS_ID"].ToString(), print["PRINTS_SERIE"].ToString()))
            {
                throw new Exception("Chưa gắn mẫu hóa đơn!");
            }

            // MAU6 forms go through ExportPXK, all other forms through PrintsExport.Export. Both
            // return false on failure and take the same arguments.
            if (PrintsExport.GetPrintsType(GARRERIAMain, print["PRINTS_ID"].ToString(), print["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
            {
                if (PrintsExport.ExportPXK(GARRERIAMain, voucherManaer, filenameXML, pathXsl, forderPath, PathName, code, PrintsForm.VND, filenameXML2, report_name, print))
                {
                    //Tạo kho hóa đơn
                    voucherManaer.Create_Sale_Prints_Warehouse(code);

                    // TAG_MAIL ticked in the grid mails the newly issued invoice right away with
                    // get_from 1.
                    if (Convert.ToInt16(row["TAG_MAIL"]) == 1)
                    {
                        SentMail(voucherManaer, row, 1);
                    }
                }
                else
                {
                    // GARRERIACertificate.message is appended to the thrown text; the thrown
                    // exception ends the batch loop in the caller.
                    throw new Exception("Lỗi server chữ ký số: " + GARRERIACertificate.message);
                }
            }
            else
            {
                if(PrintsExport.Export(GARRERIAMain, voucherManaer, filenameXML, pathXsl, forderPath, PathName, code, PrintsForm.VND, filenameXML2, report_name, print))
                {
                    //Tạo kho hóa đơn
                    voucherManaer.Create_Sale_Prints_Warehouse(code);

                    if (Convert.ToInt16(row["TAG_MAIL"]) == 1)
                    {
                        SentMail(voucherManaer, row, 1);
                    }
                }
                else
                {
                    throw new Exception("Lỗi server chữ ký số: " + GARRERIACertificate.message);
                }
                
            }

            // Reached only after a successful export; a thrown exception leaves the temp folder in
            // place.
            PrintsExport.DeleteDirectories(forderPath);

        }

        /// <summary>
        /// Rebuilds a row's XML through ExportXmlFixErr from the stored file content and uploads it
        /// under the row's key with its verification code, report name and template. The report
        /// name and template come from DM_PRINTS and stay empty when the form is not found.
        /// </summary>
        private void FixVatTranDateErr(DataRow row)
        {
            string code = PrintsExport.GetverificationCode(GARRERIAMain, row["PRINTS_ID"].ToString(), row["PRINTS_SERIE"].ToString(), row["VAT_TRAN_NO"].ToString());

            string printsId = row["PRINTS_ID"].ToString();

            DataRow print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);

            string report_name = string.Empty;

            string template_prints = string.Empty;

            if (print != null)
            {
                report_name = print["REPORT_NAME"].ToString();

                template_prints = print["TEMPLATE_PRINTS"].ToString();
            }

            string pdfbase64 = PrintsExport.ReadFile(GARRERIAMain, row["PR_KEY"].ToString(), report_name);

            string forderpath;
            forderpath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
            PrintsExport.CreateDirectory(forderpath);

            string filenamexml = string.Empty;

            filenamexml = forderpath + "\\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

            PrintsExport.ExportXmlFixErr(GARRERIAMain, pdfbase64, filenamexml);

            PrintsExport.Upload(GARRERIAMain, filenamexml, row["PR_KEY"].ToString(), code, report_name, template_prints);
        }

        /// <summary>
        /// Rewrites one named field in an issued invoice's stored XML and uploads the result. name
        /// picks the field; value, when given, overrides the computed text for most names; isvalue
        /// and number choose a detail description for ITEMNAME. Every exception is reported and not
        /// rethrown, so one failing row does not stop the batch.
        /// </summary>
        private void FixXmlErr(ManagerBase voucherManaer, DataRow row, string name, string value, bool isvalue, int number)
        {
            try
            {
                DataSet ds = new DataSet();

                int i = 0;

                string report_name = string.Empty;

                string sign_date = string.Empty;

                string invoice_desc = string.Empty;

                string thousand_symbol = string.Empty;
                // The separator defaults for blank settings are the same as in SentMail: a space
                // for thousands, a comma for decimals.
                thousand_symbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
                if (thousand_symbol == "")
                {
                    thousand_symbol = " ";
                }

                string decimal_symbol = string.Empty;
                decimal_symbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
                if (decimal_symbol == "")
                {
                    decimal_symbol = ",";
                }

                //load dữ liệu báo cáo cho xml
                DataTable tabledetail = voucherManaer.ObjectList[1].DataTable.Copy();
                // The voucher's detail table is copied, sorted by LIST_ORDER and turned into a new
                // table with exact duplicate rows removed (ToTable(true)), so the lines keep the
                // voucher's order.
                tabledetail.DefaultView.Sort = "LIST_ORDER ASC";
                tabledetail = tabledetail.DefaultView.ToTable(true);

                // ds holds two tables: the sorted copy, and a clone renamed Rpt_Sale whose rows
                // get UNIT_ID replaced by the value GetRowValue returns from DM_UNIT.
                DataTable table = tabledetail.Copy();
                ds.Tables.Add(table);

                DataTable tableClone = tabledetail.Clone();
                tableClone.TableName = "Rpt_Sale";
                ds.Tables.Add(tableClone);

                //Lấy đơn vị tính
                foreach (DataRow rowDt in table.Rows)
                {
                    DataRow rowNew = tableClone.NewRow();

                    rowNew.ItemArray = (object[])rowDt.ItemArray.Clone();

                    rowNew["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", rowNew["UNIT_ID"].ToString());

                    tableClone.Rows.Add(rowNew);
                }

                //Luôn luôn có đơn giá chưa VAT bên dưới.
                DataColumn newColumn = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
                // UNIT_PRICE_NO_VAT is a computed column: QUANTITY 4 and AMOUNT 100 give 25, and
                // QUANTITY 0 gives 0 instead of a division error.
                tableClone.Columns.Add(newColumn);
                tableClone.AcceptChanges();

                //Add thêm cột cho phiếu giao hàng
                newColumn = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                // The extra columns below get default values so the existing rows have values in
                // them. Columns that may already exist in the detail table are added only when
                // missing, because adding a duplicate column name throws.
                newColumn.DefaultValue = string.Empty;
                tableClone.Columns.Add(newColumn);

                newColumn = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                newColumn.DefaultValue = 0;
                tableClone.Columns.Add(newColumn);

                newColumn = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                newColumn.DefaultValue = 0;
                tableClone.Columns.Add(newColumn);

                newColumn = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                newColumn.DefaultValue = 0;
                tableClone.Columns.Add(newColumn);

                newColumn = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                newColumn.DefaultValue = string.Empty;
                tableClone.Columns.Add(newColumn);

                if (tableClone.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                {
                    newColumn = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                    newColumn.DefaultValue = string.Empty;
                    tableClone.Columns.Add(newColumn);
                }

                newColumn = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                newColumn.DefaultValue = string.Empty;
                tableClone.Columns.Add(newColumn);

                if (tableClone.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                {
                    newColumn = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                    newColumn.DefaultValue = string.Empty;
                    tableClone.Columns.Add(newColumn);
                }

                if (tableClone.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                {
                    newColumn = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                    newColumn.DefaultValue = 0;
                    tableClone.Columns.Add(newColumn);
                }

                if (tableClone.Columns.IndexOf("COG_AMOUNT") < 0)
                {
                    newColumn = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                    newColumn.DefaultValue = 0;
                    tableClone.Columns.Add(newColumn);
                }

                if (tableClone.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                {
                    newColumn = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                    newColumn.DefaultValue = 0;
                    tableClone.Columns.Add(newColumn);
                }

                if (voucherManaer != null)
                {
                    foreach (DataRow rowtable in tableClone.Rows)
                    {
                        // Status names are found with Rows.Find, which needs primary keys on the
                        // DM tables; an id that is not found leaves the name empty.
                        DataRow foundRows = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(rowtable["ITEM_STATUS_ID"]);
                        if (foundRows != null)
                        {
                            rowtable["ITEM_STATUS_NAME"] = foundRows["ITEM_STATUS_NAME"];
                        }
                        DataRow foundRow = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(rowtable["TO_ITEM_STATUS_ID"]);
                        if (foundRow != null)
                        {
                            rowtable["TO_ITEM_STATUS_NAME"] = foundRow["ITEM_STATUS_NAME"];
                        }

                        DataRow foundItemRow = voucherManaer.GetDm("DM_ITEM").Rows.Find(rowtable["ITEM_ID"]);
                        if (foundItemRow != null)
                        {
                            rowtable["ITEM_CLASS_ID"] = foundItemRow["ITEM_CLASS_ID"];
                        }
                        // ITEM_CLASS_ID keeps 02 from DM_ITEM and becomes 01 otherwise. An
                        // ITEM_OP_ID listed in ITEM_OP_ID_XUATBAN or in METHOD_IE_SHELL_GAS forces
                        // 01, even over 02.
                        if (rowtable["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            rowtable["ITEM_CLASS_ID"] = "01";
                        }

                        //mapping nhóm vật tư xuất bán
                        if (Functions.InListAbsolute(rowtable["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                        {
                            rowtable["ITEM_CLASS_ID"] = "01";
                        }

                        if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty)
                        {
                            if (Functions.InListAbsolute(rowtable["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                            {
                                rowtable["ITEM_CLASS_ID"] = "01";
                            }
                        }

                        DataRow foundRowItemOp = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(rowtable["ITEM_OP_ID"]);
                        // Lines whose operation type is IssueReceive.RECEIVE are made negative.
                        // QUANTITY_WH 5 and AMOUNT 200 give QUANTITY_RECEIPT 5, QUANTITY_BALANCE
                        // -5 and AMOUNT -200, and the VAT, total and discount columns are negated
                        // too. Other lines get QUANTITY_ISSUE and QUANTITY_BALANCE equal to
                        // QUANTITY_WH.
                        if (foundRowItemOp != null && foundRowItemOp["OP_TYPE"].ToString() == IssueReceive.RECEIVE)
                        {
                            rowtable["QUANTITY_RECEIPT"] = (decimal)rowtable["QUANTITY_WH"];
                            rowtable["QUANTITY_BALANCE"] = (decimal)rowtable["QUANTITY_WH"] * -1;
                            rowtable["AMOUNT"] = (decimal)rowtable["AMOUNT"] * -1;
                            rowtable["VAT_TAX_AMOUNT"] = (decimal)rowtable["VAT_TAX_AMOUNT"] * -1;
                            rowtable["TOTAL_AMOUNT"] = (decimal)rowtable["TOTAL_AMOUNT"] * -1;
                            rowtable["AMOUNT_ORIG"] = (decimal)rowtable["AMOUNT_ORIG"] * -1;
                            rowtable["VAT_TAX_AMOUNT_ORIG"] = (decimal)rowtable["VAT_TAX_AMOUNT_ORIG"] * -1;
                            rowtable["TOTAL_AMOUNT_ORIG"] = (decimal)rowtable["TOTAL_AMOUNT_ORIG"] * -1;
                            rowtable["DISCOUNT_AMOUNT"] = (decimal)rowtable["DISCOUNT_AMOUNT"] * -1;
                            rowtable["DISCOUNT_AMOUNT_ORIG"] = (decimal)rowtable["DISCOUNT_AMOUNT_ORIG"] * -1;
                        }
                        else
                        {
                            rowtable["QUANTITY_BALANCE"] = (decimal)rowtable["QUANTITY_WH"];
                            rowtable["QUANTITY_ISSUE"] = (decimal)rowtable["QUANTITY_WH"];
                        }

                        if (rowtable["ITEM_SOURCE_ID"].ToString() == string.Empty)
                        {
                            // A blank ITEM_SOURCE_ID is taken from the voucher header's first row.
                            rowtable["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                        }
                    }

                    tableClone.AcceptChanges();
                }

                // tableClone_Only keeps the ungrouped lines. The totals below choose between it
                // and tableClone, which may be grouped.
                DataTable tableClone_Only = tableClone.Copy();

                //Rút gọn bảng nếu có cấu hình
                if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                {
                    // With IS_SUM_WAREHOUSE_TRAN_OUTPUT set, lines that share source, item,
                    // description, units, lot, prices and VAT are merged and their quantities and
                    // amounts summed. tableClone then points at the grouped table in ds.
                    Functions.GroupTable(ds, tableClone.TableName, tableClone.TableName, "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                    tableClone = ds.Tables[tableClone.TableName];
                }

                // The promotion, job and origin columns are added after grouping, so the table
                // used from here on has them whether or not it was grouped.
                newColumn = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                newColumn.DefaultValue = string.Empty;
                tableClone.Columns.Add(newColumn);

                newColumn = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                newColumn.DefaultValue = string.Empty;
                tableClone.Columns.Add(newColumn);

                newColumn = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                newColumn.DefaultValue = 0;
                tableClone.Columns.Add(newColumn);

                newColumn = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                newColumn.DefaultValue = string.Empty;
                tableClone.Columns.Add(newColumn);

                newColumn = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                newColumn.DefaultValue = string.Empty;
                tableClone.Columns.Add(newColumn);

                tableClone.AcceptChanges();

                int itemCount = 0;

                foreach (DataRow drClone in tableClone.Rows)
                {
                    if (drClone["ITEM_CLASS_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString().Trim())
                    {
                        itemCount += 1;
                    }
                }

                // Reads VAT number, template, series and date of the voucher that the header's
                // ADJUST_PR_KEY points to. dtInvoiceIssueInfo has a row only when that key matches
                // a stored voucher.
                string sqlforder = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM " + voucherManaer.ObjectList[0].TableName + " WHERE PR_KEY = @PR_KEY  ";

                DbCommand adjustCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlforder);
                AddParameter(adjustCommand, "@PR_KEY", voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString());

                DataTable dtInvoiceIssueInfo = GARRERIAMain.DbMain.LoadDataTable(adjustCommand, "TMP_ADJUST_VAT");

                // name is trimmed and upper-cased, so "vatTranNo " selects VATTRANNO. An unknown
                // name reaches the default case and leaves invoice_desc empty.
                switch (name.Trim().ToUpper())
                {
                    case "VATTRANDATE":

                        // The date comes from the grid row here, while SIGNDATE below reads the
                        // voucher header.
                        invoice_desc = Functions.ConvertDateToString((DateTime)row["VAT_TRAN_DATE"]);

                        break;
                    case "STRINGVATTRANDATE":

                        DateTime vatTranDate = (DateTime)row["VAT_TRAN_DATE"];
                        // Day and month are padded to two digits between localized words: day 5 of
                        // month 3 gives "<MSG_DAY> 05 <MSG_MONTH> 03 <MSG_YEAR> " followed by the
                        // year. STRINGVATTRANDATE2 uses the *2 message keys.
                        invoice_desc = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + vatTranDate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + vatTranDate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + vatTranDate.Year;


                        break;
                    case "STRINGVATTRANDATE2":

                        DateTime vatTranDate2 = (DateTime)row["VAT_TRAN_DATE"];
                        invoice_desc = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + vatTranDate2.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + vatTranDate2.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + vatTranDate2.Year;


                        break;
                    case "TOTALAMOUNTWITHOUTVATORIG":

                        string totalAmountWithoutVATOrig = string.Empty;

                        // When an adjusted voucher was found, amounts come from tableClone,
                        // grouped if so configured; otherwise they come from the ungrouped lines.
                        // Negative sums are shown as positive: a SumGas of -150 is formatted as
                        // 150.
                        if(dtInvoiceIssueInfo.Rows.Count > 0)
                        {
                            if (PrintsExport.SumGas(tableClone, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                            {
                                totalAmountWithoutVATOrig = Functions.ConvertToString(PrintsExport.SumGas(tableClone, "AMOUNT", voucherManaer, GARRERIAMain) * -1, decimal_symbol, thousand_symbol);
                            }
                            else
                            {
                                totalAmountWithoutVATOrig = Functions.ConvertToString(PrintsExport.SumGas(tableClone, "AMOUNT", voucherManaer, GARRERIAMain), decimal_symbol, thousand_symbol);
                            }
                        }
                        else
                        {
                            if (PrintsExport.SumGas(tableClone_Only, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                            {
                                totalAmountWithoutVATOrig = Functions.ConvertToString(PrintsExport.SumGas(tableClone_Only, "AMOUNT", voucherManaer, GARRERIAMain) * -1, decimal_symbol, thousand_symbol);
                            }
                            else
                            {
                                totalAmountWithoutVATOrig = Functions.ConvertToString(PrintsExport.SumGas(tableClone_Only, "AMOUNT", voucherManaer, GARRERIAMain), decimal_symbol, thousand_symbol);
                            }
                        }

                        invoice_desc = totalAmountWithoutVATOrig;

                        break;
                    case "TOTALAMOUNTWITHVATORIG":

                        string totalAmountWithVATOrig = string.Empty;

                        if (dtInvoiceIssueInfo.Rows.Count > 0)
                        {
                            if (PrintsExport.SumGas(tableClone, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                            {
                                totalAmountWithVATOrig = Functions.ConvertToString(PrintsExport.SumGas(tableClone, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1, decimal_symbol, thousand_symbol);
                            }
                            else
                            {
                                totalAmountWithVATOrig = Functions.ConvertToString(PrintsExport.SumGas(tableClone, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), decimal_symbol, thousand_symbol);
                            }
                        }
                        else
                        {
                            if (PrintsExport.SumGas(tableClone_Only, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                            {
                                totalAmountWithVATOrig = Functions.ConvertToString(PrintsExport.SumGas(tableClone_Only, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1, decimal_symbol, thousand_symbol);
                            }
                            else
                            {
                                totalAmountWithVATOrig = Functions.ConvertToString(PrintsExport.SumGas(tableClone_Only, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), decimal_symbol, thousand_symbol);
                            }
                        }

                        invoice_desc = totalAmountWithVATOrig;

                        break;
                    case "STRINGTOTALAMOUNTORIG":

                        string totalAmountChar = string.Empty;

                        if (dtInvoiceIssueInfo.Rows.Count > 0)
                        {
                            // The absolute TOTAL_AMOUNT sum is read out in words with the main
                            // currency and DECIMAL_AMOUNT places, and the code USD in that text is
                            // then replaced by a fixed wording.
                            if (PrintsExport.SumColumn(tableClone, "TOTAL_AMOUNT") < 0)
                            {
                                totalAmountChar = new GARRERIAReadNumberVN().DocRenbevan(PrintsExport.SumColumn(tableClone, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                            }
                            else
                            {
                                totalAmountChar = new GARRERIAReadNumberVN().DocRenbevan(PrintsExport.SumColumn(tableClone, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                            }
                        }
                        else
                        {
                            if (PrintsExport.SumColumn(tableClone_Only, "TOTAL_AMOUNT") < 0)
                            {
                                totalAmountChar = new GARRERIAReadNumberVN().DocRenbevan(PrintsExport.SumColumn(tableClone_Only, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                            }
                            else
                            {
                                totalAmountChar = new GARRERIAReadNumberVN().DocRenbevan(PrintsExport.SumColumn(tableClone_Only, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                            }
                        }

                        totalAmountChar = totalAmountChar.Replace("USD", "đôla Mỹ");

                        invoice_desc = totalAmountChar;

                        break;
                    case "SIGNDATE":

                        // SIGNDATE and STRINGSIGNDATE use the voucher header's VAT_TRAN_DATE;
                        // STRINGSIGNDATE lower-cases the localized words.
                        sign_date = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"].ToString();

                        invoice_desc = Functions.ConvertDateToString((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]);


                        break;
                    case "STRINGSIGNDATE":

                        sign_date = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"].ToString();

                        invoice_desc = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Year;
                        break;
                    case "ITEM":

                        foreach (DataRow rowItem in tableClone.Rows)
                        {
                            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.DESC && rowItem["PR_KEY"].ToString() != string.Empty)
                            {
                                //Unit Price
                                if ((decimal)row["UNIT_PRICE"] < decimal.Zero)
                                {
                                    row["UNIT_PRICE"] = (decimal)row["UNIT_PRICE"] * decimal.MinusOne;
                                }

                                if ((decimal)row["UNIT_PRICE_ORIG"] < decimal.Zero)
                                {
                                    row["UNIT_PRICE_ORIG"] = (decimal)row["UNIT_PRICE_ORIG"] * decimal.MinusOne;
                                }

                                //Amoant
                                if ((decimal)row["AMOUNT"] < decimal.Zero)
                                {
                                    row["AMOUNT"] = (decimal)row["AMOUNT"] * decimal.MinusOne;
                                }

                                if ((decimal)row["AMOUNT_ORIG"] < decimal.Zero)
                                {
                                    row["AMOUNT_ORIG"] = (decimal)row["AMOUNT_ORIG"] * decimal.MinusOne;
                                }

                                if ((decimal)row["AMOUNT_EXTRA"] < decimal.Zero)
                                {
                                    row["AMOUNT_EXTRA"] = (decimal)row["AMOUNT_EXTRA"] * decimal.MinusOne;
                                }

                                //Quantity

                                if ((decimal)row["QUANTITY"] < decimal.Zero)
                                {
                                    row["QUANTITY"] = (decimal)row["QUANTITY"] * decimal.MinusOne;
                                }

                                if ((decimal)row["QUANTITY_WH"] < decimal.Zero)
                                {
                                    row["QUANTITY_WH"] = (decimal)row["QUANTITY_WH"] * decimal.MinusOne;
                                }

                                if ((decimal)row["QUANTITY_EXTRA"] < decimal.Zero)
                                {
                                    row["QUANTITY_EXTRA"] = (decimal)row["QUANTITY_EXTRA"] * decimal.MinusOne;
                                }

                                //Vat Tax

                                if ((decimal)row["VAT_TAX_AMOUNT"] < decimal.Zero)
                                {
                                    row["VAT_TAX_AMOUNT"] = (decimal)row["VAT_TAX_AMOUNT"] * decimal.MinusOne;
                                }

                                if ((decimal)row["VAT_TAX_AMOUNT_ORIG"] < decimal.Zero)
                                {
                                    row["VAT_TAX_AMOUNT_ORIG"] = (decimal)row["VAT_TAX_AMOUNT_ORIG"] * decimal.MinusOne;
                                }

                                if ((decimal)row["VAT_TAX_AMOUNT_EXTRA"] < decimal.Zero)
                                {
                                    row["VAT_TAX_AMOUNT_EXTRA"] = (decimal)row["VAT_TAX_AMOUNT_EXTRA"] * decimal.MinusOne;
                                }

                                //Total Amount

                                if ((decimal)row["TOTAL_AMOUNT"] < decimal.Zero)
                                {
                                    row["TOTAL_AMOUNT"] = (decimal)row["TOTAL_AMOUNT"] * decimal.MinusOne;
                                }

                                if ((decimal)row["AMOUNT_ORIG"] < decimal.Zero)
                                {
                                    row["TOTAL_AMOUNT_ORIG"] = (decimal)row["TOTAL_AMOUNT_ORIG"] * decimal.MinusOne;
                                }

                                if ((decimal)row["QUANTITY_EXTRA"] < decimal.Zero)
                                {
                                    row["QUANTITY_EXTRA"] = (decimal)row["QUANTITY_EXTRA"] * decimal.MinusOne;
                                }

                                //Dịch vụ

                                if ((decimal)row["COST_01"] < decimal.Zero)
                                {
                                    row["COST_01"] = (decimal)row["COST_01"] * decimal.MinusOne;
                                }

                                if ((decimal)row["COST_02"] < decimal.Zero)
                                {
                                    row["COST_02"] = (decimal)row["COST_02"] * decimal.MinusOne;
                                }

                                if ((decimal)row["COST_03"] < decimal.Zero)
                                {
                                    row["COST_03"] = (decimal)row["COST_03"] * decimal.MinusOne;
                                }

                                if ((decimal)row["COST_04"] < decimal.Zero)
                                {
                                    row["COST_04"] = (decimal)row["COST_04"] * decimal.MinusOne;
                                }
                            }

                            // Lines with a non-zero AMOUNT or a description are numbered in order;
                            // empty lines get 0. The counter i starts at 0 for each call.
                            if ((decimal)rowItem["AMOUNT"] != decimal.Zero || rowItem["DESCRIPTION"].ToString() != string.Empty)
                            {
                                i += 1;
                            }
                            if ((decimal)rowItem["AMOUNT"] == decimal.Zero && rowItem["DESCRIPTION"].ToString() == string.Empty)
                            {
                                rowItem["List_Order"] = 0;
                            }
                            else
                            {
                                rowItem["List_Order"] = i;
                            }

                            rowItem["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", rowItem["UNIT_ID"].ToString());
                        }
                        break;
                    case "LISTORDER":

                        // Renumbers List_Order: lines (AMOUNT 100, ""), (0, "") and (0, "note")
                        // become 1, 0 and 2. ExportXmlErr receives the renumbered table.
                        foreach (DataRow jrow in tableClone.Rows)
                        {
                            if ((decimal)jrow["AMOUNT"] != decimal.Zero || jrow["DESCRIPTION"].ToString() != string.Empty)
                            {
                                i += 1;
                            }
                            if ((decimal)jrow["AMOUNT"] == decimal.Zero && jrow["DESCRIPTION"].ToString() == string.Empty)
                            {
                                jrow["List_Order"] = 0;
                            }
                            else
                            {
                                jrow["List_Order"] = i;
                            }

                        }

                        break;

                    case "VATTRANNO":

                        // An empty value takes the header's VAT_TRAN_NO; anything else overrides
                        // it.
                        if (value == string.Empty)
                        {
                            invoice_desc = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                        }
                        else
                        {
                            invoice_desc = value;
                        }

                        break;

                    case "ISDELETE":
                        // The value "1" gives "true", and anything else, empty included, gives
                        // "false". ISREPLACE and ISCONVERT follow the same rule.
                        if (value == "1")
                        {
                            invoice_desc = "true";
                        }
                        else
                        {
                            invoice_desc = "false";
                        }
                        break;

                    case "ISREPLACE":
                        if (value == "1")
                        {
                            invoice_desc = "true";
                        }
                        else
                        {
                            invoice_desc = "false";
                        }
                        break;
                    case "COMMENTREP":

                        // COMMENTREP, USERNAME and CONVERTNAME copy value as entered, even when it
                        // is empty.
                        invoice_desc = value;


                        break;
                    case "USERNAME":

                        invoice_desc = value;
                        break;

                    case "ISCONVERT":
                        if (value == "1")
                        {
                            invoice_desc = "true";
                        }
                        else
                        {
                            invoice_desc = "false";
                        }
                        break;
                    case "CONVERTDATE":

                        string date = string.Empty;

                        if (value != string.Empty)
                        {
                            // A given value is parsed with Convert.ToDateTime under the current
                            // culture; text that cannot be parsed throws and is reported by the
                            // catch. Without a value the header's VAT date is used.
                            date = Functions.ConvertDateToString(Convert.ToDateTime(value));
                        }
                        else
                        {
                            date = Functions.ConvertDateToString((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]);
                        }

                        invoice_desc = date;
                        break;
                    case "CONVERTNAME":

                        invoice_desc = value;

                        break;

                    case "VATTAXAMOUNT":

                        string totalvatAmount = string.Empty;

                        // An empty value computes the absolute VAT sum with the same table choice
                        // as the totals above; any other value is used as entered.
                        if (value == string.Empty)
                        {
                            if (dtInvoiceIssueInfo.Rows.Count > 0)
                            {
                                if (PrintsExport.SumGas(tableClone, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                                {
                                    totalvatAmount = Functions.ConvertToString(PrintsExport.SumGas(tableClone, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1, decimal_symbol, thousand_symbol);
                                }
                                else
                                {
                                    totalvatAmount = Functions.ConvertToString(PrintsExport.SumGas(tableClone, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain), decimal_symbol, thousand_symbol);
                                }
                            }
                            else
                            {
                                if (PrintsExport.SumGas(tableClone_Only, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                                {
                                    totalvatAmount = Functions.ConvertToString(PrintsExport.SumGas(tableClone_Only, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1, decimal_symbol, thousand_symbol);
                                }
                                else
                                {
                                    totalvatAmount = Functions.ConvertToString(PrintsExport.SumGas(tableClone_Only, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain), decimal_symbol, thousand_symbol);
                                }
                            }

                            invoice_desc = totalvatAmount;

                        }
                        else
                        {
                            invoice_desc = value;
                        }


                        break;

                    // TOTALAMOUNT ignores value and always computes the absolute TOTAL_AMOUNT sum,
                    // here through SumColumn rather than SumGas.
                    case "TOTALAMOUNT":
                        string totalAmount = string.Empty;
                        
                        if (dtInvoiceIssueInfo.Rows.Count > 0)
                        {
                            if (PrintsExport.SumColumn(tableClone, "TOTAL_AMOUNT") < 0)
                            {
                                totalAmount = Functions.ConvertToString(PrintsExport.SumColumn(tableClone, "TOTAL_AMOUNT") * -1, decimal_symbol, thousand_symbol);
                            }
                            else
                            {
                                totalAmount = Functions.ConvertToString(PrintsExport.SumColumn(tableClone, "TOTAL_AMOUNT"), decimal_symbol, thousand_symbol);
                            }
                        }
                        else
                        {
                            if (PrintsExport.SumColumn(tableClone_Only, "TOTAL_AMOUNT") < 0)
                            {
                                totalAmount = Functions.ConvertToString(PrintsExport.SumColumn(tableClone_Only, "TOTAL_AMOUNT") * -1, decimal_symbol, thousand_symbol);
                            }
                            else
                            {
                                totalAmount = Functions.ConvertToString(PrintsExport.SumColumn(tableClone_Only, "TOTAL_AMOUNT"), decimal_symbol, thousand_symbol);
                            }
                        }

                        invoice_desc = totalAmount;


                        break;

                    case "VATTAXRATE":
                        string totalVATTaxRate = string.Empty;

                        if (value == string.Empty)
                        {
                            // Without a value, the VAT rate of the first line whose ITEM_CLASS_ID
                            // is not 02 is used. A non-zero rate is formatted with TPSTVND,
                            // VAT_TAX_ID 99 gives "/", and a zero rate or no such line gives "0".
                            DataView dv = new DataView(tableClone, "ITEM_CLASS_ID <> '02'", "", DataViewRowState.CurrentRows);
                            if (dv.Count > 0)
                            {
                                if ((decimal)dv[0]["VAT_TAX_RATE"] != decimal.Zero)
                                {
                                    totalVATTaxRate = Functions.ConvertToString((decimal)dv[0]["VAT_TAX_RATE"], decimal_symbol, thousand_symbol, GARRERIAMain.TPSTVND);
                                }
                                else if (dv[0]["VAT_TAX_ID"].ToString().Trim() == "99")
                                {
                                    totalVATTaxRate = "/";
                                }
                                else
                                {
                                    totalVATTaxRate = "0";
                                }
                            }
                            else
                            {
                                totalVATTaxRate = "0";
                            }

                            invoice_desc = totalVATTaxRate;
                        }
                        else
                        {
                            invoice_desc = value;
                        }


                        break;
                    case "TAXFILENUMBER":

                        if (value == string.Empty)
                        {
                            invoice_desc = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                        }
                        else
                        {
                            invoice_desc = value;
                        }

                        break;

                    case "ITEMNAME":
                        string itemName = string.Empty;

                        // When isvalue is false, number indexes the voucher's unsorted detail
                        // table, not the sorted copy. An index past the last line throws and is
                        // reported by the catch.
                        if (isvalue == true)
                        {
                            itemName = value;
                        }
                        else
                        {
                            itemName = voucherManaer.ObjectList[1].DataTable.Rows[number]["DESCRIPTION"].ToString();
                        }
                        
                        invoice_desc = itemName;
                        
                        break;
                    default:
                        break;
                }

                //tạo thư mục temp để chứa file
                string forderpath;
                // forderpath is created here and deleted at the end, while the XML itself is
                // written into forderpath2.
                forderpath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                PrintsExport.CreateDirectory(forderpath);

                string filenamexml = string.Empty;

                DataRow print = null;

                if (row != null)
                {
                    string printsId = string.Empty;

                    // PRINTS_ID falls back to TEMPLATE_PRINTS when it is blank.
                    if (row["PRINTS_ID"].ToString() != string.Empty)
                    {
                        printsId = row["PRINTS_ID"].ToString();
                    }
                    else
                    {
                        printsId = row["TEMPLATE_PRINTS"].ToString();
                    }

                    print = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);

                    if (print != null && voucherManaer != null)
                    {
                        // report_name is reused to hold the row's PR_KEY text. Upload receives it
                        // in the position where ExportToPdf passes pr_key.
                        report_name = row["PR_KEY"].ToString();
                    }
                }

                // The file is read with DM_PRINTS.REPORT_NAME. An unknown form leaves print null,
                // the indexer throws, and the catch reports it.
                string pdfbase64 = PrintsExport.ReadFile(GARRERIAMain, row["PR_KEY"].ToString(), print["REPORT_NAME"].ToString().Trim());

                string forderpath2;

                forderpath2 = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                PrintsExport.CreateDirectory(forderpath2);

                filenamexml = forderpath2 + "\\" + row["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + row["PRINTS_ID"].ToString().Replace("/", "_") + "_" + row["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                // ExportXmlErr gets the field name, the 0-based item number, the new text, the
                // prepared lines and the stored file content, and writes its result to
                // filenamexml.
                PrintsExport.ExportXmlErr(GARRERIAMain, name, number, invoice_desc, tableClone, pdfbase64, filenamexml);

                // The verification code is looked up by form, series and VAT number and uploaded
                // with the rewritten XML, together with the form's report name and template.
                string code = PrintsExport.GetverificationCode(GARRERIAMain, row["PRINTS_ID"].ToString(), row["PRINTS_SERIE"].ToString(), row["VAT_TRAN_NO"].ToString());

                //đưa XML lên server.
                PrintsExport.Upload(GARRERIAMain, filenamexml, report_name, code, print["REPORT_NAME"].ToString().Trim(), print["TEMPLATE_PRINTS"].ToString().Trim());

                PrintsExport.DeleteDirectories(forderpath);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
    }
}
