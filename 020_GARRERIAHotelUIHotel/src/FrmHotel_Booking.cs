/*
 * Runs a hotel booking entry form, with one booking header row bound to the top controls, a grid
 * of detail rows per room class, and a read-only totals panel. The constructors create the
 * Ht_Booking_Manager in LoadData and keep it in ht_booking_manager; every later step binds to its
 * DataSet or asks it to recalculate. Most edits follow one path: write the new value into the
 * booking or detail rows, call a manager method such as GetHTRate or ColumnValueChanged, then call
 * UpdateBottom to re-sum the totals. UpdateInfo picks which one of the four status buttons to show
 * from the booking status, the arrival date and the folio check-in or check-out state.
 */
using System;
using System.Data;

using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Controls;

using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmHotel_Booking : FrmBase2
    {

        /// <summary>
        /// Typed view of ObjectManager, assigned in LoadData; every binding and handler below reads
        /// it, so it must be set before BindHeaderControls runs.
        /// </summary>
        Ht_Booking_Manager ht_booking_manager;
        public FrmHotel_Booking()
        {
            // The parameterless constructor only builds the controls; it loads no data and binds
            // nothing.
            this.InitializeComponent();
        }
        public FrmHotel_Booking(GARRERIAMain ftsmain, string tranid)
            :
            base(ftsmain, true)
        {
            // TranId is set before LoadData because LoadData passes it to the Ht_Booking_Manager
            // constructor.
            this.TranId = tranid;

            // The controls must exist before LoadData and the binding calls that follow, since
            // those calls attach data bindings to them.
            this.InitializeComponent();
            // The order matters: LoadData creates the manager, BindHeaderControls and BindGrid
            // need its DataSet, and SetControls fills the combo lists from tables in that same
            // DataSet.
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            // The context menu is built here, which is why the menu items can be disabled further
            // down in this constructor.
            this.LoadContextMenu();

            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();
            // Layout runs after SetControls so the flow layouts arrange the controls once they
            // have been configured.
            this.LayoutItems();
            this.FocusControl = txtTranNo;
            // The system variables decide what the form shows at startup: a blank new record, the
            // record NextRecord reaches, or whatever is already loaded. Each variable is cast to
            // bool, so a missing or non-bool value throws here.
            if( (bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD") == true)
            {
                this.NewRecord();
            }
            else if( (bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD") == true)
            {
                this.NextRecord();
            }
            else
            {
                // When neither start option is set, only the status buttons and menu state are
                // refreshed for the current data.
                this.UpdateInfo();
            }

            // The Deposit toolbar item is forced visible and Copy hidden, whatever the base form
            // chose.
            this.toolbar.DepositVisible = BarItemVisibility.Always;

            this.toolbar.CopyVisible = BarItemVisibility.Never;
            // Context menu entries 0, 2 and 3 are disabled by index; UpdateInfo disables the same
            // three again after each refresh.
            this.GridContextMenu.LinksPersistInfo[0].Item.Enabled = false;
            this.GridContextMenu.LinksPersistInfo[2].Item.Enabled = false;
            this.GridContextMenu.LinksPersistInfo[3].Item.Enabled = false;
            
        }
        /// <summary>
        /// Opens the form on one existing booking, chosen by its primary key, instead of using the
        /// startup options.
        /// </summary>
        public FrmHotel_Booking(GARRERIAMain ftsmain, string tran_id, object pr_key)
            :
            base(ftsmain, true)
        {
            this.TranId = tran_id;

            this.InitializeComponent();
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();

            // The record is loaded after the combos are set up and before layout, so the bound
            // controls show the loaded booking. Neither NewRecord nor NextRecord is called on this
            // path.
            this.ht_booking_manager.LoadRecordWithPrkey(pr_key);
            this.LayoutItems();
            this.FocusControl = txtTranNo;

            this.toolbar.DepositVisible = BarItemVisibility.Always;

            this.toolbar.CopyVisible = BarItemVisibility.Never;
            this.GridContextMenu.LinksPersistInfo[0].Item.Enabled = false;
            this.GridContextMenu.LinksPersistInfo[2].Item.Enabled = false;
            this.GridContextMenu.LinksPersistInfo[3].Item.Enabled = false;
             
        }

        /// <summary>
        /// Creates the manager for this transaction id and keeps both the base ObjectManager
        /// reference and the typed field pointing at the same object.
        /// </summary>
        public override void LoadData()
        {
            this.ObjectManager = new Ht_Booking_Manager(this.GARRERIAMain, this.TranId);
            this.ht_booking_manager = (Ht_Booking_Manager)this.ObjectManager;
        }

        /// <summary>
        /// Adds a ShowingEditor handler to the detail grid on top of the base grid setup.
        /// </summary>
        protected override void ConfigGridOther()
        {
            base.ConfigGridOther();
            this.grid.ViewGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(ViewGrid_ShowingEditor);
        }
        /// <summary>
        /// Blocks the QUANTITY and PAX cells from opening an editor when
        /// Ht_Folio.IsAsignmentBookingDetail returns true for that detail row's PR_KEY. Other
        /// columns always open normally.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                DataRow drfocus = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                // The field name is upper-cased, so the column match does not depend on how the
                // column name is cased.
                string field = grid.ViewGrid.FocusedColumn.FieldName.ToUpper();
                if (field == "QUANTITY" || field == "PAX")
                {
                    e.Cancel = Ht_Folio.IsAsignmentBookingDetail(GARRERIAMain, drfocus["PR_KEY"]);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while reading the focused row, goes to the
                // shared exception manager instead of escaping the grid event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
     
        /// <summary>
        /// Builds one FlowLayout per panel and attaches it through ContainerControl, which gives
        /// each panel its own margins and gaps.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout flowgroupHeader = new FlowLayout() { Alignment = FlowAlignment.Left };
            flowgroupHeader.TopMargin = 4;
            flowgroupHeader.BottomMargin = 4;
            flowgroupHeader.VGap = 4;
            flowgroupHeader.HGap = 4;
            flowgroupHeader.HorzNearMargin = 4;
            flowgroupHeader.HorzFarMargin = 4;
            flowgroupHeader.ContainerControl = this.groupHeader;
            flowgroupHeader.AutoHeight = true;
            flowgroupHeader.AutoLayout = true;

            // The main booking panel sits inside groupHeader, whose layout already adds 4-pixel
            // margins, so this layout uses zero margins. AutoHeight is off, so the panel keeps its
            // set height.
            FlowLayout flowgroupBookingMain = new FlowLayout() { Alignment = FlowAlignment.Left };
            flowgroupBookingMain.TopMargin = 0;
            flowgroupBookingMain.BottomMargin = 0;
            flowgroupBookingMain.VGap = 4;
            flowgroupBookingMain.HGap = 4;
            flowgroupBookingMain.HorzNearMargin = 0;
            flowgroupBookingMain.HorzFarMargin = 0;
            flowgroupBookingMain.ContainerControl = this.groupBookingMain;
            flowgroupBookingMain.AutoHeight = false;
            flowgroupBookingMain.AutoLayout = true;

            // The date, booking info, customer and price panels are centered and allowed to grow
            // in height to fit their controls.
            FlowLayout flowBookingDate = new FlowLayout() { Alignment = FlowAlignment.Center };
            flowBookingDate.TopMargin = 4;
            flowBookingDate.BottomMargin = 4;
            flowBookingDate.VGap = 4;
            flowBookingDate.HGap = 4;
            flowBookingDate.HorzFarMargin = 4;
            flowBookingDate.HorzNearMargin = 4;

            flowBookingDate.ContainerControl = this.groupBookingDate;
            flowBookingDate.AutoHeight = true;
            flowBookingDate.AutoLayout = true;

            FlowLayout flowBookingInfo = new FlowLayout() { Alignment = FlowAlignment.Center };

            flowBookingInfo.TopMargin = 4;
            flowBookingInfo.BottomMargin = 4;
            flowBookingInfo.VGap = 4;
            flowBookingInfo.HGap = 4;
            flowBookingInfo.HorzNearMargin = 4;
            flowBookingInfo.HorzFarMargin = 4;

            flowBookingInfo.ContainerControl = this.groupBookingInfo;
            flowBookingInfo.AutoHeight = true;
            flowBookingInfo.AutoLayout = true;

            FlowLayout flowPriceInfo = new FlowLayout() { Alignment = FlowAlignment.Center };
            flowPriceInfo.TopMargin = 4;
            flowPriceInfo.BottomMargin = 4;
            flowPriceInfo.VGap = 4;
            flowPriceInfo.HGap = 4;
            flowPriceInfo.HorzNearMargin = 4;
            flowPriceInfo.HorzFarMargin = 4;

            flowPriceInfo.ContainerControl = this.groupPriceInfo;
            flowPriceInfo.AutoHeight = true;
            flowPriceInfo.AutoLayout = true;

            // Despite the name, this layout is attached to the customer panel groupPr_info.
            FlowLayout flowPriceInfo1 = new FlowLayout() { Alignment = FlowAlignment.Center };
            flowPriceInfo1.TopMargin = 4;
            flowPriceInfo1.BottomMargin = 4;
            flowPriceInfo1.VGap = 4;
            flowPriceInfo1.HGap = 4;
            flowPriceInfo1.HorzNearMargin = 4;
            flowPriceInfo1.HorzFarMargin = 4;

            flowPriceInfo1.ContainerControl = this.groupPr_info;
            flowPriceInfo1.AutoHeight = true;
            flowPriceInfo1.AutoLayout = true;

            // This layout is attached to the totals panel groupAmount. AutoHeight is off, so that
            // panel keeps its fixed height.
            FlowLayout flowPriceInfo12 = new FlowLayout() { Alignment = FlowAlignment.Center };
            flowPriceInfo12.TopMargin = 4;
            flowPriceInfo12.BottomMargin = 4;
            flowPriceInfo12.VGap = 4;
            flowPriceInfo12.HGap = 4;
            flowPriceInfo12.HorzNearMargin = 4;
            flowPriceInfo12.HorzFarMargin = 4;

            flowPriceInfo12.ContainerControl = this.groupAmount;
            flowPriceInfo12.AutoHeight = false;
            flowPriceInfo12.AutoLayout = true;

            // Tab order is set after every panel has been laid out, so it follows the final
            // control positions.
            this.SetTabIndex(this);
            
        }
        
        /// <summary>
        /// Binds the EditValue of each header control's inner editor to one column of the booking
        /// table, using a "TableName.COLUMN" path. Because of this, values typed into the header
        /// reach the booking row once the binding commits its edit.
        /// </summary>
        public override void BindHeaderControls()
        {
            this.txtTranNo.Textbox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".TRAN_NO");
            this.txtTranDate.DateTime.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_booking_manager.ht_booking.TableName + ".TRAN_DATE");
            this.txtBooking_Type.ComboBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".BOOKING_TYPE");
            this.txtArrive_Date.DateTime.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".ARRIVE_DATE");
            this.txtDepart_Date.DateTime.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".DEPART_DATE");
            this.txtRelease_Date.DateTime.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".RELEASE_DATE");
            this.txtRelease_Day.NumericTextBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".RELEASE_DAYS");
            this.txtMarket_ID.ComboBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".MARKET_ID");
            this.txtSeason_ID.ComboBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".SEASON_ID");
            this.txtRate_Type_ID.ComboBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".RATE_TYPE_ID");
            this.txtDiscount_Type.ComboBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".DISCOUNT_TYPE");
            this.txtDiscount.NumericTextBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".DISCOUNT_RATE");
            this.txtCommision.NumericTextBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".COMMISSION_RATE");
            this.txtCommision_Type.ComboBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".COMMISSION_TYPE");
            this.txtVat_Tax_Id.txtID.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".VAT_TAX_ID");
            this.txtService_Rate.NumericTextBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".SERVICE_RATE");
            this.txtPr_detail_ID.txtID.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".PR_DETAIL_ID");
            this.txtFirst_Name.Textbox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".FIRST_NAME");
            this.txtLast_Name.Textbox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".LAST_NAME");
            this.txtPr_Address.Textbox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".ADDRESS");
            this.txtCountryID.ComboBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".COUNTRY_ID");
            this.txtPr_Email.Textbox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".EMAIL");
            this.txtPr_Fax.Textbox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".FAX");
            this.txtPr_Phone.Textbox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".PHONE");
            this.txtCurrency_ID.ComboBox.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".CURRENCY_ID");
            // This binding reaches the data through ht_booking.DataSet instead of the manager's
            // DataSet. Bindings are grouped by data source and path, so keep this in mind when
            // changing how the form commits edits.
            this.txtExchange_Rate.NumericTextBox.DataBindings.Add("EditValue", ht_booking_manager.ht_booking.DataSet, ht_booking_manager.ht_booking.TableName + ".EXCHANGE_RATE");
            this.txtComments.Memo.DataBindings.Add("EditValue", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".COMMENTS");
            // The status label shows the raw STATUS string of the booking row; UpdateInfo compares
            // that same column against the BookingStatus enum names.
            this.lblStatus.DataBindings.Add("Text", ht_booking_manager.DataSet, ht_booking_manager.ht_booking.TableName + ".STATUS");
        }

        /// <summary>
        /// Sets up the detail grid column by column. Decimal places come from system variables and
        /// are cast to int, so a missing or non-integer value throws before the grid is created.
        /// </summary>
        public override void BindGrid()
        {
            int qdecimal = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int pdecimal = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int pdecimal_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int adecimal = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int adecimal_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int exdecimal = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            // The grid must be created on the detail table before any column can be configured.
            // BindData runs last, after every column type has been set.
            this.grid.CreateGrid(this.ht_booking_manager.ht_booking_detail.DataSet, this.ht_booking_manager.ht_booking_detail.DataTable, this.ht_booking_manager.ht_booking_detail.TableName);
            this.grid.SetTextColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("PR_KEY"), false);
            this.grid.SetTextColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("FR_KEY"), false);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("LIST_ORDER"), 0);
            // ROOM_CLASS_ID is shown as a name-only combo fed by the DM_ROOM_CLASS table.
            // GridValidatingCell and the QUANTITY rules look up that same table by primary key.
            this.grid.SetComboMultiColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("ROOM_CLASS_ID"), this.ht_booking_manager.DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.NameOnly, false);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("NUMBER_ROOM"), 0);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("NUMBER_ROOM_AVAIL"), 0);
            this.grid.SetTextColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("DESCRIPTION"), false);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("QUANTITY"), 0);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("NUM_DAYS"), 0);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("PAX"), 0);
            // Base-currency price and amount columns use DECIMAL_PRICE and DECIMAL_AMOUNT, while
            // the _ORIG columns use the matching _ORIG precision settings. Counts such as rooms,
            // quantity, days and pax show no decimals.
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("UNIT_PRICE"), pdecimal);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("UNIT_PRICE_ORIG"), pdecimal_orig);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("AMOUNT"), adecimal);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("AMOUNT_ORIG"), adecimal_orig);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("DISCOUNT_AMOUNT"), adecimal);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), adecimal_orig);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("COMMISSION_AMOUNT"), adecimal);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("COMMISSION_AMOUNT_ORIG"), adecimal_orig);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("SERVICE_AMOUNT"), adecimal);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("SERVICE_AMOUNT_ORIG"), adecimal_orig);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("VAT_TAX_AMOUNT"), adecimal);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), adecimal_orig);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("TOTAL_AMOUNT"), adecimal);
            this.grid.SetNumberColumn(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"), adecimal_orig);
            // SPLIT_PRICE is a button column; GridButtonClick opens the split-price form when it
            // is pressed.
            this.grid.SetButton(this.ht_booking_manager.ht_booking_detail.GetFieldInfo("SPLIT_PRICE"), "|");

            this.grid.BindData();
        }
        
        /// <summary>
        /// Fills the combos and lookups. Country, currency, market, rate type, season, VAT and
        /// customer read their dictionary tables from the manager DataSet by id and name columns.
        /// Discount type, commission type and booking type lists come from HotelEnum helpers.
        /// </summary>
        public override void SetControls()
        {
            this.txtCountryID.Set(GARRERIAMain, "DM_COUNTRY", ht_booking_manager.DataSet, "COUNTRY_ID", "COUNTRY_NAME", ComboComType.NameOnly, true);
            this.txtCurrency_ID.Set(GARRERIAMain, "DM_CURRENCY", ht_booking_manager.DataSet, "CURRENCY_ID", "CURRENCY_NAME", ComboComType.NameOnly, true);
            this.txtMarket_ID.Set(GARRERIAMain, "DM_MARKET", ht_booking_manager.DataSet, "MARKET_ID", "MARKET_NAME", ComboComType.NameOnly, true);
            this.txtVat_Tax_Id.Set(GARRERIAMain, ht_booking_manager.DataSet, "DM_VAT_TAX", true);
            this.txtRate_Type_ID.Set(GARRERIAMain, "DM_RATE_TYPE", ht_booking_manager.DataSet, "RATE_TYPE_ID", "RATE_TYPE_NAME", ComboComType.NameOnly, true);
            this.txtSeason_ID.Set(GARRERIAMain, "DM_SEASON", ht_booking_manager.DataSet, "SEASON_ID", "SEASON_NAME", ComboComType.NameOnly, true);
            this.txtDiscount_Type.Set(HotelEnum.DiscountTypeToBind.GetDiscountTypeList(GARRERIAMain));
            this.txtCommision_Type.Set(HotelEnum.CommissionTypeToBind.GetCommissionTypeList(GARRERIAMain));
            this.txtPr_detail_ID.Set(GARRERIAMain, ht_booking_manager.DataSet, "DM_PR_DETAIL", ListType.GRID, false);
            this.txtBooking_Type.Set(HotelEnum.Ht_Booking_TypeToBind.GetBookingTypeList(GARRERIAMain));

            // The discount, commission and service rate boxes are fixed at two decimal places,
            // separate from the grid precision settings.
            this.txtDiscount.SetDecimalPlace(2);
            this.txtCommision.SetDecimalPlace(2);
            this.txtService_Rate.SetDecimalPlace(2);
        }

        /// <summary>
        /// Maps a dictionary table name to the list form type through the shared GetTypeDic helper.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Same mapping as GetFrmDicList, but for the edit-detail form of a dictionary table.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Opens the transaction configuration and calculation editors for this form's TranId as
        /// modal dialogs.
        /// </summary>
        protected override void ShowConfigForm()
        {
            FrmSys_Tran_Config_EditList frm = new FrmSys_Tran_Config_EditList(GARRERIAMain, this.TranId, true);
            frm.ShowDialog();
        }
        protected override void ShowCalculationForm()
        {
            FrmSys_Tran_Calculation_EditList frm = new FrmSys_Tran_Calculation_EditList(GARRERIAMain, this.TranId, true);
            frm.ShowDialog();
        }

        /// <summary>
        /// Refreshes menu, toolbar and status button state after the base refresh. The four status
        /// buttons share one spot on the bottom panel, so each branch below leaves at most one of
        /// them visible.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The customer lookup refreshes its own display, such as the name shown next to the
            // id, from the current data.
            this.txtPr_detail_ID.UpdateInfo();

            this.GridContextMenu.LinksPersistInfo[0].Item.Enabled = false;
            this.GridContextMenu.LinksPersistInfo[2].Item.Enabled = false;
            this.GridContextMenu.LinksPersistInfo[3].Item.Enabled = false;

            // Everything below reads row 0 of the booking table. With no valid row, the final else
            // hides all four status buttons.
            if (this.ht_booking_manager.ht_booking.IsValidRow(0))
            {
                // Once a booking is cancelled, marked no-show, or CheckOutGroupEnable returns true
                // for it, the Deposit toolbar item is switched off. This method never switches it
                // back on.
                if ((string)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] == HotelEnum.BookingStatus.CANCEL.ToString()
                    || (string)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] == HotelEnum.BookingStatus.NOSHOW.ToString()
                    || Ht_Folio.CheckOutGroupEnable(this.GARRERIAMain, this.ht_booking_manager.ht_booking.DataTable.Rows[0]["PR_KEY"]))
                {
                    if (this.toolbar.DepositEnable)
                    {
                        this.toolbar.DepositEnable = false;
                    }
                }
                
                // In NEW mode only the four buttons are hidden; the label's visibility is left as
                // it was.
                if (Mode != DataMode.NEW)
                {
                    // When CheckInGroupAtLeast or CheckOutGroupAtLeast returns true for this
                    // booking, its status can no longer be changed here, so the label and every
                    // status button are hidden.
                    if (Ht_Folio.CheckInGroupAtLeast(this.GARRERIAMain, this.ht_booking_manager.ht_booking.GetValue(0, "PR_KEY"))
                        || Ht_Folio.CheckOutGroupAtLeast(this.GARRERIAMain, this.ht_booking_manager.ht_booking.GetValue(0, "PR_KEY")))
                    {
                        this.lblStatus.Visible = false;
                        this.btnCancel.Visible = false;
                        this.btnUn_Cancel.Visible = false;
                        this.btnNo_Show.Visible = false;
                        this.btnUn_No_Show.Visible = false;
                    }
                    else
                    {
                        this.lblStatus.Visible = true;
                        // Compares ARRIVE_DATE with today. An arrival today or later offers
                        // Cancel, while a past arrival offers No show. A CANCEL or NOSHOW status
                        // offers its undo button in both branches.
                        if (DateTime.Compare((DateTime)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["ARRIVE_DATE"], DateTime.Today) >= 0)
                        {

                            // Example: with status CANCEL, only "Un cancel" is shown, whatever the
                            // arrival date.
                            if ((string)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] == HotelEnum.BookingStatus.CANCEL.ToString())
                            {
                                this.btnUn_No_Show.Visible = false;
                                this.btnNo_Show.Visible = false;
                                this.btnCancel.Visible = false;
                                this.btnUn_Cancel.Visible = true;
                            }
                            else if ((string)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] == HotelEnum.BookingStatus.NOSHOW.ToString())
                            {
                                this.btnUn_No_Show.Visible = true;
                                this.btnNo_Show.Visible = false;
                                this.btnCancel.Visible = false;
                                this.btnUn_Cancel.Visible = false;
                            }
                            else
                            {
                                // Example: status BOOK with arrival tomorrow shows only the Cancel
                                // button.
                                this.btnUn_No_Show.Visible = false;
                                this.btnNo_Show.Visible = false;
                                this.btnCancel.Visible = true;
                                this.btnUn_Cancel.Visible = false;
                            }
                        }
                        else
                        {
                            if ((string)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] == HotelEnum.BookingStatus.CANCEL.ToString())
                            {
                                this.btnUn_No_Show.Visible = false;
                                this.btnNo_Show.Visible = false;
                                this.btnCancel.Visible = false;
                                this.btnUn_Cancel.Visible = true;
                            }
                            else if ((string)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] == HotelEnum.BookingStatus.NOSHOW.ToString())
                            {
                                this.btnUn_No_Show.Visible = true;
                                this.btnNo_Show.Visible = false;
                                this.btnCancel.Visible = false;
                                this.btnUn_Cancel.Visible = false;
                            }
                            else
                            {
                                // Example: status BOOK with arrival yesterday falls here and shows
                                // only the No show button.
                                this.btnUn_No_Show.Visible = false;
                                this.btnNo_Show.Visible = true;
                                this.btnCancel.Visible = false;
                                this.btnUn_Cancel.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    this.btnUn_No_Show.Visible = false;
                    this.btnNo_Show.Visible = false;
                    this.btnCancel.Visible = false;
                    this.btnUn_Cancel.Visible = false;
                }
            }
            else
            {
                this.btnUn_No_Show.Visible = false;
                this.btnNo_Show.Visible = false;
                this.btnCancel.Visible = false;
                this.btnUn_Cancel.Visible = false;
            }

        }

        /// <summary>
        /// Leave handler for the customer lookup. ProcessMa resolves the typed id, and the booking
        /// binding is committed before CustomerChanged reads the row, so the data reflects the new
        /// id.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.ht_booking_manager.ht_booking.DataSet, this.ht_booking_manager.ht_booking.TableName].EndCurrentEdit();
                    // The control is matched by its Name in upper case, so renaming
                    // txtPr_detail_ID in the designer would stop CustomerChanged from running.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        CustomerChanged();
                    }
                   
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Copies contact details from the chosen customer and then recalculates rate, discount and
        /// commission. This only happens in NEW or EDIT mode, so browsing a saved record changes
        /// nothing.
        /// </summary>
        private void CustomerChanged()
        {
            if (this.Mode == DataMode.NEW || this.Mode == DataMode.EDIT)
            {
                // Rows.Find looks the customer up by the DM_PR_DETAIL primary key using the id
                // text. If no row matches, the contact fields keep their old values, but the rate,
                // discount and commission are still recalculated.
                DataRow drfind = this.ht_booking_manager.DataSet.Tables["DM_PR_DETAIL"].Rows.Find(this.txtPr_detail_ID.txtID.Text);
                if (drfind != null)
                {
                    this.txtPr_detail_ID.txtName.Text = drfind["PR_DETAIL_NAME"].ToString();
                    // The values go into the bound editors rather than straight into the row, so
                    // they reach the booking row through the bindings. First and last name are not
                    // copied.
                    this.txtPr_Email.Textbox.EditValue = drfind["EMAIL"];
                    this.txtPr_Address.Textbox.EditValue = drfind["ADDRESS"];
                    this.txtPr_Phone.Textbox.EditValue = drfind["PHONE"];
                    this.txtPr_Fax.Textbox.EditValue = drfind["FAX"];
                }
                // UpdateBottom comes after all three manager calls, so the totals include the new
                // rate, discount and commission.
                this.ht_booking_manager.GetHTRate();
                this.ht_booking_manager.GetHTDiscount();
                this.ht_booking_manager.GetHTCommission();
                this.UpdateBottom();
            }
        }

        /// <summary>
        /// A market change only affects the rate, so the rate is fetched again and the totals
        /// refreshed.
        /// </summary>
        private void MarketChanged()
        {
            this.ht_booking_manager.GetHTRate();
            this.UpdateBottom();
        }
        /// <summary>
        /// Sets the exchange rate for the chosen currency and then reprices. It does nothing when
        /// the combo is empty, there is no booking row, or row 0 has been deleted.
        /// </summary>
        private void CurrencyChanged()
        {
            if (this.txtCurrency_ID.ComboBox.EditValue != null && this.ht_booking_manager.ht_booking.DataTable.Rows.Count > 0 && this.ht_booking_manager.ht_booking.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string currency_id = this.txtCurrency_ID.ComboBox.EditValue.ToString().Trim();
                // A blank currency, the main currency, or a hidden currency combo all mean
                // exchange rate 1, and the rate box is locked. Example: choosing the main currency
                // sets EXCHANGE_RATE to 1 and disables the box.
                if (currency_id == String.Empty || currency_id == GARRERIAMain.MainCurrency || (this.txtCurrency_ID.Visible == false))
                {
                    // The rate is written to both the editor and the row, so the recalculation
                    // does not depend on when the binding commits.
                    this.txtExchange_Rate.NumericTextBox.EditValue = 1; 
                    this.ht_booking_manager.ht_booking.SetValue(0, "EXCHANGE_RATE", 1);
                    this.ht_booking_manager.ColumnValueChanged();
                    this.txtExchange_Rate.Enabled = false;
                }
                else
                {
                    this.txtExchange_Rate.Enabled = true;
                    this.txtExchange_Rate.Focus();
                    this.ht_booking_manager.ht_booking.SetValue(0, "CURRENCY_ID", currency_id);
                    // For a foreign currency, the rate is looked up for today's date rather than
                    // the booking or arrival date, and the box stays editable for manual
                    // correction.
                    object exc = GARRERIA.ShareBusiness.Acc.Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currency_id, DateTime.Today);
                    this.txtExchange_Rate.NumericTextBox.EditValue = exc;
                    this.ht_booking_manager.ht_booking.SetValue(0, "EXCHANGE_RATE", exc);
                    this.ht_booking_manager.ColumnValueChanged();
                }

                // Both branches refetch the rate and re-sum the totals, since prices may depend on
                // the currency.
                this.ht_booking_manager.GetHTRate();
                this.UpdateBottom();
            }
        }
        private void RateTypeChanged()
        {
            this.ht_booking_manager.GetHTRate();
            this.UpdateBottom();
        }
        /// <summary>
        /// Copies the header service rate onto the detail rows. The manager then reprices
        /// SERVICE_RATE first and the remaining columns second, and the totals are refreshed.
        /// </summary>
        private void ServiceRateChanged()
        {
            if (this.txtService_Rate.NumericTextBox.EditValue != null)
            {
                this.ht_booking_manager.ht_booking_detail.SetValue("SERVICE_RATE", this.txtService_Rate.NumericTextBox.EditValue);
                this.ht_booking_manager.ColumnValueChanged("SERVICE_RATE");
                this.ht_booking_manager.ColumnValueChanged();
                this.UpdateBottom();
            }
        }
        /// <summary>
        /// Same flow as Control_Leave, but ProcessLookup handles a value picked from the lookup
        /// list instead of a typed one.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.ht_booking_manager.ht_booking.DataSet, this.ht_booking_manager.ht_booking.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        CustomerChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes a validated grid cell straight into the data and recalculates when the cell is
        /// QUANTITY or a price or amount column. Other cells are stored without a recalculation.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            BaseEdit baseEdit = gridview.ActiveEditor;

            bool blUsedValidata = false;
            try
            {
                // Only editors whose Tag holds true take part. A null editor, a missing Tag or a
                // non-bool Tag throws here, the exception is ignored, and the flag stays false.
                blUsedValidata = (bool)baseEdit.Tag;
            }
            catch (Exception)
            {
            }

            // Lookup editors are skipped, and negative row handles are excluded so only real data
            // rows are written.
            if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit && baseEdit != null && baseEdit.Tag != null && blUsedValidata && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                int rowhandle = gridview.FocusedRowHandle;
                // The value is stored and the binding and manager edits are committed before
                // recalculating, so the manager sees the new value while validation is still
                // running.
                this.grid.SetValue(rowhandle, col.FieldName, e.Value);
                this.BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                this.ht_booking_manager.EndEdit();
               
                switch (col.FieldName.ToUpper())
                {
                    case "QUANTITY":
                        // The room class of the edited row is found by its DM_ROOM_CLASS primary
                        // key. That row supplies the default pax per room.
                        DataRow drfocus = this.ht_booking_manager.DataSet.Tables["DM_ROOM_CLASS"].Rows.Find(this.grid.ViewGrid.GetDataRow(rowhandle)["ROOM_CLASS_ID"]);
                        if (drfocus != null)
                        {
                            // PAX is filled in only while it is still zero, so a pax entered by
                            // hand is never overwritten. Example: quantity 3 for a room class with
                            // PAX 2 sets PAX to 6.
                            if ((decimal)this.grid.GetValue(rowhandle, "PAX") == 0)
                            {
                                this.grid.SetValue(rowhandle, "PAX",
                                  decimal.Parse(e.Value.ToString(), System.Globalization.NumberStyles.Any) *
                                    Convert.ToDecimal(drfocus["PAX"]));
                            }
                        }

                        // The manager recalculates the row from the edited column first and then
                        // the rest of the row, before the totals are summed again.
                        this.ht_booking_manager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                        this.ht_booking_manager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                        this.UpdateBottom();
                        break;
                    // Price and amount edits follow the same two-step recalculation without the
                    // PAX default.
                    case "UNIT_PRICE":
                    case "UNIT_PRICE_ORIG":
                    case "AMOUNT":
                    case "AMOUNT_ORIG":
                        this.ht_booking_manager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                        this.ht_booking_manager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                        this.UpdateBottom();
                        break;
                }
            }
        }
        /// <summary>
        /// Market, rate type, season, discount type and commission type all follow one pattern. In
        /// NEW or EDIT mode with a non-null value, the value is written straight into row 0 and the
        /// matching recalculation runs. Row 0 is written directly so the manager reads the new
        /// value without waiting for the binding to commit.
        /// </summary>
        private void txtMarket_ID_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == DataMode.NEW || this.Mode == DataMode.EDIT)
                {
                    if (this.txtMarket_ID.ComboBox.EditValue != null)
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["MARKET_ID"] = this.txtMarket_ID.ComboBox.EditValue;
                        this.MarketChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtRate_Type_ID_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == DataMode.NEW || this.Mode == DataMode.EDIT)
                {
                    if (this.txtRate_Type_ID.ComboBox.EditValue != null)
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["RATE_TYPE_ID"] = this.txtRate_Type_ID.ComboBox.EditValue;
                        this.RateTypeChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void txtDiscount_Type_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == DataMode.NEW || this.Mode == DataMode.EDIT)
                {
                    if (this.txtDiscount_Type.ComboBox.EditValue != null)
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["DISCOUNT_TYPE"] = this.txtDiscount_Type.ComboBox.EditValue;
                        // UpdateDiscountType runs before GetHTDiscount, so the discount is fetched
                        // after the new type has been applied.
                        this.ht_booking_manager.UpdateDiscountType();
                        this.ht_booking_manager.GetHTDiscount();
                        this.UpdateBottom();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
      

        private void txtCommision_Type_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == DataMode.NEW || this.Mode == DataMode.EDIT)
                {
                    if (this.txtCommision_Type.ComboBox.EditValue != null)
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["COMMISSION_TYPE"] = this.txtCommision_Type.ComboBox.EditValue;
                        // UpdateCommissionType runs before GetHTCommission, so the commission is
                        // fetched after the new type has been applied.
                        this.ht_booking_manager.UpdateCommissionType();
                        this.ht_booking_manager.GetHTCommission();
                        this.UpdateBottom();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
     
        /// <summary>
        /// Currency changes are ignored outside NEW and EDIT mode. The checks for null and for the
        /// row live in CurrencyChanged.
        /// </summary>
        private void txtCurrency_ID_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == DataMode.NEW || this.Mode == DataMode.EDIT)
                {
                    CurrencyChanged();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// The service rate is pushed to the detail rows only when the box reports a change, which
        /// avoids repricing every time focus passes through it.
        /// </summary>
        private void txtService_Rate_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtService_Rate.IsChanged)
                {
                    ServiceRateChanged();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The find form is created once and reused for later searches. Only a confirmed choice
        /// (Ok) loads the selected booking by its key.
        /// </summary>
        public override void LoadFormFind()
        {
            if (this.FormFind == null)
                this.FormFind = new FrmHotel_Booking_Listing(this.GARRERIAMain, this.ht_booking_manager, this.ht_booking_manager.GetTranClass(), this.ht_booking_manager.TranId, true,
                    HotelEnum.BookingListingUseIn.TAKE_BOOKING);
            this.FormFind.ShowDialog();
            if (this.FormFind.Ok)
            {
                this.ht_booking_manager.LoadRecordWithPrkey(this.FormFind.RetValue);
            }
        }
       
        /// <summary>
        /// Fills each visible total box with the sum of the matching _ORIG column over the detail
        /// rows. Hidden boxes are skipped and keep their previous value.
        /// </summary>
        public override void UpdateBottom()
        {
            if (this.txtAmount.Visible)
            {
                this.txtAmount.NumericTextBox.EditValue = this.ht_booking_manager.ht_booking_detail.SumColumn("AMOUNT_ORIG");
            }
            if (this.txtServiceAmount.Visible)
            {
                this.txtServiceAmount.NumericTextBox.EditValue = this.ht_booking_manager.ht_booking_detail.SumColumn("SERVICE_AMOUNT_ORIG");
            }
            if (this.txtTaxAmount.Visible)
            {
                this.txtTaxAmount.NumericTextBox.EditValue = this.ht_booking_manager.ht_booking_detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
            }
            if (this.txtDiscountAmount.Visible)
            {
                this.txtDiscountAmount.NumericTextBox.EditValue = this.ht_booking_manager.ht_booking_detail.SumColumn("DISCOUNT_AMOUNT_ORIG");
            }
            if (this.txtTotalAmount.Visible)
            {
                this.txtTotalAmount.NumericTextBox.EditValue = this.ht_booking_manager.ht_booking_detail.SumColumn("TOTAL_AMOUNT_ORIG");
            }
            if (this.txtCommissionAmount.Visible)
            {
                this.txtCommissionAmount.NumericTextBox.EditValue = this.ht_booking_manager.ht_booking_detail.SumColumn("COMMISSION_AMOUNT_ORIG");
            }
            if (this.txtDepositAmount.Visible)
            {
                // The deposit comes from Ht_Deposit for this booking's PR_KEY, or 0 when there is
                // no booking row.
                if (ht_booking_manager.ht_booking.DataTable.Rows.Count > 0)
                    this.txtDepositAmount.NumericTextBox.EditValue = Ht_Deposit.GetAmountGroup(this.GARRERIAMain, ht_booking_manager.ht_booking.DataTable.Rows[0]["PR_KEY"]);
                else
                    this.txtDepositAmount.NumericTextBox.EditValue = 0;
            }
            if (this.txtBalanceAmount.Visible)
            {
                // The balance is the detail TOTAL_AMOUNT_ORIG sum minus whatever the deposit box
                // holds, so it relies on the deposit step above. Example: totals of 1,000 with a
                // 300 deposit give a balance of 700.
                this.txtBalanceAmount.NumericTextBox.EditValue = this.ht_booking_manager.ht_booking_detail.SumColumn("TOTAL_AMOUNT_ORIG") -
                 Convert.ToDecimal(this.txtDepositAmount.NumericTextBox.EditValue);
            }
        }

        /// <summary>
        /// Shared by the arrive and depart dates. EndScreenEdit commits both dates to the row
        /// first, and then room availability and season are recalculated from them.
        /// </summary>
        private void Date_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtArrive_Date.IsChanged || this.txtDepart_Date.IsChanged)
                {
                    this.EndScreenEdit();
                    this.ht_booking_manager.GetRoom_Available();
                    this.ht_booking_manager.SetSeason();
                    DateTime arrive_date = (DateTime)this.txtArrive_Date.DateTime.EditValue;
                    DateTime depart_date = (DateTime)this.txtDepart_Date.DateTime.EditValue;

                    // The number of nights is the whole-day difference, with any fraction dropped
                    // by the int cast and negatives clamped to 0. Example: arriving on the 10th
                    // and leaving on the 13th gives 3, while swapped dates give 0.
                    TimeSpan snumday = depart_date.Subtract(arrive_date);
                    int inumday = (int)snumday.TotalDays;
                    if (inumday < 0)
                        inumday = 0;
                    // NUM_DAYS is copied onto the detail rows and repriced on that column first,
                    // then in full, before the totals are refreshed.
                    this.ht_booking_manager.ht_booking_detail.SetValue("NUM_DAYS", inumday);
                    this.ht_booking_manager.ColumnValueChanged("NUM_DAYS");
                    this.ht_booking_manager.ColumnValueChanged();
                    this.UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shared by the discount and commission boxes and told apart by upper-cased control name.
        /// EndScreenEdit commits the typed rate before the manager applies it.
        /// </summary>
        private void NumericCom_Leave(object sender, EventArgs e)
        {
            try
            {
                this.EndScreenEdit();
                GARRERIANumericCom txtnum = (GARRERIANumericCom)sender;
                switch (txtnum.Name.ToUpper())
                {
                    case "TXTDISCOUNT":
                        if (txtnum.IsChanged)
                        {
                            this.ht_booking_manager.UpdateDiscountRate();
                            this.UpdateBottom();
                        }
                        break;
                    case "TXTCOMMISION":
                        if (txtnum.IsChanged)
                        {
                            this.ht_booking_manager.UpdateCommissionRate();
                            this.UpdateBottom();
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
        /// When the VAT id changes, its rate is looked up in DM_VAT_TAX, with 0 if the id is not
        /// found. The id and rate are written to the header, the rate is copied to the detail rows,
        /// and the rows are repriced from VAT_TAX_RATE.
        /// </summary>
        private void txtVat_Tax_Id_IdLeave(object sender, EventArgs e)
        {
            try
            {
                this.txtVat_Tax_Id.ProcessMa();
                if (this.txtVat_Tax_Id.IsIdChanged)
                {
                    DataRow drfind = this.ht_booking_manager.DataSet.Tables["DM_VAT_TAX"].Rows.Find(this.txtVat_Tax_Id.txtID.EditValue);
                    // Example: an id with no DM_VAT_TAX row leaves the rate at 0, so the tax
                    // amounts are recalculated as zero.
                    object rate = 0;
                    if (drfind != null)
                        rate = drfind["vat_tax_rate"];
                    this.ht_booking_manager.ht_booking.SetValue(0, "VAT_TAX_ID", this.txtVat_Tax_Id.txtID.EditValue);
                    this.ht_booking_manager.ht_booking.SetValue(0, "VAT_TAX_RATE", rate);
                    this.ht_booking_manager.ht_booking_detail.SetValue("VAT_TAX_RATE", rate);
                    this.ht_booking_manager.ColumnValueChanged("VAT_TAX_RATE");
                    this.ht_booking_manager.ColumnValueChanged();
                    this.UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same as txtVat_Tax_Id_IdLeave, except ProcessLookup handles an id picked from the list.
        /// </summary>
        private void txtVat_Tax_Id_Lookup(object sender, EventArgs e)
        {
            try
            {
                this.txtVat_Tax_Id.ProcessLookup();
                if (this.txtVat_Tax_Id.IsIdChanged)
                {
                    DataRow drfind = this.ht_booking_manager.DataSet.Tables["DM_VAT_TAX"].Rows.Find(this.txtVat_Tax_Id.txtID.EditValue);
                    object rate = 0;
                    if (drfind != null)
                        rate = drfind["vat_tax_rate"];
                    this.ht_booking_manager.ht_booking.SetValue(0, "VAT_TAX_ID", this.txtVat_Tax_Id.txtID.EditValue);
                    this.ht_booking_manager.ht_booking.SetValue(0, "VAT_TAX_RATE", rate);
                    this.ht_booking_manager.ht_booking_detail.SetValue("VAT_TAX_RATE", rate);
                    this.ht_booking_manager.ColumnValueChanged("VAT_TAX_RATE");
                    this.ht_booking_manager.ColumnValueChanged();
                    this.UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Returns false when the QUANTITY entered in a cell is larger than NUMBER_ROOM_AVAIL for
        /// that row. Deleted rows and every other column return true.
        /// </summary>
        public override bool CellWarning(CurrentCellInfo cellinfo)
        {
            if (cellinfo.Column.FieldName.ToUpper() == "QUANTITY")
            {
                DataRow drfocus = grid.ViewGrid.GetDataRow(cellinfo.RowHandle);
                if (drfocus.RowState != DataRowState.Deleted)
                {
                    // A null availability counts as 0. Example: with 2 rooms available, entering 3
                    // returns false and entering 2 returns true.
                    int available = Convert.ToInt32(drfocus["NUMBER_ROOM_AVAIL"] == DBNull.Value ? 0 : drfocus["NUMBER_ROOM_AVAIL"]);
                    int editvalue = Convert.ToInt32(cellinfo.Value);
                    if (available < editvalue)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return true;
        }
        public override void PrintRecord()
        {
            // The print form opens only while the toolbar allows printing, so calling this method
            // directly cannot get around that setting.
            if (this.toolbar.PrintEnable == true)
            {
                FrmHotel_Booking_Print frmrp = new FrmHotel_Booking_Print(this.GARRERIAMain, ht_booking_manager);
                frmrp.ShowDialog();
            }
        }
        public override void Deposit()
        {
            // Opens the deposit list for this booking's PR_KEY with deposit type BOOK. It reads
            // row 0 without checking that a row exists.
            FrmHotel_Deposit_List depaositgroup =
                        new FrmHotel_Deposit_List(this.GARRERIAMain,
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["PR_KEY"],
                        HotelEnum.DepositType.BOOK, true);
            depaositgroup.ShowDialog();
        }

        private void txtSeason_ID_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == DataMode.NEW || this.Mode == DataMode.EDIT)
                {
                    if (this.txtSeason_ID.ComboBox.EditValue != null)
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["SEASON_ID"] = this.txtSeason_ID.ComboBox.EditValue;
                        this.SeasonChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// A season change only affects the rate, so the rate is fetched again and the totals
        /// refreshed.
        /// </summary>
        private void SeasonChanged()
        {
            this.ht_booking_manager.GetHTRate();
            this.UpdateBottom();
        }

        /// <summary>
        /// Writes the booking type and gives the status a matching value: BOOK becomes BOOK status
        /// and ALLOTMENT becomes ALLOTMENT status. Any other type leaves the status unchanged.
        /// </summary>
        private void txtBooking_Type_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == DataMode.EDIT || this.Mode == DataMode.NEW)
                {
                    if (this.txtBooking_Type.ComboBox.EditValue != null)
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["BOOKING_TYPE"] = this.txtBooking_Type.ComboBox.EditValue;

                        if (this.txtBooking_Type.ComboBox.EditValue.ToString() == HotelEnum.Ht_Booking_Type.BOOK.ToString())
                        {
                            this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] = HotelEnum.BookingStatus.BOOK.ToString();
                        }
                        else if (this.txtBooking_Type.ComboBox.EditValue.ToString() == HotelEnum.Ht_Booking_Type.ALLOTMENT.ToString())
                        {
                            this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] = HotelEnum.BookingStatus.ALLOTMENT.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// These four buttons only change STATUS on row 0, and only when that row is valid. They do
        /// not call UpdateInfo, so the visible button does not change here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ht_booking_manager.ht_booking.IsValidRow(0))
                {
                    this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] = HotelEnum.BookingStatus.CANCEL.ToString();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnNo_Show_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ht_booking_manager.ht_booking.IsValidRow(0))
                {
                    this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] = HotelEnum.BookingStatus.NOSHOW.ToString();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Undoing a cancel restores the status from BOOKING_TYPE. BOOK becomes BOOK, and any other
        /// type becomes ALLOTMENT.
        /// </summary>
        private void btnUn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ht_booking_manager.ht_booking.IsValidRow(0))
                {
                    if ((string)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["BOOKING_TYPE"] == HotelEnum.Ht_Booking_Type.BOOK.ToString())
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] = HotelEnum.BookingStatus.BOOK.ToString();
                    }
                    else
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] = HotelEnum.BookingStatus.ALLOTMENT.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Undoing a no-show uses the same rule as undoing a cancel: BOOK type goes back to BOOK
        /// status, and anything else to ALLOTMENT.
        /// </summary>
        private void btnUn_No_Show_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ht_booking_manager.ht_booking.IsValidRow(0))
                {
                    if ((string)this.ht_booking_manager.ht_booking.DataTable.Rows[0]["BOOKING_TYPE"] == HotelEnum.Ht_Booking_Type.BOOK.ToString())
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] = HotelEnum.BookingStatus.BOOK.ToString();
                    }
                    else
                    {
                        this.ht_booking_manager.ht_booking.DataTable.Rows[0]["STATUS"] = HotelEnum.BookingStatus.ALLOTMENT.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The release date is the arrival date minus the release days, with a blank day count
        /// treated as 0. Example: arriving on the 20th with 3 release days gives the 17th.
        /// </summary>
        private void txtArrive_Date_EditValueChanged(object sender, EventArgs e)
        {
            this.txtRelease_Date.DateTime.EditValue = (this.txtArrive_Date.DateTime.DateTime).AddDays(Convert.ToInt32((this.txtRelease_Day.NumericTextBox.EditValue.ToString().Trim() == String.Empty ? 0 : this.txtRelease_Day.NumericTextBox.EditValue)) * -1);
        }

        /// <summary>
        /// Uses the same formula as the arrival handler, so changing either the arrival date or the
        /// release days keeps the release date in step.
        /// </summary>
        private void txtRelease_Day_EditValueChanged(object sender, EventArgs e)
        {
            this.txtRelease_Date.DateTime.EditValue = (this.txtArrive_Date.DateTime.DateTime).AddDays(Convert.ToInt32((this.txtRelease_Day.NumericTextBox.EditValue.ToString().Trim() == String.Empty ? 0 : this.txtRelease_Day.NumericTextBox.EditValue)) * -1);
        }

        /// <summary>
        /// After the base creates the new record, the rate, commission and discount defaults are
        /// fetched and the totals filled, so a new booking opens priced.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
            this.ht_booking_manager.GetHTRate();
            this.ht_booking_manager.GetHTCommission();
            this.ht_booking_manager.GetHTDiscount();
            this.UpdateBottom();
        }

        /// <summary>
        /// Copies the focused detail row and splits its QUANTITY and PAX between the original and
        /// the copy. It does nothing while saving is disabled.
        /// </summary>
        public override void CopyDetail()
        {
            if (this.toolbar.SaveEnable == false)
                return;
            // Pending grid edits are committed first, so the copy and the split use the current
            // values.
            this.EndEdit();
            DataRow drcopy = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
            if (drcopy != null)
            {
                // The manager copies the row at the grid's current data position. After rebinding,
                // the grid moves to its last row and selects it.
                DataRow drChild = this.ObjectManager.CopyDetail(1, Functions.GetSourcePosition(this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember]));
                this.grid.BindData();
                 BindingManagerBase bindingNew = this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember];
                if (bindingNew.Count > 0)
                {
                    bindingNew.Position = bindingNew.Count - 1;
                }
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
                this.grid.Focus();
                this.grid.SelectRow();
               
                // The original keeps the lower half and the copy gets the remainder. Example:
                // quantity 5 becomes 2 and 3, and pax 3 becomes 1 and 2.
                int quantity = Convert.ToInt32(drcopy["QUANTITY"]);
                drcopy["QUANTITY"] = quantity / 2;
                drChild["QUANTITY"] = quantity - Convert.ToInt32(drcopy["QUANTITY"]);

                int pax = Convert.ToInt32(drcopy["PAX"]);
                drcopy["PAX"] = pax / 2;
                drChild["PAX"] = pax - Convert.ToInt32(drcopy["PAX"]);

                // Both rows are repriced from QUANTITY so their amounts match the split counts.
                this.ht_booking_manager.ColumnValueChanged(drcopy, "QUANTITY");
                this.ht_booking_manager.ColumnValueChanged(drChild, "QUANTITY");
            }
        }

        /// <summary>
        /// Handles the SPLIT_PRICE button. The manager prepares split-price data for the row, and
        /// the price form is opened on Ht_Folio_Price for that row's PR_KEY.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                string col = ncol.FieldName.Trim().ToUpper();
                if (col == "SPLIT_PRICE")
                {
                    DataRow drfocus = this.grid.ViewGrid.GetDataRow(nrow);
                    if (drfocus != null)
                    {
                        this.ht_booking_manager.PrepareSplitPrice(drfocus);
                        FrmHt_Folio_Price frmPrice = new FrmHt_Folio_Price(this.GARRERIAMain, this.ht_booking_manager.Ht_Folio_Price, drfocus["PR_KEY"]);
                        frmPrice.ShowDialog();
                        // The row is repriced from UNIT_PRICE_ORIG and the totals refreshed only
                        // when the split-price data actually changed in the dialog.
                        if (this.ht_booking_manager.Ht_Folio_Price.HasChanged())
                        {
                            this.ht_booking_manager.ColumnValueChanged(drfocus, "UNIT_PRICE_ORIG");
                            this.ht_booking_manager.ColumnValueChanged(drfocus);
                            this.UpdateBottom();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
