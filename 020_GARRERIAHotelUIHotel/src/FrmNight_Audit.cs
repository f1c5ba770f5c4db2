/*
 * Runs the hotel night audit for one day, which defaults to yesterday and is read-only, and shows
 * the resulting folio billing rows in an editable grid. Clicking the execute button loads billing
 * data for that date into an Ht_Folio_Billing object. For each room link that has already arrived,
 * it adds a room-charge row if none exists, priced from the rate table or the folio price table
 * with discount and commission rules applied. It then pulls in restaurant, POS, minibar, laundry
 * and phone charges. Grid edits and combo changes recalculate amounts through
 * Ht_Folio_Billing.ColumnValueChanged. The booking combo filters the grid on the PR_KEY_BOOKING
 * column, which the execute handler adds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmNight_Audit : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Rate-table lookup, created on the first execute and reused by every later execute of
        /// this form.
        /// </summary>
        HT_Rate mHt_Rate;
        /// <summary>
        /// Folio-price lookup, rebuilt for the audit date on each execute, but only when
        /// USE_HT_RATE is false; the pricing branches that read it run only in that case.
        /// </summary>
        HT_Folio_Price mHt_Folio_Price;
        /// <summary>
        /// Builds only the controls; none of the grid, combo, date or security setup in the other
        /// constructor runs.
        /// </summary>
        public FrmNight_Audit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the controls must exist before ConfigGrid, LoadLayout and SetControls
        /// touch them, and SetControls reads DataObject.DataSet for the booking list.
        /// </summary>
        public FrmNight_Audit(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();

            SetControls();

            // The audit date is the day before today: run on the 10th, it audits the 9th.
            dateNight_Audit.DateTime.EditValue = DateTime.Today .AddDays (-1);

            // Read-only, so the user cannot pick another day and every execute audits yesterday.
            dateNight_Audit.DateTime.Properties.ReadOnly = true;

            // Checks the caller's right to execute the night-audit function before the form is
            // used.
            GARRERIAMain.SecurityManager.CheckSecurity(Base.Security.GARRERIAFunctionCollection.HT_NIGHT_AUDIT, Base.Classes.DataAction.ExecuteAction);
        }

        /// <summary>
        /// Defines each visible column's editor and precision, then binds the data; ShowingEditor
        /// is hooked only after BindData.
        /// </summary>
        public override void BindGrid()
        {
            // Decimal places for quantities and exchange rates come from system variables and are
            // cast to int.
            int nDecQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int nDecExRate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Set Các cột hiển thị trên Grid
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            // FR_KEY holds a room-link key but is displayed as the room name from DM_PR_KEY_LINK.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("FR_KEY"), DataObject.DataSet.Tables["DM_PR_KEY_LINK"], "ROOM_NAME", "PR_KEY", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ARRIVE_TIME"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("REFERENCE_NO"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("SERVICE_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_NAME"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), nDecQty);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CURRENCY_ID"), DataObject.DataSet.Tables["DM_CURRENCY"], "CURRENCY_NAME", "CURRENCY_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_RATE"), nDecExRate);
            // Unit price, amount and their _ORIG counterparts each take their decimal count from a
            // separate GARRERIAMain setting.
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), GARRERIAMain.TPDGVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), GARRERIAMain.TPSTNTE);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VAT_TAX_ID"), DataObject.DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_NAME", "VAT_TAX_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Rates are stored as fractions, so a 10% VAT is held as 0.1, and the percent columns
            // show them with 0 decimals.
            grid.SetPercentColumn(DataObject.GetFieldInfo("VAT_TAX_RATE"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), GARRERIAMain.TPSTNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT_ORIG"), GARRERIAMain.TPSTNTE);
            grid.SetPercentColumn(DataObject.GetFieldInfo("DISCOUNT_RATE"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), GARRERIAMain.TPSTNTE);
            grid.SetPercentColumn(DataObject.GetFieldInfo("COMMISSION_RATE"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("COMMISSION_AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo("COMMISSION_AMOUNT_ORIG"), GARRERIAMain.TPSTNTE);
            grid.SetPercentColumn(DataObject.GetFieldInfo("SERVICE_RATE"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SERVICE_AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SERVICE_AMOUNT_ORIG"), GARRERIAMain.TPSTNTE);
            // Payment, VAT and posted flags are shown as check boxes.
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_PAYMENT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_VAT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_POSTED"));
            // Bind dữ liệu lên Grid
            grid.BindData();
            grid.ViewGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(ViewGrid_ShowingEditor);
        }

        /// <summary>
        /// Fills the booking filter combo from FILTER_HT_BOOKING, keyed by BOOKING_ID and showing
        /// BOOKING_NAME.
        /// </summary>
        public override void SetControls()
        {
            cboBooking_Id.Set(GARRERIAMain, "FILTER_HT_BOOKING", this.DataObject.DataSet, "BOOKING_ID", "BOOKING_NAME", Base.Controls.ComboComType.NameOnly, true);
        }

        /// <summary>
        /// Decides per cell whether the grid may open an editor; setting e.Cancel to true keeps the
        /// cell read-only.
        /// </summary>
        void ViewGrid_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            // No data row is behind the focused handle, so nothing is blocked.
            if (row == null)
                return;

            switch (grid.ViewGrid.FocusedColumn.FieldName.ToUpper())
            {
                // The exchange rate cannot be edited on rows priced in the main currency.
                case "EXCHANGE_RATE":
                    if ((string)row["CURRENCY_ID"] == GARRERIAMain.MainCurrency)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;
                // Item code and name stay locked except on laundry, minibar or phone service rows.
                case "ITEM_ID":
                case "ITEM_NAME":
                    {
                        // A row whose SERVICE_ID equals the SERVICE_MINIBAR_ID system value is
                        // editable, while a room-charge row falls through and is cancelled.
                        if ((string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_LAUNDARY_ID") ||
                            (string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_MINIBAR_ID") ||
                            (string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_PHONE_ID"))
                        {
                            e.Cancel = false;
                            break;
                        }
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only creates the billing object in night-audit mode; the rows are fetched later, once
        /// btnExecute_Click has set the audit date.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Ht_Folio_Billing(GARRERIAMain, true, GARRERIA.ShareBusiness.Hotel.HotelEnum.HtFolioBillingUseIn.Night_Audit);
        }

        /// <summary>
        /// Adds no business-level check here; access to the form is gated by the CheckSecurity call
        /// in the constructor.
        /// </summary>
        public override void CheckSecurityBussiess(string dataaction)
        {
        }

        /// <summary>
        /// Commits the edited value to the row before recalculating, so the recalculation reads the
        /// new value rather than the old one.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            DevExpress.XtraEditors.BaseEdit edit = gridview.ActiveEditor;

            // Negative handles, which do not point at data rows, are left alone.
            if (gridview.FocusedRowHandle >= 0)
            {
                DevExpress.XtraGrid.Columns.GridColumn gridcol = gridview.FocusedColumn;
                int row = gridview.FocusedRowHandle;

                // Writes the value and ends the binding edit and the data object's edit before the
                // recalculation calls below read the row.
                Grid.SetValue(row, gridcol.FieldName, e.Value);

                this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                DataObject.EndEdit();
                switch (gridcol.FieldName.ToUpper())
                {
                    case "SERVICE_ID":
                        // Looks the code up in dm_service and fills the row's description from the
                        // service_name of the match.
                        ProcessGridColumn(Grid, edit, "dm_service", "1=1", row, gridcol,
                        new string[] { "description" }, new string[] { "service_name" });
                        // The lookup may change the editor's value, so e.Value is taken back from
                        // the editor for the grid to commit.
                        e.Value = edit.EditValue;
                        break;
                    case "ITEM_ID":
                        // Looks the code up in dm_item and copies item_name and unit_id onto the
                        // row.
                        ProcessGridColumn(Grid, edit, "dm_item", "1=1", row, gridcol,
                            new string[] { "item_name,unit_id" }, new string[] { "item_name,unit_id" });
                        e.Value = edit.EditValue;
                        break;
                    // Each numeric change first recalculates from the named column and then
                    // recalculates the whole row; the same pair of calls appears after VAT and
                    // pricing changes elsewhere.
                    case "QUANTITY":
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(row), "QUANTITY");
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged (Grid.ViewGrid.GetDataRow (row));
                        break;
                    case "UNIT_PRICE_ORIG":
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(row), "UNIT_PRICE_ORIG");
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged (Grid.ViewGrid.GetDataRow (row));
                        break;
                    case "VAT_TAX_RATE":
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(row), "VAT_TAX_RATE");
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged (Grid.ViewGrid.GetDataRow (row));
                        break;
                    case "DISCOUNT_RATE":
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(row), "DISCOUNT_RATE");
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged (Grid.ViewGrid.GetDataRow (row));
                        break;
                    case "SERVICE_RATE":
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(row), "SERVICE_RATE");
                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged (Grid.ViewGrid.GetDataRow (row));
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the lookup path for typed codes, using the same tables and column pairs as the
        /// validation cases above.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            switch (ncol.FieldName.ToUpper())
            {
                case "SERVICE_ID":
                    ProcessLookupColumn(Grid, textbox, "dm_service", "1=1", nrow, ncol,
                        new string[] { "description" }, new string[] { "service_name" });
                    break;
                
                case "ITEM_ID":
                    ProcessLookupColumn(Grid, textbox, "dm_item", "1=1", nrow, ncol,
                        new string[] { "item_name,unit_id" }, new string[] { "item_name,unit_id" });
                    break;
            }
        }

        /// <summary>
        /// Reacts to a grid combo pick; row is the selected combo item.
        /// </summary>
        public override void GridComboChanged(int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol, object row)
        {
            switch (ncol.FieldName.ToUpper())
            {
                // A new currency triggers a row-wide recalculation.
                case "CURRENCY_ID":
                    ((Ht_Folio_Billing)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                    break;
                
                // Copies the chosen tax's percent into the row as a fraction, so 10 becomes 0.10,
                // then recalculates from the rate and for the whole row.
                case "VAT_TAX_ID":
                    DataRowView rowView = (DataRowView)row;
                    DataObject.SetValue(Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE", (decimal)rowView["VAT_TAX_RATE"]/100);
                    ((Ht_Folio_Billing)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                    ((Ht_Folio_Billing)DataObject).ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                    break;
            }
        }

        /// <summary>
        /// Resolves the dictionary editing form for a lookup table through the shared type map.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Resolves the dictionary list form for a lookup table through the same shared map.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Runs the night audit on the in-memory data set; the new rows stay in the data set for
        /// the grid to show.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Shows a wait cursor for the whole run; the finally block restores the previous one
            // even after an exception.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                #region
                ((Ht_Folio_Billing)DataObject).Night_Audit_Date = dateNight_Audit.DateTime.DateTime;
                // Night_Audit_Date must be set before LoadData so the load fetches that day's
                // data.
                DataObject.LoadData();

                // Adds the PR_KEY_BOOKING column on the first run only; the booking filter in
                // cboBooking_Id_ComboChange reads that column.
                if (grid.ViewGrid.Columns["PR_KEY_BOOKING"] == null)
                {
                    grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY_BOOKING"), false);
                }

                if (mHt_Rate == null)
                {
                    mHt_Rate = new HT_Rate(GARRERIAMain);
                }

                // With USE_HT_RATE off, prices come from the folio price table built for the
                // single audit day.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                {
                    mHt_Folio_Price = new HT_Folio_Price(GARRERIAMain, dateNight_Audit.DateTime.DateTime, dateNight_Audit.DateTime.DateTime);
                }

                // The maximum counts every link row, including deleted and not-yet-arrived ones
                // that the loop skips without advancing the bar.
                progressBar.Properties.Minimum = 0;
                progressBar.Properties.Maximum = DataObject.DataSet.Tables["DM_PR_KEY_LINK"].Rows.Count;
                progressBar.EditValue = 0;

                foreach (DataRow rowPrkeyLink in DataObject.DataSet.Tables["DM_PR_KEY_LINK"].Rows)
                {
                    // Deleted links are skipped, and so are links whose arrival date is after the
                    // audit date: a guest arriving on the 10th is not charged in the audit of the
                    // 9th.
                    if (rowPrkeyLink.RowState != DataRowState.Deleted)
                    {
                        //Check xem có được tính phòng hay không
                        if (((DateTime)rowPrkeyLink["ARRIVE_DATE"]).CompareTo(dateNight_Audit.DateTime.DateTime) <= 0)
                        {
                            //Lay danh sach order by cua prkey link
                            int nListOrder = ((Ht_Folio_Billing)DataObject).GetListOrderByFrKey(rowPrkeyLink["PR_KEY"]);

                            // Shows the room being processed. Restaurant, POS, minibar, laundry
                            // and phone charges are queried further down for every room that
                            // passes the arrival check, whether or not a room-charge row is added.
                            lblText.Text = GARRERIAMain.MsgManager.Localize("PROGRESSBAR_PROCESSING") + " " + (string)rowPrkeyLink["ROOM_NAME"];
                            progressBar.EditValue = Convert.ToInt32(progressBar.EditValue) + 1;

                            #region "Tính tiền phòng"
                            // No room-charge row is added when the check finds one for this link,
                            // so a repeat run for the same date adds no second one.
                            if (!((Ht_Folio_Billing)DataObject).CheckExistsServiceChargeRoom(rowPrkeyLink["PR_KEY"]))
                            {
                                // The new row is tied to the room link through both FR_KEY and
                                // FR_KEY_ORIG and is stamped with the audit date.
                                DataRow rowNewman = DataObject.AddNew();
                                rowNewman["FR_KEY"] = rowPrkeyLink["PR_KEY"];
                                rowNewman["FR_KEY_ORIG"] = rowPrkeyLink["PR_KEY"];
                                rowNewman["LIST_ORDER"] = nListOrder;
                                rowNewman["SERVICE_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM");
                                rowNewman["TRAN_DATE"] = dateNight_Audit.DateTime.DateTime;
                                rowNewman["NIGHT_AUDIT_DATE"] = dateNight_Audit.DateTime.DateTime;
                                // The description and VAT flag come from the room-charge service
                                // when it is found in DM_SERVICE; otherwise they stay unset.
                                DataRow rowService = DataObject.DataSet.Tables["DM_SERVICE"].Rows.Find(rowNewman["SERVICE_ID"]);
                                if (rowService != null)
                                {
                                    rowNewman["DESCRIPTION"] = rowService["SERVICE_NAME"];
                                    rowNewman["IS_VAT"] = rowService["IS_VAT"];
                                }
                                // A room charge uses the service code and description as its item
                                // code and name, with quantity 1.
                                rowNewman["ITEM_ID"] = rowNewman["SERVICE_ID"];
                                rowNewman["ITEM_NAME"] = rowNewman["DESCRIPTION"];
                                rowNewman["QUANTITY"] = 1;
                                rowNewman["CURRENCY_ID"] = rowPrkeyLink["CURRENCY_ID"];
                                // Uses the exchange rate for the link's currency as of the audit
                                // date.
                                rowNewman["EXCHANGE_RATE"] = GARRERIA.ShareBusiness.Acc.Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, rowPrkeyLink["CURRENCY_ID"].ToString(), dateNight_Audit.DateTime.DateTime);
                                rowNewman["VAT_TAX_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM_VAT_TAX_ID");
                                // The VAT rate is copied from DM_VAT_TAX as a fraction, so 10 is
                                // stored as 0.1.
                                rowService = DataObject.DataSet.Tables["DM_VAT_TAX"].Rows.Find(rowNewman["VAT_TAX_ID"]);
                                if (rowService != null)
                                {
                                    rowNewman["VAT_TAX_RATE"] = (decimal)rowService["VAT_TAX_RATE"] / 100;
                                }
                                // The price source is chosen here: the rate table by season,
                                // market, rate type, room class and currency, or the folio price
                                // by room link when there is no booking detail (Guid.Empty), or
                                // else by booking detail. The link's own UNIT_PRICE_ORIG is passed
                                // along in both folio-price calls.
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                                {
                                    decimal nPrice = mHt_Rate.GetHTRate((string)rowPrkeyLink["SEASON_ID"]
                                        , (string)rowPrkeyLink["MARKET_ID"]
                                        , (string)rowPrkeyLink["PR_DETAIL_ID"]
                                        , (string)rowPrkeyLink["RATE_TYPE_ID"]
                                        , (string)rowPrkeyLink["ROOM_CLASS_ID"]
                                        , (string)rowPrkeyLink["CURRENCY_ID"]
                                        , dateNight_Audit.DateTime.DateTime
                                        , dateNight_Audit.DateTime.DateTime
                                        );
                                    rowNewman["UNIT_PRICE_ORIG"] = nPrice;
                                }
                                else if ((Guid)rowPrkeyLink["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
                                {
                                    rowNewman["UNIT_PRICE_ORIG"] = mHt_Folio_Price.GetPrice(rowPrkeyLink["PR_KEY"], dateNight_Audit.DateTime.DateTime, GARRERIA.ShareBusiness.Hotel.HotelEnum.HtFolioPriceFrom.ByPrkey, rowPrkeyLink["UNIT_PRICE_ORIG"]);
                                }
                                else
                                {
                                    rowNewman["UNIT_PRICE_ORIG"] = mHt_Folio_Price.GetPrice(rowPrkeyLink["PR_KEY_BOOKING_DETAIL"], dateNight_Audit.DateTime.DateTime, GARRERIA.ShareBusiness.Hotel.HotelEnum.HtFolioPriceFrom.ByPrkeyBookingDetail, rowPrkeyLink["UNIT_PRICE_ORIG"]);
                                }
                                ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "UNIT_PRICE_ORIG");

                                // The link's DISCOUNT_RATE holds a percent for the Per_ types and
                                // an amount for the Fixed_ types. For example, a percent of 15 on
                                // the arrival night becomes 0.15, and first-night types add
                                // nothing on later nights.
                                switch (rowPrkeyLink["DISCOUNT_TYPE"].ToString())
                                {
                                    case "Per_Of_First_Nights":
                                        if (dateNight_Audit.DateTime.DateTime.CompareTo((DateTime)rowPrkeyLink["ARRIVE_DATE"]) == 0)
                                        {
                                            rowNewman["DISCOUNT_RATE"] = (decimal)rowPrkeyLink["DISCOUNT_RATE"] / 100;
                                            ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "DISCOUNT_RATE");
                                        }
                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (dateNight_Audit.DateTime.DateTime.CompareTo((DateTime)rowPrkeyLink["ARRIVE_DATE"]) == 0)
                                        {
                                            rowNewman["DISCOUNT_AMOUNT_ORIG"] = rowPrkeyLink["DISCOUNT_RATE"];
                                            ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "DISCOUNT_AMOUNT_ORIG");
                                        }
                                        break;
                                    case "Per_Of_All_Nights":
                                        rowNewman["DISCOUNT_RATE"] = (decimal)rowPrkeyLink["DISCOUNT_RATE"] / 100;
                                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "DISCOUNT_RATE");
                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        rowNewman["DISCOUNT_AMOUNT_ORIG"] = rowPrkeyLink["DISCOUNT_RATE"];
                                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "DISCOUNT_AMOUNT_ORIG");
                                        break;
                                    // The stay amount is spread evenly over the nights: 300 for a
                                    // stay from the 10th to the 13th (3 days) gives 100 per night.
                                    // It applies only while the audit date is before departure,
                                    // but the recalculation runs either way.
                                    case "Fixed_Amount_Per_Stay":
                                        if (DateTime.Compare(dateNight_Audit.DateTime.DateTime, (DateTime)rowPrkeyLink["DEPART_DATE"]) < 0)
                                        {
                                            rowNewman["DISCOUNT_AMOUNT_ORIG"] = ((decimal)rowPrkeyLink["DISCOUNT_RATE"] / ((DateTime)rowPrkeyLink["DEPART_DATE"]).Subtract((DateTime)rowPrkeyLink["ARRIVE_DATE"]).Days);
                                        }
                                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "DISCOUNT_AMOUNT_ORIG");
                                        break;
                                }

                                // Commission follows the same five types and rules as the discount
                                // above, reading COMMISSION_RATE as a percent or an amount in the
                                // same way.
                                switch (rowPrkeyLink["COMMISSION_TYPE"].ToString())
                                {
                                    case "Per_Of_First_Nights":
                                        if (dateNight_Audit.DateTime.DateTime.CompareTo((DateTime)rowPrkeyLink["ARRIVE_DATE"]) == 0)
                                        {
                                            rowNewman["COMMISSION_RATE"] = (decimal)rowPrkeyLink["COMMISSION_RATE"] / 100;
                                            ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "COMMISSION_RATE");
                                        }
                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (dateNight_Audit.DateTime.DateTime.CompareTo((DateTime)rowPrkeyLink["ARRIVE_DATE"]) == 0)
                                        {
                                            rowNewman["COMMISSION_AMOUNT_ORIG"] = rowPrkeyLink["COMMISSION_RATE"];
                                            ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "COMMISSION_AMOUNT_ORIG");
                                        }
                                        break;
                                    case "Per_Of_All_Nights":
                                        rowNewman["COMMISSION_RATE"] = (decimal)rowPrkeyLink["COMMISSION_RATE"] / 100;
                                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "COMMISSION_RATE");
                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        rowNewman["COMMISSION_AMOUNT_ORIG"] = rowPrkeyLink["COMMISSION_RATE"];
                                            ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "COMMISSION_AMOUNT_ORIG");
                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        if (DateTime.Compare(dateNight_Audit.DateTime.DateTime, (DateTime)rowPrkeyLink["DEPART_DATE"]) < 0)
                                        {
                                            rowNewman["COMMISSION_AMOUNT_ORIG"] = ((decimal)rowPrkeyLink["COMMISSION_RATE"] / ((DateTime)rowPrkeyLink["DEPART_DATE"]).Subtract((DateTime)rowPrkeyLink["ARRIVE_DATE"]).Days);
                                        }
                                        ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman, "COMMISSION_AMOUNT_ORIG");
                                        break;
                                }
                                // Links whose booking detail fails the check get the default split
                                // number and name from system variables; the others get split 0
                                // with the SPLIT_NO_NAME_ZERO name.
                                if(!Ht_Booking_Detail.CheckPrKeyBookingDetail(GARRERIAMain,rowPrkeyLink["PR_KEY_BOOKING_DETAIL"]))
                                {
                                    rowNewman["SPLIT_NO_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT");
                                    rowNewman["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                                }
                                else
                                {
                                    rowNewman["SPLIT_NO_ID"] = 0;
                                    rowNewman["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_ZERO");
                                }

                                rowNewman["PR_KEY_BOOKING_DETAIL"] = rowPrkeyLink["PR_KEY_BOOKING_DETAIL"];

                                // The booking key comes from the booking-detail row's FR_KEY,
                                // which is the value the booking combo filters on; it stays unset
                                // if no matching detail is found.
                                DataRow rowPrBookingDetailLink = DataObject.DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Rows.Find(rowNewman["PR_KEY_BOOKING_DETAIL"]);
                                if (rowPrBookingDetailLink != null)
                                {
                                    rowNewman["PR_KEY_BOOKING"] = rowPrBookingDetailLink["FR_KEY"];
                                }
                                ((Ht_Folio_Billing)DataObject).ColumnValueChanged(rowNewman);
                            }
                            #endregion
                            ((Ht_Folio_Billing)DataObject).QueryRestaurant(rowPrkeyLink["PR_KEY"], rowPrkeyLink["PR_KEY_BOOKING_DETAIL"], true);

                            ((Ht_Folio_Billing)DataObject).QueryPos(rowPrkeyLink["PR_KEY"], rowPrkeyLink["PR_KEY_BOOKING_DETAIL"], true);

                            ((Ht_Folio_Billing)DataObject).QueryMinibar(rowPrkeyLink["PR_KEY"], rowPrkeyLink["PR_KEY_BOOKING_DETAIL"], true);

                            ((Ht_Folio_Billing)DataObject).QueryLaundary(rowPrkeyLink["PR_KEY"], rowPrkeyLink["PR_KEY_BOOKING_DETAIL"], true);

                            ((Ht_Folio_Billing)DataObject).QueryCdr(rowPrkeyLink["PR_KEY"], rowPrkeyLink["PR_KEY_BOOKING_DETAIL"], rowPrkeyLink["PHONE_EXTENSION"], true);
                        }
                    }
                }
                // Marks completion and fills the bar, since skipped rows never advanced it.
                lblText.Text = GARRERIAMain.MsgManager.Localize("PROGRESSBAR_COMPLETE");
                progressBar.EditValue = DataObject.DataSet.Tables["DM_PR_KEY_LINK"].Rows.Count;
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure during the run is passed to the central exception handler; rows
                // added before the failure stay in the data set.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Supplies the unbound ARRIVE_TIME text from the room link behind each billing row.
        /// </summary>
        public override void GridCustomUnboundColumnData(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            try
            {
                DataRow rowView = grid.ViewGrid.GetDataRow(e.RowHandle);
                if (rowView == null)
                    return;

                // The billing row's FR_KEY finds its room link; rows with no matching link get no
                // value.
                rowView = DataObject.DataSet.Tables["DM_PR_KEY_LINK"].Rows.Find(rowView["FR_KEY"]);
                if (rowView == null)
                    return;

                if (e.Column.UnboundType == DevExpress.Data.UnboundColumnType.String)
                {
                    if (e.IsGetData)
                    {
                        switch (e.Column.FieldName)
                        {
                            case "ARRIVE_TIME":
                                // The hour and minute are each formatted through
                                // Functions.Number2String and joined with a colon; a missing hour
                                // or minute counts as 0.
                                e.Value = Functions.Number2String(Convert.ToInt32(rowView["ARRIVE_HOUR"]==DBNull.Value? 0:rowView["ARRIVE_HOUR"])) + ":" + Functions.Number2String(Convert.ToInt32(rowView["ARRIVE_MINUTE"]==DBNull.Value? 0:rowView["ARRIVE_MINUTE"]));
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Filters the grid on the selected booking key; an empty or blank selection clears the
        /// filter, and the key is trimmed before use.
        /// </summary>
        private void cboBooking_Id_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (cboBooking_Id.ComboBox.EditValue != null && cboBooking_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
                {
                    // The display text uses the column caption, while the filter itself uses the
                    // field name PR_KEY_BOOKING.
                    string strExp = string.Format("[" + grid.ViewGrid.Columns["PR_KEY_BOOKING"].Caption + "] = '{0}'", cboBooking_Id.ComboBox.EditValue.ToString().Trim());
                    grid.ViewGrid.Columns["PR_KEY_BOOKING"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[PR_KEY_BOOKING] = '" + cboBooking_Id.ComboBox.EditValue.ToString().Trim() + "'", strExp, cboBooking_Id.ComboBox.EditValue.ToString().Trim(), DevExpress.XtraGrid.Columns.ColumnFilterType.AutoFilter);
                }
                else
                {
                    grid.ViewGrid.Columns["PR_KEY_BOOKING"].ClearFilter();
                }
               
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            

        }
    }
}
