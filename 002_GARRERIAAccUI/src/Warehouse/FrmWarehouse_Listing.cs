/*
 * Lists warehouse movement rows from WAREHOUSE_VIEW in a grid. The user can narrow them by a date
 * range and by optional lookup codes, and from a row can open or delete the source transaction
 * according to its class. The main constructor runs a fixed chain: LoadData puts an empty listing
 * table and the lookup tables into one shared DataSet, LoadFields builds the field metadata,
 * BindGrid turns that metadata into grid columns, and SetControls fills the period combo, the
 * dates and the lookup boxes. Filter later rebuilds the SQL from the controls and reloads the same
 * table. The AUTO_DATA_LISTING system variable decides whether Filter runs by itself on period
 * changes, date edits and form activation, or only from the filter button.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Business;
using System.Data;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using System.IO;

namespace GARRERIA.AccUI.Warehouse
{
    public partial class FrmWarehouse_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Guards cboDataPeriod_ComboChange during construction. SetControls selects the first
        /// period while this is still false, so the handler neither overwrites the dates
        /// SetControls sets next nor starts a query before the grid and lookups exist.
        /// </summary>
        private bool mIsFinishLoading = false;
        /// <summary>
        /// Only builds the controls. None of the data, field or grid setup below runs, so a form
        /// created this way has no DataSet, no columns and no lookups bound.
        /// </summary>
        public FrmWarehouse_Listing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes null and two empty strings to the base listing form, along with the dialog flag,
        /// then performs the full load sequence.
        /// </summary>
        public FrmWarehouse_Listing(GARRERIAMain ftsmain, bool Dialog)
            : base(ftsmain, null, "", "", Dialog)
        {
            InitializeComponent();
            // Must be set before LoadData, because LoadData, LoadFields, BindGrid and Filter all
            // use it as the DataSet table name and as the FieldManager table key.
            TableName = "WAREHOUSE_VIEW";
            // Creates the DataSet that every later step reads: the empty listing table gives
            // BindGrid its columns, and the lookup tables feed SetControls and SetTextFooter.
            LoadData();
            LoadFields();
            // Depends on FieldCollection from LoadFields and DataTable from LoadData; reversing
            // these calls leaves GetFieldInfo or CreateGrid without input.
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LayoutItems();
            // Runs after LoadData because each lookup box is bound to a table already held in
            // DataSet.
            SetControls();
            // Set only after SetControls, so the period combo's first selection does not replace
            // the dates that SetControls chose from DISPLAY_DATA_BY_YEAR.
            mIsFinishLoading = true;
            //Bảo mật
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.WAREHOUSE_LISTING, DataAction.ViewAction, "");
        }

        /// <summary>
        /// Hides the toolbar's New button and picks the filter UI mode from AUTO_DATA_LISTING. In
        /// automatic mode the lookup panel and the filter button are hidden, because period and
        /// date changes already run Filter. In manual mode both are shown. The date row in
        /// groupControl stays visible in both modes. The system variable is unboxed to bool, so it
        /// must hold a bool value.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.NewVisible = BarItemVisibility.Never;
            
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
            {
                groupControl.Visible = true;
                groupFilter.Visible = false;
                cmdFilter.Visible = false;
            }
            else
            {
                groupControl.Visible = true;
                groupFilter.Visible = true;
                cmdFilter.Visible = true;
            }
        }

        /// <summary>
        /// Builds three FlowLayout objects with the same top alignment, margins and auto height:
        /// one for the outer groupBox with no horizontal gap, and one each for the lookup panel and
        /// the date row with a 3-pixel horizontal gap.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout layout = new FlowLayout();

            layout.Alignment = FlowAlignment.Top;
            layout.TopMargin = 3;
            layout.BottomMargin = 3;
            layout.HorzNearMargin = 5;
            layout.VGap = 1;
            layout.HGap = 0;
            layout.ContainerControl = groupBox;
            layout.AutoHeight = true;
            layout.AutoLayout = true;

            FlowLayout autoLayout = new FlowLayout();
            autoLayout.Alignment = FlowAlignment.Top;
            autoLayout.TopMargin = 3;
            autoLayout.BottomMargin = 3;
            autoLayout.HorzNearMargin = 5;
            autoLayout.VGap = 1;
            autoLayout.HGap = 3;
            autoLayout.ContainerControl = groupFilter;
            autoLayout.AutoHeight = true;
            autoLayout.AutoLayout = true;
           
            FlowLayout AfterDateLayout = new FlowLayout();
            AfterDateLayout.Alignment = FlowAlignment.Top;
            AfterDateLayout.TopMargin = 3;
            AfterDateLayout.BottomMargin = 3;
            AfterDateLayout.HorzNearMargin = 5;
            AfterDateLayout.VGap = 1;
            AfterDateLayout.HGap = 3;
            AfterDateLayout.ContainerControl = groupControl;
            AfterDateLayout.AutoHeight = true;
            AfterDateLayout.AutoLayout = true;
           

        }

        /// <summary>
        /// The "1=0" condition returns no rows, but it gives the listing table its full column
        /// schema before any filter runs. PR_KEY is duplicated as PR_KEY_CTU, SHIFT_ID is an empty
        /// placeholder, and SHIFT_DATE copies TRAN_DATE, so every column that BindGrid asks for
        /// exists. The lookup tables that follow go into the same DataSet, and most are restricted
        /// to active rows.
        /// </summary>
        public override void LoadData()
        {
            base.DataSet = new DataSet();
            base.SqlQuery = "select PR_KEY AS PR_KEY_CTU,WAREHOUSE_VIEW.*, '' as SHIFT_ID, TRAN_DATE as SHIFT_DATE from WAREHOUSE_VIEW where 1=0 order by tran_date,tran_no";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), base.DataSet, TableName);
            // Keeps a direct reference to the listing table. Filter reassigns it after each reload
            // because it loads into the same table name.
            base.DataTable = base.DataSet.Tables[TableName];
            //Bảng master
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1");
            // Loads every organization row, not only active ones, together with
            // PARENT_ORGANIZATION_ID and ORGANIZATION_TYPE. Filter passes this table to
            // Dm_Organization.GetOrganizationFilter.
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1"); 
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_JOB_CLASS", "JOB_CLASS_ID,JOB_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_EXPENSE_CLASS", "EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            // Only transaction types of the four classes SALE, PURCHASE, POS_SALE and POS_PURCHASE
            // are loaded. LoadTransaction and DeleteTransaction look up a clicked row's type here
            // with Rows.Find, and when it returns null they do nothing.
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_CLASS", "active=1 AND (TRAN_CLASS='SALE' OR TRAN_CLASS='PURCHASE' or TRAN_CLASS='POS_SALE' OR TRAN_CLASS='POS_PURCHASE')");
        }

        /// <summary>
        /// Describes every listing column through FieldManager, keyed by this form's table name.
        /// BindGrid fetches these entries back by column name with GetFieldInfo, so a column must
        /// be added here before BindGrid can create it. The trailing numbers on the first four
        /// entries mark their positions in the list.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on each call, so calling this again replaces the field set
            // rather than appending to it.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            //PR_KEY_CTU
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY_CTU", DbType.Guid, false)); //0

            //PR_KEY_WAREHOUSE
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY_WAREHOUSE", DbType.Guid, false)); //1

            //PR_KEY
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, false)); //2

            //PR_KEY_DETAIL
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY_DETAIL", DbType.Guid, false)); //3

            //Đơn vị
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));

            //Nhập xuất
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ISSUE_RECEIVE", DbType.String, false));

            //Đơn vị
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));

            //Loại giao dịch
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_ID", DbType.String, false));

            //Số TK
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_NO", DbType.String, false));

            //Ngày giao dịch
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_DATE", DbType.Date, false));

            //Số Hóa đơn
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VAT_TRAN_NO", DbType.String, false));

            //Giải trình
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMMENTS", DbType.String, false));

            //Ca
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SHIFT_ID", DbType.String, false));

            //Ngày ca
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SHIFT_DATE", DbType.Date, false));

            //Kho hàng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WAREHOUSE_ID", DbType.String, false));

            //Tên kho
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WAREHOUSE_NAME", DbType.String, false));

            //Kho xuất hàng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WAREHOUSE_ID_ISSUE", DbType.String, false));

            //Loại kho
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WAREHOUSE_CLASS_ID", DbType.String, false));

            //Nguồn hàng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_SOURCE_ID", DbType.String, false));

            //Tình Trạng hàng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_STATUS_ID", DbType.String, false));

            //Mã hàng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_ID", DbType.String, false));

            //Lô hàng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LOT_NO", DbType.String, false));

            //Ngày sản xuất
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MANU_DATE", DbType.Date, false));
            
            //Ngày nhập
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "RECEIVE_DATE", DbType.Date, false));
            
            //Hạn SD
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXPIRED_TERM", DbType.Int32, false));

            //Ngày hết hạn
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXPIRED_DATE", DbType.Date, false));

            //Tên Sản phẩm
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DESCRIPTION", DbType.String, false));

            //Diễn giải
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DESCRIPTION_ULS", DbType.String, false));

            //Số lượng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "QUANTITY", DbType.Currency, false));

            //Số lượng quy đổi
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "QUANTITY_EXTRA", DbType.Currency, false));

            //Đơn giá
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_PRICE", DbType.Currency, false));

            //Trị giá NT
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT", DbType.Currency, false));

            //Trị giá VND
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT_EXTRA", DbType.Currency, false));

            //Tài khoản
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACCOUNT_ID", DbType.String, false));

            //Tài khoản đối ứng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));

            //Hợp đồng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXPENSE_ID", DbType.String, false));

            //Khế ước
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));

            //Khế ước
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_CLASS_ID", DbType.String, false));

            //Công trình #
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOB_ID", DbType.String, false));

            //Ptối x-nhập
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_OP_ID", DbType.String, false));

            //Loại hàng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_CLASS_ID", DbType.String, false));

            //Loại công trình
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOB_CLASS_ID", DbType.String, false));

            //ĐVT KHO
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_ID_WH", DbType.String, false));

            //ĐVT Chínhr
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_ID_ACTUAL", DbType.String, false));

            //ĐVT QUYĐỔI
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_ID_EXTRA", DbType.String, false));

            //PP_TINH_GIA_XUAT
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COST_METHOD", DbType.String, false));

            //Cao
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_HEIGHT", DbType.Currency, false));

            //Rộng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_WIDTH", DbType.Currency, false));

            //Dài
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_DEPTH", DbType.Currency, false));

            //Thể tích
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_SIZE", DbType.Currency, false));

            // VỊ trí
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_LOCATION", DbType.String, false));

            // số sê ri 
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_SERI_NO", DbType.String, false));
            // Two more serial-number columns. Like ITEM_SERI_NO, they are created in BindGrid as
            // text columns with the flag set to true.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_SERI_NO1", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_SERI_NO2", DbType.String, false));

            // Cấp độ hàng
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_GRADE_ID", DbType.String, false));
        }

        /// <summary>
        /// Creates the grid from the shared DataSet and adds one column per field, choosing the
        /// column kind from the data: ID columns for codes, date columns, number columns with a
        /// precision, and plain text for the rest. Quantity, price and amount precisions come from
        /// system variables, while the item dimension columns are fixed at 2 decimals. Ends by
        /// binding data and refreshing summaries.
        /// </summary>
        public override void BindGrid()
        {
            // The precision settings are unboxed to int, so each system variable must hold an int.
            // For example, DECIMAL_QTY = 3 gives both QUANTITY and QUANTITY_EXTRA 3 decimal
            // places.
            int decimalQty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPrice = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalPriceOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimalAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            //Tạo grid
            grid.CreateGrid(base.DataSet, base.DataTable, TableName);

            //Insert các cột cần thiết
            grid.SetTextColumn(GetFieldInfo("PR_KEY_CTU"), false);
            grid.SetTextColumn(GetFieldInfo("PR_KEY_WAREHOUSE"), false);
            grid.SetTextColumn(GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(GetFieldInfo("PR_KEY_DETAIL"), false);
            grid.SetIDTextColumn(GetFieldInfo("ORGANIZATION_ID"));
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"), true);
            grid.SetTextColumn(GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(GetFieldInfo("VAT_TRAN_NO"), false);
            grid.SetTextColumn(GetFieldInfo("ISSUE_RECEIVE"), false);
            grid.SetTextColumn(GetFieldInfo("COMMENTS"), false);
            grid.SetIDTextColumn(GetFieldInfo("WAREHOUSE_ID"));
            grid.SetTextColumn(GetFieldInfo("WAREHOUSE_NAME"), false);
            grid.SetIDTextColumn(GetFieldInfo("WAREHOUSE_ID_ISSUE"));
            grid.SetIDTextColumn(GetFieldInfo("WAREHOUSE_CLASS_ID"));
            grid.SetIDTextColumn(GetFieldInfo("ITEM_SOURCE_ID"));
            grid.SetIDTextColumn(GetFieldInfo("ITEM_STATUS_ID"));
            grid.SetIDTextColumn(GetFieldInfo("PR_DETAIL_ID"));
            grid.SetIDTextColumn(GetFieldInfo("PR_DETAIL_CLASS_ID"));
            grid.SetIDTextColumn(GetFieldInfo("ITEM_ID"));
            grid.SetIDTextColumn(GetFieldInfo("SHIFT_ID"));
            grid.SetDateColumn(GetFieldInfo("SHIFT_DATE"));
            grid.SetTextColumn(GetFieldInfo("LOT_NO"), false);
            grid.SetDateColumn(GetFieldInfo("MANU_DATE"));
            grid.SetDateColumn(GetFieldInfo("RECEIVE_DATE"));
            // EXPIRED_TERM is loaded as Int32 in LoadFields, so it is shown with 0 decimals.
            grid.SetNumberColumn(GetFieldInfo("EXPIRED_TERM"), 0);
            grid.SetDateColumn(GetFieldInfo("EXPIRED_DATE"));
            grid.SetTextColumn(GetFieldInfo("DESCRIPTION"), false);
            grid.SetTextColumn(GetFieldInfo("DESCRIPTION_ULS"), false);
            grid.SetNumberColumn(GetFieldInfo("QUANTITY"), decimalQty);
            grid.SetNumberColumn(GetFieldInfo("QUANTITY_EXTRA"), decimalQty);
            grid.SetNumberColumn(GetFieldInfo("UNIT_PRICE"), decimalPrice);
            // The second-currency amount takes its precision from GARRERIAMain.TPSTEXTRA instead
            // of a DECIMAL_ system variable.
            grid.SetNumberColumn(GetFieldInfo("AMOUNT_EXTRA"), GARRERIAMain.TPSTEXTRA);
            grid.SetNumberColumn(GetFieldInfo("AMOUNT"), decimalAmount);
            grid.SetIDTextColumn(GetFieldInfo("ACCOUNT_ID"));
            grid.SetIDTextColumn(GetFieldInfo("ACCOUNT_ID_CONTRA"));
            grid.SetIDTextColumn(GetFieldInfo("ITEM_CLASS_ID"));
            grid.SetIDTextColumn(GetFieldInfo("EXPENSE_ID"));
            grid.SetIDTextColumn(GetFieldInfo("JOB_ID"));
            grid.SetIDTextColumn(GetFieldInfo("ITEM_OP_ID"));
            grid.SetIDTextColumn(GetFieldInfo("JOB_CLASS_ID"));
            grid.SetIDTextColumn(GetFieldInfo("UNIT_ID_WH"));
            grid.SetIDTextColumn(GetFieldInfo("UNIT_ID_ACTUAL"));
            grid.SetIDTextColumn(GetFieldInfo("UNIT_ID_EXTRA"));
            grid.SetTextColumn(GetFieldInfo("COST_METHOD"), true);
            // Height, width, depth and size always show 2 decimals, whatever the system precision
            // settings are.
            grid.SetNumberColumn(GetFieldInfo("ITEM_HEIGHT"),2);
            grid.SetNumberColumn(GetFieldInfo("ITEM_WIDTH"),2);
            grid.SetNumberColumn(GetFieldInfo("ITEM_DEPTH"), 2);
            grid.SetNumberColumn(GetFieldInfo("ITEM_SIZE"), 2);
            grid.SetTextColumn(GetFieldInfo("ITEM_LOCATION"),false);
            grid.SetTextColumn(GetFieldInfo("ITEM_SERI_NO"), true);
            grid.SetTextColumn(GetFieldInfo("ITEM_SERI_NO1"), true);
            grid.SetTextColumn(GetFieldInfo("ITEM_SERI_NO2"), true);
            grid.SetIDTextColumn(GetFieldInfo("ITEM_GRADE_ID"));
            //lấy dữ liệu 
            grid.BindData();
            // Recomputes the footer totals after binding; at this point the table holds no rows.
            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Fills the period combo and selects its first entry. Because mIsFinishLoading is still
        /// false, that selection does not copy the period's dates. The dates come instead from
        /// DISPLAY_DATA_BY_YEAR: the bounds of the current fiscal year when it is true, otherwise
        /// the first and last day of today's month. Finally each lookup box is bound to its table
        /// in the shared DataSet.
        /// </summary>
        public void SetControls()
        {
            

            // The returned list feeds the combo directly. cboDataPeriod_ComboChange later casts
            // each selected item to ReportPeriod.
            ArrayList reportPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboDataPeriod.Set(reportPeriods);
            cboDataPeriod.ComboBox.SelectedIndex = 0;

            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR")) //Hiển thị theo năm ==> cần tham số để cho phép hiển thị theo năm với phương thức hai điều kiện
            {
                txtDay_Start.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                txtDay_End.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                // The month branch uses today's month and year; for example, any day in March
                // gives DayStartOfMonth(3, year) and DayEndOfMonth(3, year), the bounds of that
                // March.
                txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }

            // Each Set call names a table in DataSet. Filter reads only the code typed or chosen
            // in each box's txtID.
            txtItem_Class_ID.Set(GARRERIAMain, DataSet, "DM_ITEM_CLASS", true);
            txtWarehouse_Id.Set(GARRERIAMain, DataSet, "DM_WAREHOUSE", true);
            txtItem_Op_ID.Set(GARRERIAMain, DataSet, "DM_ITEM_OP", true);
            txtAccount_ID.Set(GARRERIAMain, DataSet, "DM_ACCOUNT", true);
            txtItem_ID.Set(GARRERIAMain, DataSet, "DM_ITEM", true);
            txtOrganization_Id.Set(GARRERIAMain, DataSet, "DM_ORGANIZATION", true);
        }

        /// <summary>
        /// Rebuilds the listing query from the current controls and reloads the grid's table. The
        /// date range is inclusive at both ends, and POS_SHIFT is joined with a left outer join, so
        /// rows without a shift are kept. After that comes an optional transaction-type condition,
        /// the user's organization restriction in multi-organization mode, and one AND condition
        /// for each non-empty lookup box. The result is ordered by date and number.
        /// </summary>
        public override void Filter()
        {
            // Removes the previous result first, so the grid shows only the rows of the new query.
            base.DataTable.Clear();
            // Both date values are unboxed to DateTime. An empty date box, or a value of another
            // type, throws here before any SQL runs, and the exception reaches whichever caller
            // invoked Filter.
            base.SqlQuery = "select WAREHOUSE_VIEW.PR_KEY AS PR_KEY_CTU,WAREHOUSE_VIEW.*,SHIFT_ID from " + TableName + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = " + TableName + ".POS_SHIFT_PR_KEY where tran_date >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " and tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue);

            //Loai nghiệp vụ
            if (Tran_Id != string.Empty)
            {
                // Tran_Id comes from the base listing; an empty value means all transaction types.
                // Doubling single quotes keeps a code such as O'K inside the literal as 'O''K'.
                base.SqlQuery += " and tran_id = '" + Tran_Id.Replace("'", "''") + "'";
            }

            //Loc theo so lieu theo don vi
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                // Applies the organization restriction of the logged-in user, built from the
                // DM_ORGANIZATION table loaded in LoadData. The column is prefixed with
                // WAREHOUSE_VIEW because the query joins a second table.
                base.SqlQuery += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]).Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID");
            }


            // EditValue is converted with ToString, so each lookup box must hold a non-null value.
            // Whitespace-only input counts as empty and adds no condition. This organization
            // condition is ANDed with the user-level one above, so both apply.
            if (txtOrganization_Id.txtID.EditValue.ToString().Trim() != string.Empty)
            {
                base.SqlQuery += " and " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], txtOrganization_Id.txtID.EditValue.ToString().Trim()).Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID");
            }

            if (txtItem_Class_ID.txtID.EditValue.ToString().Trim() != string.Empty)
            {
                // Item class, warehouse, item and operation codes are matched exactly, with quotes
                // doubled as for the transaction type.
                base.SqlQuery += " and ITEM_CLASS_ID = '" + txtItem_Class_ID.txtID.EditValue.ToString().Trim().Replace("'", "''") + "'";
            }
            if (txtWarehouse_Id.txtID.EditValue.ToString().Trim() != string.Empty)
            {
                base.SqlQuery += " and WAREHOUSE_ID = '" + txtWarehouse_Id.txtID.EditValue.ToString().Trim().Replace("'", "''") + "'";
            }
            if (txtItem_ID.txtID.EditValue.ToString().Trim() != string.Empty)
            {
                base.SqlQuery += " and ITEM_ID = '" + txtItem_ID.txtID.EditValue.ToString().Trim().Replace("'", "''") + "'";
            }
            if (txtItem_Op_ID.txtID.EditValue.ToString().Trim() != string.Empty)
            {
                base.SqlQuery += " and ITEM_OP_ID = '" + txtItem_Op_ID.txtID.EditValue.ToString().Trim().Replace("'", "''") + "'";
            }

            if (txtAccount_ID.txtID.EditValue.ToString().Trim() != string.Empty)
            {
                // The account is a prefix match: entering 111 also returns rows for accounts 1111
                // and 1112.
                base.SqlQuery += " and (ACCOUNT_ID like '" + txtAccount_ID.txtID.EditValue.ToString().Trim().Replace("'", "''") + "%')";
            }
            
            // tran_no is qualified with the view name because the query joins POS_SHIFT.
            base.SqlQuery += " order by tran_date,WAREHOUSE_VIEW.tran_no";

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), base.DataSet, TableName);
            // Reassigns the reference after the reload so that DataTable points at the table now
            // in DataSet, and then the summaries are recomputed for the new rows.
            base.DataTable = base.DataSet.Tables[TableName];
            grid.ViewGrid.UpdateSummary();

        }

        /// <summary>
        /// Returns true at the first row whose warehouse unit differs from its extra unit, and
        /// false when all rows match or the table is empty. The values are compared through
        /// ToString, so DBNull and an empty string count as equal.
        /// </summary>
        private bool ShowExtra()
        {

            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr["UNIT_ID_WH"].ToString() != dr["UNIT_ID_EXTRA"].ToString())
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Opens the source document of a listing row. The row's transaction type is looked up in
        /// SYS_TRAN, and nothing happens if it is not found. SALE and PURCHASE open modeless forms
        /// and call UpdateInfo after Show. The POS classes open a modal form built through
        /// reflection, so this method returns only after that form closes.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            
            //Tìm TRAN_CLASS
            DataRow dr = DataSet.Tables["SYS_TRAN"].Rows.Find(tranid);
            // Kiểm tranra xem có tồn tại khưong?
            
                    if (dr != null)
                    {
                string tranClass = dr["TRAN_CLASS"].ToString();
                switch (tranClass)
                {
                    case "SALE":
                        Sale.FrmSale frmSale = new Sale.FrmSale(this.GARRERIAMain, tranid, key);
                        frmSale.Show();
                        // UpdateInfo runs after Show, so it acts on a form that is already
                        // displayed.
                        frmSale.UpdateInfo();
                        break;

                    case "PURCHASE":
                        Purchase.FrmPurchase frmPurchase = new Purchase.FrmPurchase(this.GARRERIAMain, tranid, key);
                        frmPurchase.Show();
                        frmPurchase.UpdateInfo();
                        break;

                    case "POS_SALE":
                        // The point-of-sale module is optional and loaded by reflection from the
                        // application folder. If the file is absent, or the constructor with the
                        // signature (GARRERIAMain, string, object) is not found, no form opens.
                        if (File.Exists(Functions.GetPathName() + "GARRERIA.POSUI.dll"))
                        {
                            Type dynamicType;
                            dynamicType = System.Reflection.Assembly.LoadFile(Functions.GetPathName() + "GARRERIA.POSUI.dll").GetType("GARRERIA.POSUI.Sale.FrmPos_Sale");
                            Type[] paraType = { typeof(GARRERIAMain), typeof(string), typeof(object) };
                            System.Reflection.ConstructorInfo ci = dynamicType.GetConstructor(paraType);
                            if (ci != null)
                            {
                                object[] param = { this.GARRERIAMain, tranid, key };
                                // The reflected type must derive from FrmBase2, or this cast
                                // throws InvalidCastException.
                                Form frmPos_Sale = (FrmBase2)ci.Invoke(param);
                                frmPos_Sale.MdiParent = null; //Set lại MdiParent = null tránh lỗi
                                // ShowDialog blocks until the POS form closes, and Close then
                                // releases it.
                                frmPos_Sale.ShowDialog();
                                frmPos_Sale.Close();
                            }
                        }


                        
                        break;
                    // Same optional-module loading as POS_SALE, using the purchase form type from
                    // the same assembly.
                    case "POS_PURCHASE":
                        if (File.Exists(Functions.GetPathName() + "GARRERIA.POSUI.dll"))
                        {
                            Type dynamicType;
                            dynamicType = System.Reflection.Assembly.LoadFile(Functions.GetPathName() + "GARRERIA.POSUI.dll").GetType("GARRERIA.POSUI.Purchase.FrmPos_Purchase");
                            Type[] paraType = { typeof(GARRERIAMain), typeof(string), typeof(object) };
                            System.Reflection.ConstructorInfo ci = dynamicType.GetConstructor(paraType);
                            if (ci != null)
                            {
                                object[] param = { this.GARRERIAMain, tranid, key };
                                Form frmPos_Sale = (FrmBase2)ci.Invoke(param);
                                frmPos_Sale.MdiParent = null; //Set lại MdiParent = null tránh lỗi
                                frmPos_Sale.ShowDialog();
                                frmPos_Sale.Close();
                            }
                        }
                        
                        break;
                }
            }
        }

        /// <summary>
        /// Deletes the source document behind a listing row after a Yes/No confirmation. For each
        /// known class, a business manager for that transaction type loads the record by key. If
        /// the record is found, the whole document is deleted through that manager; otherwise only
        /// the warehouse row is removed through DeleteData. Either way the listing is then filtered
        /// again. A row whose type is not found in SYS_TRAN is left alone.
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_TRANSACTION_CONFIRM")) == DialogResult.Yes)
            {
                //Tìm TRAN_CLASS
                DataRow dr = DataSet.Tables["SYS_TRAN"].Rows.Find(tranid);
                if (dr != null)
                {
                    ManagerBase manager;

                    string tranClass = dr["TRAN_CLASS"].ToString();
                    switch (tranClass)
                    {
                        case "SALE":
                            //Xóa
                            manager = new AccBusiness.Sale.SaleManager(this.GARRERIAMain, tranid);
                            // Loads the document by the key passed in from the listing row; the
                            // row count checked next shows whether it exists.
                            manager.LoadRecordWithPrkey(key);

                            // An empty first object table means no document with this key exists
                            // for the transaction type. In that case DeleteData removes just the
                            // warehouse row.
                            if (manager.ObjectList[0].DataTable.Rows.Count > 0)
                            {
                                manager.DeleteData();
                                //Lọc lại dữ liệu
                                this.Filter();
                            }
                            else
                            {
                                DeleteData();
                            }

                            // Disposed on both branches, before the reference is dropped.
                            manager.Dispose();
                            manager = null;
                            break;
                        case "PURCHASE":
                            //Xóa
                            manager = new AccBusiness.Purchase.PurchaseManager(this.GARRERIAMain, tranid);
                            manager.LoadRecordWithPrkey(key);

                            if (manager.ObjectList[0].DataTable.Rows.Count > 0)
                            {
                                manager.DeleteData();
                                //Lọc lại dữ liệu
                                this.Filter();
                            }
                            else
                            {
                                DeleteData();
                            }
                            manager.Dispose();
                            manager = null;
                            break;

                        case "POS_SALE":
                            //Xóa
                            if (File.Exists(Functions.GetPathName() + "GARRERIA.POSBusiness.dll"))
                            {
                                // Same optional-module rule as in LoadTransaction. Without
                                // GARRERIA.POSBusiness.dll, or without a constructor with the
                                // signature (GARRERIAMain, string), nothing is deleted and no
                                // message is shown.
                                Type dynamicType;
                                dynamicType = System.Reflection.Assembly.LoadFile(Functions.GetPathName() + "GARRERIA.POSBusiness.dll").GetType("GARRERIA.POSBusiness.Sale.Pos_SaleManager");
                                Type[] paraType = { typeof(GARRERIAMain), typeof(string) };
                                System.Reflection.ConstructorInfo ci = dynamicType.GetConstructor(paraType);
                                if (ci != null)
                                {
                                    object[] param = { this.GARRERIAMain, tranid };
                                    // The reflected type must derive from ManagerBase, or this
                                    // cast throws InvalidCastException.
                                    manager = (ManagerBase)ci.Invoke(param);
                                    manager.LoadRecordWithPrkey(key);

                                    if (manager.ObjectList[0].DataTable.Rows.Count > 0)
                                    {
                                        manager.DeleteData();
                                        //Lọc lại dữ liệu
                                        this.Filter();
                                    }
                                    else
                                    {
                                        DeleteData();
                                    }
                                    manager.Dispose();
                                    manager = null;
                                }
                            }
                            
                            break;
                        case "POS_PURCHASE":
                            //Xóa
                            if (File.Exists(Functions.GetPathName() + "GARRERIA.POSBusiness.dll"))
                            {
                                Type dynamicType;
                                // Same optional-module rule as POS_SALE, using the purchase
                                // manager type from the same assembly.
                                dynamicType = System.Reflection.Assembly.LoadFile(Functions.GetPathName() + "GARRERIA.POSBusiness.dll").GetType("GARRERIA.POSBusiness.Purchase.Pos_PurchaseManager");
                                Type[] paraType = { typeof(GARRERIAMain), typeof(string) };
                                System.Reflection.ConstructorInfo ci = dynamicType.GetConstructor(paraType);
                                if (ci != null)
                                {
                                    object[] param = { this.GARRERIAMain, tranid };
                                    manager = (ManagerBase)ci.Invoke(param);
                                    manager.LoadRecordWithPrkey(key);

                                    if (manager.ObjectList[0].DataTable.Rows.Count > 0)
                                    {
                                        manager.DeleteData();
                                        this.Filter();
                                    }
                                    else
                                    {
                                        DeleteData();
                                    }
                                    manager.Dispose();
                                    manager = null;
                                }
                            }
                            break;
                        case "SYSTEM":
                            // SYSTEM rows have no business manager here; only the warehouse row is
                            // deleted.
                            DeleteData();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the grid's focused row through WarehouseManager and then runs Filter again. It
        /// uses the focused row, not the key passed to DeleteTransaction, so callers rely on the
        /// focused row being the row they mean.
        /// </summary>
        private void DeleteData()
        {
            AccBusiness.Warehouse.WarehouseManager manager = new AccBusiness.Warehouse.WarehouseManager(this.GARRERIAMain, null, null);
            manager.DeleteInData(grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle));
            //Lọc lại dữ liệu
            this.Filter();
        }

        /// <summary>
        /// Shows, in the grid footer, the name that belongs to the code in the current cell.
        /// Account and contra-account share DM_ACCOUNT, and warehouse and issue warehouse share
        /// DM_WAREHOUSE. Any other column clears the footer. A null cell value throws in ToString
        /// and is sent to ExceptionManager like any other error.
        /// </summary>
        public override void SetTextFooter()
        {
            try
            {
                string fieldName = grid.CurrentColumnName.ToUpper();
                string cellValue = grid.CurrentCellValue.ToString();
                switch (fieldName)
                {
                    case "ACCOUNT_ID":
                    case "ACCOUNT_ID_CONTRA":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_ACCOUNT"], "DM_ACCOUNT", cellValue));
                        break;
                    case "ITEM_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_ITEM"], "DM_ITEM", cellValue));
                        break;
                    case "ITEM_OP_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_ITEM_OP"], "DM_ITEM_OP", cellValue));
                        break;
                    case "WAREHOUSE_ID":
                    case "WAREHOUSE_ID_ISSUE":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", cellValue));
                        break;
                    case "ITEM_CLASS_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_ITEM_CLASS"], "DM_ITEM_CLASS", cellValue));
                        break;
                    case "EXPENSE_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_EXPENSE"], "DM_EXPENSE", cellValue));
                        break;
                    case "JOB_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_JOB"], "DM_JOB", cellValue));
                        break;
                    case "PR_DETAIL_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", cellValue));
                        break;
                    case "JOB_CLASS_ID":
                        grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_JOB_CLASS"], "DM_JOB_CLASS", cellValue));
                        break;
                    default:
                        grid.SetTextFooter(string.Empty);
                        break;
                }
                // Refreshes the grid so the new footer text is drawn.
                grid.Refresh();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Returns the dictionary list-form type that Systems.GetTypeDicAcc maps to the given table
        /// name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the edit-detail form type for the given table name from the same mapping.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Adjusts column visibility after the base layout, including any saved layout.
        /// AMOUNT_EXTRA is placed right after AMOUNT when the main and second currencies differ;
        /// for example, AMOUNT at visible index 7 puts it at 8. When the currencies are equal it is
        /// hidden with -1. Both amount columns are used without a null check because BindGrid
        /// always creates them.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            //Thiết lập hiển thị thêm 1 cột nữa
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
            }

            // The organization column is null-checked before use. It is moved to the first
            // position in multi-organization mode and hidden otherwise.
            if (grid.ViewGrid.Columns["ORGANIZATION_ID"] != null)
            {
                if (GARRERIAMain.IsMultiOrganization)
                {
                    grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = 0;
                }
                else
                {
                    grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = -1;
                }
            }

        }

        #region Event handles
        /// <summary>
        /// Copies the chosen period's start and end dates into the date boxes, and runs Filter when
        /// AUTO_DATA_LISTING is on. It does nothing until mIsFinishLoading is true, or when no item
        /// is selected. Errors, including a failed ReportPeriod cast, go to ExceptionManager.
        /// </summary>
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (cboDataPeriod != null && cboDataPeriod.ComboBox.SelectedIndex >= 0 && mIsFinishLoading)
                {
                    ReportPeriod period = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;
                    txtDay_Start.DateTime.EditValue = period.DayStart;
                    txtDay_End.DateTime.EditValue = period.DayEnd;
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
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

        private void txtDay_Start_Leave(object sender, EventArgs e)   
        {
            // Queries only when the date was actually edited and automatic mode is on; in manual
            // mode the filter button applies the new date.
            if (txtDay_Start.IsChanged && (bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
            {
                this.Filter();   
            }
        }

        private void txtDay_End_Leave(object sender, EventArgs e)
        {
            if (txtDay_End.IsChanged && (bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
            {
                this.Filter();    
            }
        }

        /// <summary>
        /// Runs Filter each time the form becomes active in automatic mode, so returning from a
        /// transaction form opened from this listing reloads the rows.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AUTO_DATA_LISTING"))
                this.Filter();
        }

        private void cmdFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // The only catch here is for Exception, so a failing query, such as one with an
                // empty date box, is handed to ExceptionManager.
                this.Filter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shared by all lookup boxes. The cast means this handler may only be attached to
        /// GARRERIANameIDCom controls.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            // Errors from the box's own code processing are sent to ExceptionManager instead of
            // leaving the Leave event.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shared lookup handler for all code boxes. The sender must be a GARRERIANameIDCom, and
        /// the box's own lookup runs with any error sent to ExceptionManager.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion
    }
}
