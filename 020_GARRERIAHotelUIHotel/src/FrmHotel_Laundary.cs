/*
 * Runs a laundry transaction entry form: a header of room, guest, status, currency and comments
 * above a grid of laundry items, with a totals panel below. LoadData creates the
 * Ht_Laundary_Manager that owns the header and detail tables. Every constructor then binds header
 * controls and the grid to that manager's DataSet before it creates a record or loads one. Edits
 * to items, quantity, price, discount, VAT or currency each ask the manager to recalculate the
 * affected rows, then refresh the totals panel through CalculateData or UpdateBottom. The shared
 * fields vat_tax_rate and exchange_rate carry the last rate looked up between these handlers.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms; 
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Inherits the toolbar, header and bottom panels, grid and Mode handling from FrmBase2, and
    /// overrides its hooks for loading, binding, validating, finding and printing.
    /// </summary>
    public class FrmHotel_Laundary : GARRERIA.Base.Forms.FrmBase2
    {
        /// <summary>
        /// Typed view of the base ObjectManager, assigned in LoadData; every other member reaches
        /// the header (mHt_Laundary) and detail (mHt_Laundary_Detail) tables through it.
        /// </summary>
        protected GARRERIA.HotelBusiness.Hotel.Ht_Laundary_Manager mHt_Laundary_Manager;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAMemoCom MemoComments;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        private GARRERIA.Base.Controls.GARRERIADateCom DateTranDate;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTran_No;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotal_Amount_Orig;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtAmount_Orig;
        protected GARRERIA.Base.Controls.GARRERIAVatCom txtVat_Tax;
        protected GARRERIA.Base.Controls.GARRERIAPercentCom txtDiscount;
        private GARRERIA.Base.Forms.GARRERIALanguageToolbar garreriaLanguageToolbar1;
        private GARRERIA.Base.Controls.GARRERIANumericCom NumExchangeRate;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboCurrencyId;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRoomId;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboGuestID;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Key_link;
        /// <summary>
        /// Last VAT rate found in DM_VAT_TAX, boxed as object and starting as the integer 0; a
        /// failed lookup leaves the previous value in place.
        /// </summary>
        public object vat_tax_rate = 0;
        /// <summary>
        /// Last exchange rate found for the chosen currency; the currency handler resets it to 0
        /// before each lookup.
        /// </summary>
        public object exchange_rate = 0;
        /// <summary>
        /// Folio key passed to the second constructor; when it is non-null, UpdateInfo keeps the
        /// room-link combo locked.
        /// </summary>
        private object mPr_Key_Folio;
        public FrmHotel_Laundary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a transaction type and then, depending on system settings, starts a
        /// new record or moves to a record. Name is extended only after InitializeComponent, which
        /// would otherwise reset it to "FrmHotel_Laundary"; for example, tranid "T1" gives
        /// "FrmHotel_Laundary_T1".
        /// </summary>
        public FrmHotel_Laundary(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain, true)
        {
            InitializeComponent();
            TranId = tranid;
            Name = Name + "_" + TranId;
            // LoadData must run first, because BindHeaderControls, BindGrid and SetControls all
            // read tables from the manager it creates.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            FocusControl = DateTranDate;
            grid.ViewGrid.OptionsView.RowAutoHeight = true;
            // Both settings are unboxed straight to bool, so a value of any other type throws;
            // NEW_RECORD_ON_LOAD wins when both are true.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                NewRecord();
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                NextRecord();
            }
        }
        /// <summary>
        /// Opens a new laundry record that is already linked to a folio. mPr_Key_Folio is stored
        /// before anything else so that UpdateInfo, which runs during NewRecord, already sees it
        /// and disables the link combo.
        /// </summary>
        public FrmHotel_Laundary(GARRERIAMain ftsmain, string transubclass, string tranid,object pr_key_folio)
            : base(ftsmain, true)
        {
            this.mPr_Key_Folio = pr_key_folio;
            InitializeComponent();
            TranId = tranid;
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            FocusControl = DateTranDate;
            grid.ViewGrid.OptionsView.RowAutoHeight = true;
            this.NewRecord();
            // Row 0 is the header row that NewRecord has just created; the folio key is written
            // into it directly rather than through the combo.
            mHt_Laundary_Manager.mHt_Laundary.DataTable.Rows[0]["PR_KEY_LINK"] = this.mPr_Key_Folio;
            // Looks up the folio in DM_PR_KEY_LINK by primary key. When a match is found, its room
            // is copied to the header and the guest list is reloaded for that room; when none is
            // found, ROOM_ID stays as NewRecord left it.
            DataRow dr = this.mHt_Laundary_Manager.DataSet.Tables["DM_PR_KEY_LINK"].Rows.Find(this.mPr_Key_Folio);
            if (dr != null)
            {
                mHt_Laundary_Manager.mHt_Laundary.DataTable.Rows[0]["ROOM_ID"] = dr["ROOM_ID"];
                mHt_Laundary_Manager.ReLoadGuest();
            }            
        }

        /// <summary>
        /// Opens one existing record, found by primary key, in read-only mode. Here SetControls
        /// runs after LoadLayout, and LayoutItems runs only after the record is loaded and Mode is
        /// set.
        /// </summary>
        public FrmHotel_Laundary(GARRERIA.Base.Systems.GARRERIAMain ftsmain,string tran_id, object pr_key)
            : base(ftsmain, true)
        {
            this.TranId = tran_id;
            InitializeComponent();
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();

            SetControls();

            FocusControl = DateTranDate;

            mHt_Laundary_Manager.LoadRecordWithPrkey(pr_key);
            // Guests are reloaded after the record so that the guest combo can show the loaded
            // GUEST_ID.
            mHt_Laundary_Manager.ReLoadGuest();
            Mode = DataMode.READ;

            LayoutItems();

            grid.ViewGrid.OptionsView.RowAutoHeight = true;
        }
        /// <summary>
        /// Creates the manager for this TranId and keeps two references to it: the base
        /// ObjectManager and the typed mHt_Laundary_Manager.
        /// </summary>
        public override void LoadData()
        {
            ObjectManager = new GARRERIA.HotelBusiness.Hotel.Ht_Laundary_Manager(GARRERIAMain, TranId);
            mHt_Laundary_Manager = (GARRERIA.HotelBusiness.Hotel.Ht_Laundary_Manager)ObjectManager;
        }

        /// <summary>
        /// Binds each header control's EditValue to the matching column of the header table, so
        /// typing in a control writes into the current header row. The strings have the form
        /// "&lt;table&gt;.&lt;column&gt;", which WinForms resolves against the DataSet.
        /// </summary>
        public override void BindHeaderControls()
        {
            this.txtTran_No.Textbox.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".TRAN_NO");
            this.DateTranDate.DateTime.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".TRAN_DATE");                        
            this.cboRoomId.ComboBox.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".ROOM_ID");
            this.cboPr_Key_link.ComboBox.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".PR_KEY_LINK");
            this.cboGuestID.ComboBox.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".GUEST_ID");
            this.cboStatus.ComboBox.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".LAUNDARY_STATUS");
            this.MemoComments.Memo.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".COMMENTS");            
            this.cboCurrencyId.ComboBox.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".CURRENCY_ID");
            this.NumExchangeRate.NumericTextBox.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".EXCHANGE_RATE");
            this.txtVat_Tax.txtID.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".VAT_TAX_ID");            
            this.txtDiscount.txtPercent.DataBindings.Add("EditValue", this.mHt_Laundary_Manager.mHt_Laundary.DataSet, this.mHt_Laundary_Manager.mHt_Laundary.TableName + ".DISCOUNT_RATE");            
        }

        /// <summary>
        /// Builds the grid on the detail table and declares one column per field, with lookups for
        /// ITEM_ID and UNIT_ID and a name-only VAT combo. BindData must come after every column is
        /// declared.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(mHt_Laundary_Manager.mHt_Laundary_Detail.DataSet, mHt_Laundary_Manager.mHt_Laundary_Detail.DataTable, mHt_Laundary_Manager.mHt_Laundary_Detail.TableName);

            grid.SetTextColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("FR_KEY"), false);
            grid.SetTextColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("PR_KEY"), false);
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("LIST_ORDER"));
            grid.SetLookupTextColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("ITEM_ID"));
            grid.SetTextColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("DESCRIPTION"), false);
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("QUANTITY"));

            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("UNIT_PRICE"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("UNIT_PRICE_ORIG"));
            grid.SetLookupTextColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("UNIT_ID"));

            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("AMOUNT"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("AMOUNT_ORIG"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("DISCOUNT_RATE"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("DISCOUNT_AMOUNT"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"));

            // Shows VAT_TAX_NAME from DM_VAT_TAX but stores VAT_TAX_ID in the row.
            grid.SetComboMultiColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("VAT_TAX_ID"), mHt_Laundary_Manager.mHt_Laundary_Detail.DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_NAME", "VAT_TAX_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("VAT_TAX_RATE"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("VAT_TAX_AMOUNT"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("TOTAL_AMOUNT"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"));
            grid.SetNumberColumn(mHt_Laundary_Manager.mHt_Laundary_Detail.GetFieldInfo("EXCHANGE_RATE"));
            grid.BindData();
        }

        /// <summary>
        /// Before saving, makes every row go through the manager's price-driven recalculation and
        /// refreshes the totals. This way no stored amount lags behind its price, discount, VAT or
        /// exchange rate.
        /// </summary>
        public override void UpdateRecord()
        {            
            // The loop counts the grid's data rows and fetches them through grid row handles.
            for (int i = 0; i < base.Grid.ViewGrid.DataRowCount; i++)
            {
                mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i), "UNIT_PRICE_ORIG");
                mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i));
            }
            CalculateData();
            base.UpdateRecord();
        }
        /// <summary>
        /// Runs while a grid cell is being validated, and only for real data rows (FocusedRowHandle
        /// &gt;= 0). It writes the pending value into the row first and commits both the header
        /// binding and the manager's edit, so the recalculation that follows reads the new value.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            BaseEdit baseedit = gridview.ActiveEditor;
            if (gridview.FocusedRowHandle >= 0)
            {
                DevExpress.XtraGrid.Columns.GridColumn gridcol = gridview.FocusedColumn;
                int rowHandle = gridview.FocusedRowHandle;

                grid.SetValue(rowHandle, gridcol.FieldName, e.Value);
                // Ends the pending edit on the first object's table, which is the header, so its
                // discount and VAT values are committed before any row maths uses them.
                this.BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                mHt_Laundary_Manager.EndEdit();
                switch (gridcol.FieldName.ToUpper())
                {
                    case "ITEM_ID":
                        // Looks the item up in dm_item and copies item_name into description and
                        // unit_id into unit_id, pairing the arrays by position. e.Value is then
                        // replaced with the editor's value as the lookup left it.
                        ProcessGridColumn(Grid, baseedit, "dm_item", "1=1", rowHandle, gridcol, new string[] { "description", "unit_id" }, new string[] { "item_name", "unit_id" });
                        e.Value = baseedit.EditValue;
                        // A new item resets the row's unit price to the manager's sale price for
                        // that item, and the row is then recalculated from that price.
                        grid.SetValue(rowHandle, "UNIT_PRICE_ORIG", this.mHt_Laundary_Manager.GetSalePrice(baseedit.EditValue.ToString()));
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle), "UNIT_PRICE_ORIG");
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle));
                        CalculateData();
                        break;

                    case "UNIT_ID":
                        // A unit change only validates the unit; amounts are not recalculated.
                        ProcessGridColumn(Grid, baseedit, "dm_unit", "1=1", rowHandle, gridcol, null, null);
                        e.Value = baseedit.EditValue;
                        break;
                        
                    case "QUANTITY":
                        // Each amount-affecting column first triggers the manager's
                        // column-specific recalculation and then its general row recalculation,
                        // then totals are refreshed; the other cases follow the same two-step
                        // pattern.
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle), "QUANTITY");
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle));
                        CalculateData();
                        break;
                    case "UNIT_PRICE_ORIG":
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle), "UNIT_PRICE_ORIG");
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle));
                        CalculateData();
                        break;
                    case "DISCOUNT_RATE":
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle), "DISCOUNT_RATE");
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle));
                        CalculateData();
                        break;
                    case "VAT_TAX_RATE":
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle), "VAT_TAX_RATE");
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(rowHandle));
                        CalculateData();
                        break;
                }
                
            }
        }

        /// <summary>
        /// Handles the lookup button on a grid text cell. For ITEM_ID it does the same item fill
        /// and price reset as GridValidatingCell, and for UNIT_ID a plain unit lookup. The totals
        /// panel is refreshed in every case, even for columns not listed.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr,TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            switch (ncol.FieldName.ToUpper())
            {
                case "ITEM_ID":
                    ProcessLookupColumn(base.Grid, textbox, "dm_item", "1=1", nrow, ncol, new string[] { "description", "unit_id" }, new string[] { "item_name", "unit_id" });
                    // textbox.EditValue is converted with ToString, so an empty lookup result
                    // throws here.
                    grid.SetValue(nrow, "UNIT_PRICE_ORIG", this.mHt_Laundary_Manager.GetSalePrice(textbox.EditValue.ToString()));

                    mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), "UNIT_PRICE_ORIG");
                    mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));

                    CalculateData();
                    break;
                case "UNIT_ID":
                    ProcessLookupColumn(gr, textbox, "dm_unit", "1=1", nrow, ncol);
                    break;
            }
            UpdateBottom();
        }

        protected override void ShowCalculationForm()
        {
            // Opens the calculation settings for this TranId as a modal dialog.
            FrmSys_Tran_Calculation_EditList frmcalculation = new FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId, true);
            frmcalculation.ShowDialog();
            return;
        }

        protected override void ShowConfigForm()
        {
            // Opens the transaction configuration for this TranId as a modal dialog.
            FrmSys_Tran_Config_EditList frmconfig = new FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, true);
            frmconfig.ShowDialog();
            return;
        }

        /// <summary>
        /// Lets the base form open dictionary editors for a lookup table by delegating the
        /// table-to-form-type mapping to the shared GetTypeDic helper; the two methods below do the
        /// same for list forms.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// The listing form is created on first use and then kept in FormFind, so later searches
        /// reuse it. A record is loaded only when the user confirms, and RetValue is the chosen
        /// primary key.
        /// </summary>
        public override void LoadFormFind()
        {
            if (this.FormFind == null)
            {
                this.FormFind = new FrmHotel_Laundary_Listing(this.GARRERIAMain, this.mHt_Laundary_Manager, "LAUNDARY", "LAUNDARY", this.mHt_Laundary_Manager.TranId, null,true);
            }
            this.FormFind.ShowDialog();
            if (this.FormFind.Ok)
            {
                mHt_Laundary_Manager.LoadRecordWithPrkey(this.FormFind.RetValue);
            }    
        }

        /// <summary>
        /// Fills the header lookups from tables in the manager's DataSet. cboPr_Key_link stores a
        /// PR_KEY from DM_PR_KEY_LINK but displays its ROOM_NAME, and the status list comes from
        /// the hotel enum rather than from a table.
        /// </summary>
        public override void SetControls()
        {
            this.txtVat_Tax.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_VAT_TAX",true);
            
            this.cboRoomId.Set(this.GARRERIAMain, "DM_ROOM", this.ObjectManager.DataSet, "ROOM_ID", "ROOM_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            this.cboGuestID.Set(this.GARRERIAMain, "DM_GUEST", this.ObjectManager.DataSet, "GUEST_ID", "GUEST_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            this.cboPr_Key_link.Set(this.GARRERIAMain, "DM_PR_KEY_LINK", this.ObjectManager.DataSet, "PR_KEY", "ROOM_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            this.cboStatus.Set(GARRERIA.ShareBusiness.Hotel.HotelEnum.LaundaryStatusToBind.GetLaundaryStatusList(this.GARRERIAMain));
            this.cboCurrencyId.Set(this.GARRERIAMain, "DM_CURRENCY", this.mHt_Laundary_Manager.DataSet, "CURRENCY_ID", "CURRENCY_NAME", Base.Controls.ComboComType.NameOnly,true);           
            this.txtTran_No.SetCase(true);
        }

        /// <summary>
        /// Creates a grid row that inherits the header's discount rate and VAT code. It then prices
        /// the row and refreshes totals, so a new row is consistent from the start.
        /// </summary>
        public override DataRow NewDetail()
        {
            DataRow newRow = base.NewDetail();
            newRow["DISCOUNT_RATE"] = this.txtDiscount.txtPercent.EditValue;
            newRow["VAT_TAX_ID"] = this.txtVat_Tax.txtID.EditValue;
            // vat_tax_rate is refreshed from the header VAT code before it is copied.
            RefreshVatTaxRate();
            newRow["VAT_TAX_RATE"] = vat_tax_rate;
            mHt_Laundary_Manager.ColumnValueChanged(newRow, "UNIT_PRICE_ORIG");
            mHt_Laundary_Manager.ColumnValueChanged(newRow);
            CalculateData();
            return newRow;
        }

        /// <summary>
        /// Runs when focus leaves the VAT control. The work happens only when ProcessMa reports
        /// that the code changed. If the new code is not found in DM_VAT_TAX, the new VAT_TAX_ID is
        /// still applied, but with the previous vat_tax_rate.
        /// </summary>
        private void txtVat_Tax_IdLeave(object sender, EventArgs e)
        {            
           
            try
            {
                txtVat_Tax.ProcessMa();
                if (txtVat_Tax.IsIdChanged)
                {
                    DataRow dr = this.mHt_Laundary_Manager.DataSet.Tables["DM_VAT_TAX"].Rows.Find(txtVat_Tax.txtID.EditValue);
                    if (dr != null)
                        vat_tax_rate = dr["vat_tax_rate"];
                    // Pushes the header VAT code and rate into the detail object, then reprices
                    // every grid row so that their VAT amounts follow.
                    this.mHt_Laundary_Manager.mHt_Laundary_Detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
                    this.mHt_Laundary_Manager.mHt_Laundary_Detail.SetValue("VAT_TAX_RATE", vat_tax_rate);                    
                    this.UpdateBottom();
                    for (int i = 0; i < base.Grid.ViewGrid.DataRowCount; i++)
                    {
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i), "UNIT_PRICE_ORIG");
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i));
                    }
                    CalculateData();
                }
            }
            catch (Exception ex)
            {
                // Any failure is passed to the application's exception manager instead of escaping
                // the event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Has the same body as txtVat_Tax_IdLeave, but is driven by the control's lookup
        /// (ProcessLookup) instead of a typed code.
        /// </summary>
        private void txtVat_Tax_Lookup(object sender, EventArgs e)
        {
             try
            {
                txtVat_Tax.ProcessLookup();
                if (txtVat_Tax.IsIdChanged)
                {
                    DataRow dr = this.mHt_Laundary_Manager.DataSet.Tables["DM_VAT_TAX"].Rows.Find(txtVat_Tax.txtID.EditValue);
                     if (dr != null)
                        vat_tax_rate = dr["vat_tax_rate"];
                    this.mHt_Laundary_Manager.mHt_Laundary_Detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
                    this.mHt_Laundary_Manager.mHt_Laundary_Detail.SetValue("VAT_TAX_RATE", vat_tax_rate);                    
                    this.UpdateBottom();
                    for (int i = 0; i < base.Grid.ViewGrid.DataRowCount; i++)
                    {
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i), "UNIT_PRICE_ORIG");
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i));
                    }
                    CalculateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Runs when focus leaves the discount control. When the percentage changed, it is copied
        /// into the detail object and every row is repriced before the totals are recomputed.
        /// </summary>
        private void txtDISCOUNT_RATELeave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDiscount.IsPercentChanged)
                {
                    this.mHt_Laundary_Manager.mHt_Laundary_Detail.SetValue("DISCOUNT_RATE", this.txtDiscount.txtPercent.EditValue);
                    this.UpdateBottom();
                    for (int i = 0; i < base.Grid.ViewGrid.DataRowCount; i++)
                    {
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i), "UNIT_PRICE_ORIG");
                        mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i));
                    }
                    CalculateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Recomputes the bottom panel from the detail rows. Discount is a percent of the item sum,
        /// VAT is a percent of the sum after discount, and total = sum + VAT - discount. Example:
        /// rows of 100 and 50 give 150; a 10% discount gives 15; a 10% VAT gives (150 - 15) * 10 /
        /// 100 = 13.5; the total is 150 + 13.5 - 15 = 148.5.
        /// </summary>
        public void CalculateData()
        {
            double sumamount = 0;
            object discount_rate;
            object tax_rate;
            for (int i = 0; i < ObjectManager.DataSet.Tables["HT_LAUNDARY_DETAIL"].Rows.Count; i++)
            {
                // Sums AMOUNT_ORIG over every row in the table, skipping rows marked deleted.
                // Reading a field of a deleted DataRow throws.
                if (ObjectManager.DataSet.Tables["HT_LAUNDARY_DETAIL"].Rows[i].RowState != DataRowState.Deleted)
                    sumamount = sumamount + Convert.ToDouble(ObjectManager.DataSet.Tables["HT_LAUNDARY_DETAIL"].Rows[i]["AMOUNT_ORIG"]);
            }
            txtAmount_Orig.NumericTextBox.EditValue = sumamount;            
            discount_rate = this.txtDiscount.txtPercent.EditValue;
            this.txtDiscount.txtAmount.EditValue = Convert.ToDouble(discount_rate) * Convert.ToDouble(this.txtAmount_Orig.NumericTextBox.EditValue) / 100;
            // The VAT rate is re-read from the header code first, so a rate left by another path
            // cannot be used by mistake.
            RefreshVatTaxRate();
            tax_rate = vat_tax_rate;
            this.txtVat_Tax.txtAmount.EditValue = (Convert.ToDouble(this.txtAmount_Orig.NumericTextBox.EditValue) - Convert.ToDouble(this.txtDiscount.txtAmount.EditValue)) * Convert.ToDouble(tax_rate) / 100;
            this.txtTotal_Amount_Orig.NumericTextBox.EditValue = Convert.ToDouble(this.txtAmount_Orig.NumericTextBox.EditValue) + Convert.ToDouble(this.txtVat_Tax.txtAmount.EditValue) - Convert.ToDouble(this.txtDiscount.txtAmount.EditValue);            
        }

        /// <summary>
        /// Sets vat_tax_rate from DM_VAT_TAX for the header VAT code. It returns without change
        /// when the code is null or DBNull or is not in the table, so the previous rate stays.
        /// </summary>
        private void RefreshVatTaxRate()
        {
            object vatId = this.txtVat_Tax.txtID.EditValue;
            if (vatId == null || vatId == DBNull.Value)
                return;
            DataRow dr = this.mHt_Laundary_Manager.DataSet.Tables["DM_VAT_TAX"].Rows.Find(vatId);
            if (dr != null)
                vat_tax_rate = dr["vat_tax_rate"];
        }

        /// <summary>
        /// Runs on currency change. It first zeroes the exchange rate on screen and in the detail,
        /// whatever the mode. Only in NEW or EDIT mode, and with a currency chosen, does it look up
        /// the rate, enable manual entry for non-main currencies, and reprice every row.
        /// </summary>
        private void cboCurrencyId_ComboChange(object sender, EventArgs e)
        {
            exchange_rate = 0;
            this.NumExchangeRate.NumericTextBox.EditValue = 0;
            this.mHt_Laundary_Manager.mHt_Laundary_Detail.SetValue("EXCHANGE_RATE", 0);
            try
            {
                if (Mode == DataMode.NEW || Mode == DataMode.EDIT)
                {
                    if (this.cboCurrencyId.ComboBox.EditValue != null && this.cboCurrencyId.ComboBox.EditValue != DBNull.Value)
                    {
                        if (this.cboCurrencyId.ComboBox.EditValue.ToString() != this.GARRERIAMain.MainCurrency)
                        {
                            this.NumExchangeRate.Enabled = true;
                        }
                        else
                        {
                            this.NumExchangeRate.Enabled = false;
                        }
                        DataColumn[] pkOld = this.mHt_Laundary_Manager.DataSet.Tables["DM_EXCHANGE_RATE"].PrimaryKey;
                        // Re-keys DM_EXCHANGE_RATE on CURRENCY_ID so that Rows.Find searches by
                        // currency. If two rows share a currency, setting the key throws and the
                        // catch reports it.
                        this.mHt_Laundary_Manager.DataSet.Tables["DM_EXCHANGE_RATE"].PrimaryKey = new DataColumn[] { this.mHt_Laundary_Manager.DataSet.Tables["DM_EXCHANGE_RATE"].Columns["CURRENCY_ID"] };
                        DataRow dr = this.mHt_Laundary_Manager.DataSet.Tables["DM_EXCHANGE_RATE"].Rows.Find(cboCurrencyId.ComboBox.EditValue);
                        if (dr != null)
                            exchange_rate = dr["EXCHANGE_RATE"];
                        // A currency with no rate row leaves exchange_rate at 0, and 0 is then
                        // written to the control and the detail.
                        this.NumExchangeRate.NumericTextBox.EditValue = Convert.ToDouble(exchange_rate);
                        this.mHt_Laundary_Manager.mHt_Laundary_Detail.SetValue("EXCHANGE_RATE", exchange_rate);
                        for (int i = 0; i < base.Grid.ViewGrid.DataRowCount; i++)
                        {
                            mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i), "UNIT_PRICE_ORIG");
                            mHt_Laundary_Manager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(i));
                        }
                        // Totals here come from the repriced rows' own column sums; CalculateData
                        // is not called.
                        this.UpdateBottom();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Sets the bottom panel from column sums of the detail rows, unlike CalculateData, which
        /// derives discount and VAT from header rates. The amount and total boxes are updated only
        /// while visible, but discount and VAT amounts are always updated.
        /// </summary>
        public override void UpdateBottom()
        {
            if (this.txtTotal_Amount_Orig.Visible)
            {
                this.txtTotal_Amount_Orig.NumericTextBox.EditValue = mHt_Laundary_Manager.mHt_Laundary_Detail.SumColumn("TOTAL_AMOUNT_ORIG");
            }            
            if (this.txtAmount_Orig.Visible)
            {
                this.txtAmount_Orig.NumericTextBox.EditValue = mHt_Laundary_Manager.mHt_Laundary_Detail.SumColumn("AMOUNT_ORIG");
            }
            this.txtVat_Tax.txtAmount.EditValue = mHt_Laundary_Manager.mHt_Laundary_Detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
            this.txtDiscount.txtAmount.EditValue = mHt_Laundary_Manager.mHt_Laundary_Detail.SumColumn("DISCOUNT_AMOUNT_ORIG");                                   
        }

        /// <summary>
        /// Runs when a room link is chosen, and only for a new record. It writes the link key to
        /// the header row, then copies that link's room into the room combo, whose binding carries
        /// it to ROOM_ID, and reloads guests for it.
        /// </summary>
        private void cboPr_Key_link_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (Mode == DataMode.NEW && this.cboPr_Key_link.ComboBox.EditValue != null)
                {
                    this.mHt_Laundary_Manager.mHt_Laundary.DataTable.Rows[0]["PR_KEY_LINK"] = this.cboPr_Key_link.ComboBox.EditValue;
                    DataRow dr = this.mHt_Laundary_Manager.DataSet.Tables["DM_PR_KEY_LINK"].Rows.Find(this.cboPr_Key_link.ComboBox.EditValue);
                    if (dr != null)
                    {
                        this.cboRoomId.ComboBox.EditValue = dr["ROOM_ID"];
                        mHt_Laundary_Manager.ReLoadGuest();
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Adjusts header controls after the base has applied the mode. cboRoomId and
        /// cboPr_Key_link sit at the same position, so BringToFront decides which one shows: the
        /// editable link picker for new records, and the read-only room otherwise.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.cboRoomId.Enabled = false;
            if (Mode == DataMode.NEW)
            {
                this.cboPr_Key_link.BringToFront();
                this.cboPr_Key_link.Enabled = true;
            }
            else
            {                
                this.cboRoomId.BringToFront();
                this.cboPr_Key_link.Enabled = false;
            }
            // A form opened for a folio keeps the link fixed even in NEW mode.
            if (this.mPr_Key_Folio != null)
            {
                this.cboPr_Key_link.Enabled = false;
            }
            // Manual exchange-rate entry is enabled only for a currency other than MainCurrency;
            // when no currency is set, the previous enabled state is kept.
            if (this.cboCurrencyId.ComboBox.EditValue != null)
            {
                if (this.cboCurrencyId.ComboBox.EditValue.ToString() != this.GARRERIAMain.MainCurrency)
                {
                    this.NumExchangeRate.Enabled = true;

                }
                else
                {
                    this.NumExchangeRate.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Opens the print dialog on the current manager data, only when the toolbar allows
        /// printing.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            { 
                FrmHotel_Laundary_Print f = new FrmHotel_Laundary_Print(this.GARRERIAMain, this.mHt_Laundary_Manager);
                    f.ShowDialog();
            }
        }

        
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DateTranDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.MemoComments = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtTotal_Amount_Orig = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtAmount_Orig = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtVat_Tax = new GARRERIA.Base.Controls.GARRERIAVatCom();
            this.txtDiscount = new GARRERIA.Base.Controls.GARRERIAPercentCom();
            this.garreriaLanguageToolbar1 = new GARRERIA.Base.Forms.GARRERIALanguageToolbar();
            this.cboCurrencyId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.NumExchangeRate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboGuestID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboRoomId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPr_Key_link = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            this.txtDiscount.SuspendLayout();

            this.SuspendLayout();

            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(679, 26);

            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.txtVat_Tax);
            this.groupBottom.Controls.Add(this.txtAmount_Orig);
            this.groupBottom.Controls.Add(this.txtDiscount);
            this.groupBottom.Controls.Add(this.txtTotal_Amount_Orig);
            this.groupBottom.Location = new System.Drawing.Point(0, 307);
            this.groupBottom.Size = new System.Drawing.Size(665, 59);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.cboRoomId);
            this.groupHeader.Controls.Add(this.cboPr_Key_link);
            this.groupHeader.Controls.Add(this.cboGuestID);
            this.groupHeader.Controls.Add(this.cboCurrencyId);
            this.groupHeader.Controls.Add(this.NumExchangeRate);
            this.groupHeader.Controls.Add(this.cboStatus);
            this.groupHeader.Controls.Add(this.MemoComments);
            this.groupHeader.Location = new System.Drawing.Point(0, 26);
            this.groupHeader.Size = new System.Drawing.Size(665, 146);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtTran_No);
            this.palExtTop.Controls.Add(this.DateTranDate);

            this.palExtTop.Size = new System.Drawing.Size(665, 26);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(665, 0);
            this.palRight.Size = new System.Drawing.Size(14, 366);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 366);
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelText = "Tran No :";
            this.txtTran_No.Location = new System.Drawing.Point(13, 6);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(160, 20);
            this.txtTran_No.TabIndex = 0;
            this.txtTran_No.Text = "Tran No :";
            // 
            // DateTranDate
            //             
            this.DateTranDate.BackColor = System.Drawing.Color.Transparent;
            this.DateTranDate.HelpText = "";
            this.DateTranDate.IsChanged = false;
            this.DateTranDate.LabelText = "Tran Date :";
            this.DateTranDate.Location = new System.Drawing.Point(180, 6);
            this.DateTranDate.Name = "DateTranDate";
            this.DateTranDate.Size = new System.Drawing.Size(160, 20);
            this.DateTranDate.TabIndex = 1;
            this.DateTranDate.Text = "Tran Date :";
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.HelpText = "";
           
            
            this.cboStatus.LabelText = "Status :";
            this.cboStatus.Location = new System.Drawing.Point(346, 32);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(160, 20);
            this.cboStatus.TabIndex = 2;
            this.cboStatus.Text = "Status :";
            // 
            // MemoComments
            // 
            this.MemoComments.BackColor = System.Drawing.Color.Transparent;
            this.MemoComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MemoComments.HelpText = "";
            this.MemoComments.LabelText = "Comments :";
            this.MemoComments.Location = new System.Drawing.Point(12, 58);
            this.MemoComments.Name = "MemoComments";
            this.MemoComments.Size = new System.Drawing.Size(647, 72);
            this.MemoComments.TabIndex = 3;

            // 
            // txtTotal_Amount_Orig
            // 
            this.txtTotal_Amount_Orig.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Amount_Orig.ForeColor = System.Drawing.Color.Red;
            this.txtTotal_Amount_Orig.HelpText = "";
            this.txtTotal_Amount_Orig.LabelLength = 65;
            this.txtTotal_Amount_Orig.LabelText = "Thực thu :";
            this.txtTotal_Amount_Orig.Location = new System.Drawing.Point(276, 29);
            this.txtTotal_Amount_Orig.Name = "txtTotal_Amount_Orig";
            this.txtTotal_Amount_Orig.Size = new System.Drawing.Size(186, 20);
            this.txtTotal_Amount_Orig.TabIndex = 43;
            this.txtTotal_Amount_Orig.Text = "Thực thu :";

            // 
            // txtAmount_Orig
            // 
            this.txtAmount_Orig.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount_Orig.HelpText = "";
            this.txtAmount_Orig.LabelLength = 65;
            this.txtAmount_Orig.LabelText = "Tiền hàng:";
            this.txtAmount_Orig.Location = new System.Drawing.Point(13, 6);
            this.txtAmount_Orig.Name = "txtAmount_Orig";
            this.txtAmount_Orig.Size = new System.Drawing.Size(185, 20);
            this.txtAmount_Orig.TabIndex = 46;
            this.txtAmount_Orig.Text = "Tiền hàng:";

            // 
            // txtVat_Tax
            // 
            this.txtVat_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tax.HelpText = "";
            this.txtVat_Tax.LabelLength = 65;
            this.txtVat_Tax.LabelText = "Thuế Vat:";
            this.txtVat_Tax.Location = new System.Drawing.Point(276, 6);
            this.txtVat_Tax.Name = "txtVat_Tax";
            this.txtVat_Tax.Size = new System.Drawing.Size(186, 20);
            this.txtVat_Tax.TabIndex = 44;
            this.txtVat_Tax.Text = "Thuế Vat:";
            this.txtVat_Tax.TextIDLength = 25;
            this.txtVat_Tax.Lookup += new Base.Controls.LookupEventHandler(this.txtVat_Tax_Lookup);
            this.txtVat_Tax.Leave += new EventHandler(txtVat_Tax_IdLeave);
            
            
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount.Controls.Add(this.garreriaLanguageToolbar1);            
            this.txtDiscount.HelpText = "";
            this.txtDiscount.LabelLength = 65;
            this.txtDiscount.LabelText = "Giảm giá:";
            this.txtDiscount.Location = new System.Drawing.Point(12, 32);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(186, 20);
            this.txtDiscount.TabIndex = 45;
            this.txtDiscount.Text = "Giảm giá:";
            this.txtDiscount.Leave+=new EventHandler(txtDISCOUNT_RATELeave);

            this.garreriaLanguageToolbar1.Location = new System.Drawing.Point(49, 12);
            this.garreriaLanguageToolbar1.Name = "garreriaLanguageToolbar1";
            this.garreriaLanguageToolbar1.SelectedLanguage = "VN";
            this.garreriaLanguageToolbar1.Size = new System.Drawing.Size(122, 26);
            this.garreriaLanguageToolbar1.TabIndex = 5;

            // 
            // cboCurrencyId
            // 
            this.cboCurrencyId.BackColor = System.Drawing.Color.Transparent;
            this.cboCurrencyId.HelpText = "";
            this.cboCurrencyId.IsChanged = false;
            this.cboCurrencyId.LabelText = "Currency :";
            this.cboCurrencyId.Location = new System.Drawing.Point(13, 32);
            this.cboCurrencyId.Name = "cboCurrencyId";
            this.cboCurrencyId.Size = new System.Drawing.Size(160, 20);
            this.cboCurrencyId.TabIndex = 4;
            this.cboCurrencyId.Text = "Currency :";
            this.cboCurrencyId.ComboChange += new System.EventHandler(this.cboCurrencyId_ComboChange);
            // 
            // NumExchangeRate
            // 
            this.NumExchangeRate.BackColor = System.Drawing.Color.Transparent;
            this.NumExchangeRate.HelpText = "";
            this.NumExchangeRate.IsChanged = false;
            this.NumExchangeRate.LabelText = "Exchange Rate :";
            this.NumExchangeRate.Location = new System.Drawing.Point(180, 32);
            this.NumExchangeRate.Name = "NumExchangeRate";
            this.NumExchangeRate.Size = new System.Drawing.Size(160, 20);
            this.NumExchangeRate.TabIndex = 5;
            this.NumExchangeRate.Text = "Exchange Rate :";
            // 
            // cboGuestID
            // 
            this.cboGuestID.BackColor = System.Drawing.Color.Transparent;
            this.cboGuestID.HelpText = "";
            this.cboGuestID.IsChanged = false;
            this.cboGuestID.LabelText = "Guest Id :";
            this.cboGuestID.Location = new System.Drawing.Point(180, 6);
            this.cboGuestID.Name = "cboGuestID";
            this.cboGuestID.Size = new System.Drawing.Size(247, 20);
            this.cboGuestID.TabIndex = 6;
            this.cboGuestID.Text = "Guest Id :";
            // 
            // cboRoomId
            // 
            this.cboRoomId.BackColor = System.Drawing.Color.Transparent;
            this.cboRoomId.HelpText = "";
            this.cboRoomId.IsChanged = false;
            this.cboRoomId.LabelText = "Room Id :";
            this.cboRoomId.Location = new System.Drawing.Point(13, 6);
            this.cboRoomId.Name = "cboRoomId";
            this.cboRoomId.Size = new System.Drawing.Size(160, 20);
            this.cboRoomId.TabIndex = 7;
            this.cboRoomId.Text = "Room Id :";
            // 
            // cboPr_Key_link
            // 
            this.cboPr_Key_link.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Key_link.HelpText = "";
            this.cboPr_Key_link.IsChanged = false;
            this.cboPr_Key_link.LabelText = "Room Id :";
            this.cboPr_Key_link.Location = new System.Drawing.Point(13, 6);
            this.cboPr_Key_link.Name = "cboPr_Key_link";
            this.cboPr_Key_link.Size = new System.Drawing.Size(160, 20);
            this.cboPr_Key_link.TabIndex = 8;
            this.cboPr_Key_link.Text = "Room Id :";
            this.cboPr_Key_link.ComboChange += new System.EventHandler(this.cboPr_Key_link_ComboChange);
            // 
            // FrmHotel_Laundary
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 392);
            this.Name = "FrmHotel_Laundary";
            this.Text = "FrmHotel_Laundary";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            this.txtDiscount.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Disposes the designer container when called from Dispose, then lets the base form
        /// release its own resources.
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
