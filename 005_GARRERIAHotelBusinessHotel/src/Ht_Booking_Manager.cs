/*
 * Manages one hotel booking: a header row, one detail line per room class and optional per-day
 * prices, all held in the manager's shared DataSet together with lookup tables. Pricing formulas
 * for the transaction are copied into SYS_TRAN_CALCULATION_ORIG with their fields redirected to
 * the _ORIG columns. The ColumnValueChanged overloads evaluate those formulas as temporary
 * expression columns, cascade to dependent fields and convert _ORIG amounts into base amounts by
 * the header exchange rate. Record navigation refreshes room counts and re-applies header
 * commission and discount to the lines. On save, UpdateDataFolio rebuilds folios and guests from
 * the lines, then UpdateOtherData writes them and logs the action.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Hotel;
using System.Collections.Generic;
using Ht_Booking_TypeToBind = GARRERIA.ShareBusiness.Hotel.HotelEnum.Ht_Booking_TypeToBind;
using Ht_Booking_Type = GARRERIA.ShareBusiness.Hotel.HotelEnum.Ht_Booking_Type;
using BookingStatus = GARRERIA.ShareBusiness.Hotel.HotelEnum.BookingStatus;
using CommissionType = GARRERIA.ShareBusiness.Hotel.HotelEnum.CommissionType;
using DiscountType = GARRERIA.ShareBusiness.Hotel.HotelEnum.DiscountType;
using FolioStatus = GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioStatus;
using FolioUseIn = GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn;
using Gender = GARRERIA.ShareBusiness.Hotel.HotelEnum.Gender;
namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Booking_Manager : ManagerBase
    {
        /// <summary>
        /// Header object. Every method here reads and writes only its row 0, which is the current
        /// booking, and that row's PR_KEY is the FR_KEY of every detail line.
        /// </summary>
        public Ht_Booking ht_booking;
        /// <summary>
        /// Detail lines, one per room class. Each line carries quantity, pax, the _ORIG amounts in
        /// the booking currency and their converted base-currency counterparts.
        /// </summary>
        public Ht_Booking_Detail ht_booking_detail;
        /// <summary>
        /// Folio set built by UpdateDataFolio and written by UpdateOtherData in the same save. It
        /// stays null until the first save with changes and is replaced on each later rebuild.
        /// </summary>
        public Ht_Folio htFolio;
        /// <summary>
        /// Rate lookup, created on first use by either GetHTRate overload and reused afterwards.
        /// </summary>
        HT_Rate mHT_Rate;
        /// <summary>
        /// Commission lookup, created on the first call to GetHTCommission and reused afterwards.
        /// </summary>
        HT_Commission mHT_Commission;
        /// <summary>
        /// Discount lookup, created on the first call to GetHTDiscount and reused afterwards.
        /// </summary>
        HT_Discount mHT_Discount;
        /// <summary>
        /// Per-day prices keyed by detail line and date. The object sits in ObjectList, but
        /// CopyRecord skips it and LoadRecordWithPrkey loads it with its own query, because its
        /// rows point at detail lines rather than at the header.
        /// </summary>
        HT_Folio_Price ht_Folio_Price;
        /// <summary>
        /// Builds the objects over the base DataSet in a fixed order: lookup tables first, then the
        /// header, detail and per-day price objects, and last the default bindings that need those
        /// lookup tables.
        /// </summary>
        public Ht_Booking_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            // Must come before RegisterDefaultValues, whose lookups bind to the DM_ tables loaded
            // here. It also builds the rewritten formula copy that the ColumnValueChanged
            // overloads read.
            LoadDm();
            ht_booking = new Ht_Booking(ftsmain, this.DataSet, this.TranId);
            ht_booking.LoadDefaultValue(this.TranId);
            ht_booking_detail = new Ht_Booking_Detail(ftsmain, this.DataSet);
            ht_booking_detail.LoadDefaultValue(this.TranId);
            // Per-day price object over the same DataSet. Unlike the header and detail objects, it
            // gets no LoadDefaultValue call.
            ht_Folio_Price = new HT_Folio_Price(ftsmain, this.DataSet);

            // Other methods rely on this ObjectList order. Index 0 must be the header, because
            // AddNewDetail, CopyRecord and LoadRecordWithPrkey index it directly. The per-day
            // price object must stay last so CopyRecord's copy list lines up with ObjectList
            // positions.
            ObjectList.Add(ht_booking);
            ObjectList.Add(ht_booking_detail);
            ObjectList.Add(ht_Folio_Price);
            // Names the header columns for transaction date, number and id. CopyRecord writes the
            // reset number through TranNoField.
            TranDateField = "TRAN_DATE";
            TranNoField = "TRAN_NO";
            TranIdField = "TRAN_ID";
            RegisterDefaultValues();
        }
        /// <summary>
        /// Adds no booking-specific checks; the base rules apply as they are.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        /// <summary>
        /// Seeds this transaction's config defaults. AUTO_TRAN_NO starts true, and CopyRecord reads
        /// it to decide whether a copied booking gets its number reset.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            base.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", false);
            base.InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
        }

        /// <summary>
        /// Binds header columns to pick lists. Booking types come from the enum helper; the others
        /// come from lookup tables loaded by LoadDm, each shown by name and stored by id.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            // Clearing first lets a repeated call start from an empty set of bindings instead of
            // adding the same keys twice.
            this.DefaultHashTable.Clear();
            // Booking types are built from the enum helper rather than read from a lookup table.
            DefaultHashTable.Add("BOOKING_TYPE", new GARRERIAComboBox(Ht_Booking_TypeToBind.GetBookingTypeList(GARRERIAMain)));
            DefaultHashTable.Add("MARKET_ID", new GARRERIALookUp(this.DataSet.Tables["DM_MARKET"], "MARKET_NAME", "MARKET_ID"));
            this.DefaultHashTable.Add("CURRENCY_ID", new GARRERIALookUp(this.DataSet.Tables["DM_CURRENCY"], "CURRENCY_NAME", "CURRENCY_ID"));
            this.DefaultHashTable.Add("PR_DETAIL_ID", new GARRERIALookUp(this.DataSet.Tables["DM_PR_DETAIL"], "PR_DETAIL_NAME", "PR_DETAIL_ID"));
            this.DefaultHashTable.Add("VAT_TAX_ID", new GARRERIALookUp(this.DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_NAME", "VAT_TAX_ID"));
            this.DefaultHashTable.Add("SEASON_ID", new GARRERIALookUp(this.DataSet.Tables["DM_SEASON"], "SEASON_NAME", "SEASON_ID"));
            this.DefaultHashTable.Add("COUNTRY_ID", new GARRERIALookUp(this.DataSet.Tables["DM_COUNTRY"], "COUNTRY_NAME", "COUNTRY_ID"));
            this.DefaultHashTable.Add("RATE_TYPE_ID", new GARRERIALookUp(this.DataSet.Tables["DM_RATE_TYPE"], "RATE_TYPE_NAME", "RATE_TYPE_ID"));
        }
        /// <summary>
        /// Loads each lookup table only when the DataSet lacks it, so tables already present in the
        /// shared DataSet are kept as they are. RefreshDm is the variant that reloads everything
        /// unconditionally.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("DM_MARKET") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_RATE_TYPE") < 0)
            {
                // Only active rate types flagged IS_DAY are offered.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1 and IS_DAY =1");
            }
            if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,PHONE,FAX,EMAIL", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_SEASON") < 0)
            {
                // Seasons are loaded without an ACTIVE filter. They include the month and day
                // bounds that SetSeason compares with the arrival date.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_SEASON", "SEASON_ID,SEASON_NAME,MONTH_START,DAY_START,MONTH_END,DAY_END", "1=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // Formulas are limited to this transaction id. The rewritten copy is built only
                // here, when the table is first loaded; a later reload has to go through RefreshDm
                // to rebuild it.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
                RefreshSysCalulation();
            }

        }
        /// <summary>
        /// Builds SYS_TRAN_CALCULATION_ORIG, the formula table the ColumnValueChanged overloads
        /// read. Each target field and each dot-delimited reference among the seven price and
        /// amount fields is renamed to its _ORIG column, so formulas compute in the booking
        /// currency. The base-currency columns are then derived by exchange rate. Other references,
        /// such as QUANTITY, stay as they are.
        /// </summary>
        private void RefreshSysCalulation()
        {
            // Removes any existing copy first, because the DataSet cannot hold two tables with the
            // same name and Tables.Add would throw.
            if (DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"] != null)
            {
                DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
                DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            }
            DataTable tbl = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            tbl.TableName = "SYS_TRAN_CALCULATION_ORIG";
            DataSet.Tables.Add(tbl);
            foreach (DataRow rowSysTranCalculation in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                // Target ids are matched after trimming. Once a field is renamed, its new _ORIG
                // name matches none of the later checks, so each row is renamed at most once.
                if (rowSysTranCalculation["field_id"].ToString().Trim() == "UNIT_PRICE")
                {
                    rowSysTranCalculation["field_id"] = "UNIT_PRICE_ORIG";
                }
                if (rowSysTranCalculation["field_id"].ToString().Trim() == "SERVICE_AMOUNT")
                {
                    rowSysTranCalculation["field_id"] = "SERVICE_AMOUNT_ORIG";

                }
                if (rowSysTranCalculation["field_id"].ToString().Trim() == "AMOUNT")
                {
                    rowSysTranCalculation["field_id"] = "AMOUNT_ORIG";
                }
                if (rowSysTranCalculation["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                {
                    rowSysTranCalculation["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                }
                if (rowSysTranCalculation["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                {
                    rowSysTranCalculation["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                }
                if (rowSysTranCalculation["field_id"].ToString().Trim() == "COMMISSION_AMOUNT")
                {
                    rowSysTranCalculation["field_id"] = "COMMISSION_AMOUNT_ORIG";
                }
                if (rowSysTranCalculation["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                {
                    rowSysTranCalculation["field_id"] = "TOTAL_AMOUNT_ORIG";
                }
                // References are matched with their surrounding dots, so only whole names change.
                // For example, a formula holding .TOTAL_AMOUNT. is untouched by the .AMOUNT.
                // replacement, because the character before AMOUNT there is an underscore; only
                // its own .TOTAL_AMOUNT. rule renames it.
                rowSysTranCalculation["FORMULA"] = rowSysTranCalculation["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                rowSysTranCalculation["FORMULA"] = rowSysTranCalculation["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                rowSysTranCalculation["FORMULA"] = rowSysTranCalculation["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                rowSysTranCalculation["FORMULA"] = rowSysTranCalculation["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                rowSysTranCalculation["FORMULA"] = rowSysTranCalculation["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                rowSysTranCalculation["FORMULA"] = rowSysTranCalculation["FORMULA"].ToString().Replace(".SERVICE_AMOUNT.", ".SERVICE_AMOUNT_ORIG.");
                rowSysTranCalculation["FORMULA"] = rowSysTranCalculation["FORMULA"].ToString().Replace(".COMMISSION_AMOUNT.", ".COMMISSION_AMOUNT_ORIG.");
                // Marks the rewritten row unchanged so the renaming does not show up as a pending
                // edit of the copy.
                rowSysTranCalculation.AcceptChanges();
            }
        }
        /// <summary>
        /// Reloads every lookup table and the formulas unconditionally. It then always rebuilds the
        /// _ORIG formula copy so it matches the freshly loaded formulas. Default bindings are not
        /// re-registered here.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1 and IS_DAY =1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,PHONE,FAX,EMAIL", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_SEASON", "SEASON_ID,SEASON_NAME,MONTH_START,DAY_START,MONTH_END,DAY_END", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            RefreshSysCalulation();
        }
        /// <summary>
        /// After the base adds the header, seeds one empty detail line per room class. Each line
        /// gets its room counts, the header's commission and discount settings and zeroed
        /// base-currency amounts, and then rates are fetched. The header must already hold
        /// ARRIVE_DATE and DEPART_DATE, since both are cast straight to DateTime.
        /// </summary>
        public override void AddNewData()
        {
            base.AddNewData();
            // Without a header row no lines are seeded.
            if (ht_booking.DataTable.Rows.Count > 0)
            {
                if (ht_booking_detail.DataTable != null)
                {
                    // Drops lines left from the previously shown booking, so the new one starts
                    // with exactly one line per room class.
                    ht_booking_detail.DataTable.Clear();
                }
                foreach (DataRow dm_room_class in DataSet.Tables["DM_ROOM_CLASS"].Rows)
                {
                    // Room classes with an empty id get no line.
                    if (dm_room_class["ROOM_CLASS_ID"].ToString().Length > 0)
                    {
                        DataRow rowBookingDetail = ht_booking_detail.AddNew();
                        // Links the line to the new header by its primary key.
                        rowBookingDetail["FR_KEY"] = this.ht_booking.DataTable.Rows[0]["PR_KEY"];
                        rowBookingDetail["LIST_ORDER"] = 0;
                        rowBookingDetail["ROOM_CLASS_ID"] = dm_room_class["ROOM_CLASS_ID"].ToString();
                        rowBookingDetail["NUMBER_ROOM"] = this.GetNum_Room(dm_room_class["ROOM_CLASS_ID"].ToString());
                        // Room count from Ht_Folio for this class over the stay. It is adjusted by
                        // the line's own quantity a few steps later.
                        rowBookingDetail["NUMBER_ROOM_AVAIL"] = Ht_Folio.GetCountByRoomClass(this.GARRERIAMain, (DateTime)this.ht_booking.GetValue(0, "ARRIVE_DATE"), (DateTime)this.ht_booking.GetValue(0, "DEPART_DATE"), dm_room_class["ROOM_CLASS_ID"]);
                        rowBookingDetail["DESCRIPTION"] = "";
                        rowBookingDetail["QUANTITY"] = 0;
                        // Lines inherit the header's commission and discount type and rate, as in
                        // AddNewDetail.
                        rowBookingDetail["COMMISSION_TYPE"] = ht_booking.GetValue("COMMISSION_TYPE");
                        rowBookingDetail["DISCOUNT_TYPE"] = ht_booking.GetValue("DISCOUNT_TYPE");
                        rowBookingDetail["COMMISSION_RATE"] = ht_booking.GetValue("COMMISSION_RATE");
                        rowBookingDetail["DISCOUNT_RATE"] = ht_booking.GetValue("DISCOUNT_RATE");
                        // Adds the line's own QUANTITY to the folio count, as LoadNumberRoom and
                        // GetRoom_Available also do. On a fresh line QUANTITY was just set to 0,
                        // so a count of 5 stays 5.
                        rowBookingDetail["NUMBER_ROOM_AVAIL"] = Convert.ToInt32(rowBookingDetail["NUMBER_ROOM_AVAIL"]) + Convert.ToInt32(rowBookingDetail["QUANTITY"]);
                        rowBookingDetail["PAX"] = 0;

                        rowBookingDetail["AMOUNT"] = 0;
                        rowBookingDetail["DISCOUNT_AMOUNT"] = 0;
                        rowBookingDetail["COMMISSION_AMOUNT"] = 0;
                        rowBookingDetail["SERVICE_AMOUNT"] = 0;
                        rowBookingDetail["VAT_TAX_AMOUNT"] = 0;
                        rowBookingDetail["TOTAL_AMOUNT"] = 0;
                        // Ends the edit so the row is committed to the table before the next one
                        // is added.
                        rowBookingDetail.EndEdit();
                    }
                }
                // Fills UNIT_PRICE_ORIG on the new lines from the rate table and recalculates
                // them. Lines for which the lookup returns 0 are left as they are.
                GetHTRate();
            }
        }
        /// <summary>
        /// Recomputes NUMBER_ROOM and NUMBER_ROOM_AVAIL for every live line after a record is
        /// loaded. It ends with AcceptChanges on the whole detail table, which also commits any
        /// pending user edits. It therefore belongs only right after loading or navigation;
        /// mid-edit it would hide changed and deleted lines from UpdateDataFolio.
        /// </summary>
        private void LoadNumberRoom()
        {
            if (ht_booking.DataTable.Rows.Count > 0)
            {
                DateTime dtpStart = Convert.ToDateTime(ht_booking.GetValue(0, "ARRIVE_DATE"));
                DateTime dtpEnd = Convert.ToDateTime(ht_booking.GetValue(0, "DEPART_DATE"));
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (rowBookingDetail.RowState != DataRowState.Deleted)
                    {
                        // NUMBER_ROOM is the total number of rooms in DM_ROOM for the class,
                        // fetched with one query per line.
                        rowBookingDetail["NUMBER_ROOM"] = this.GetNum_Room(rowBookingDetail["ROOM_CLASS_ID"].ToString());
                        rowBookingDetail["NUMBER_ROOM_AVAIL"] = Ht_Folio.GetCountByRoomClass(this.GARRERIAMain, dtpStart, dtpEnd, rowBookingDetail["ROOM_CLASS_ID"]);

                        // Folio count plus this line's QUANTITY. For example, a count of 3 and a
                        // line quantity of 2 store 5.
                        rowBookingDetail["NUMBER_ROOM_AVAIL"] = Convert.ToInt32(rowBookingDetail["NUMBER_ROOM_AVAIL"]) + Convert.ToInt32(rowBookingDetail["QUANTITY"]);
                    }
                }
                // Makes the refreshed counts read as unchanged so they are not treated as user
                // edits.
                ht_booking_detail.DataTable.AcceptChanges();
            }
        }
        /// <summary>
        /// Refreshes only NUMBER_ROOM_AVAIL. Unlike LoadNumberRoom it does not accept changes, so
        /// every line it touches becomes Modified. UpdateDataFolio still rebuilds a line's folios
        /// only if QUANTITY or PAX differ from the loaded values.
        /// </summary>
        public void GetRoom_Available()
        {
            if (ht_booking.DataTable.Rows.Count > 0)
            {
                DateTime dtpStart = Convert.ToDateTime(ht_booking.GetValue(0, "ARRIVE_DATE"));
                DateTime dtpEnd = Convert.ToDateTime(ht_booking.GetValue(0, "DEPART_DATE"));
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (rowBookingDetail.RowState != DataRowState.Deleted)
                    {
                        rowBookingDetail["NUMBER_ROOM_AVAIL"] = Ht_Folio.GetCountByRoomClass(this.GARRERIAMain, dtpStart, dtpEnd, rowBookingDetail["ROOM_CLASS_ID"]);
                        rowBookingDetail["NUMBER_ROOM_AVAIL"] = Convert.ToInt32(rowBookingDetail["NUMBER_ROOM_AVAIL"]) + Convert.ToInt32(rowBookingDetail["QUANTITY"]);
                        rowBookingDetail.EndEdit();
                    }
                }
            }

        }
        /// <summary>
        /// Turns the current booking into a new unsaved one. It snapshots the header and detail
        /// tables, clears the data, then re-adds the header as a new row and each detail row
        /// through AddNewDetail. Per-day prices are not copied, and nothing happens when there is
        /// no header row.
        /// </summary>
        public override void CopyRecord()
        {
            if (ObjectList[0].DataTable.Rows.Count == 0)
                return;
            //Copy Data
            List<DataTable> listOfCopyData = new List<DataTable>();
            // The copy list is filled in ObjectList order but without the per-day price object.
            // The copy at position i therefore matches ObjectList[i] only while that object is the
            // last entry.
            foreach (ObjectBase dataObject in ObjectList)
            {
                if (!(dataObject is HT_Folio_Price))
                {
                    DataTable dt = dataObject.DataTable.Copy();
                    listOfCopyData.Add(dt);
                }
            }
            // Clearing must follow the snapshot. After it the tables are empty, and only the
            // copies hold the data.
            this.ClearData();
            for (int i = 0; i < ObjectList.Count; i++)
            {
                if (!(ObjectList[i] is HT_Folio_Price))
                {
                    foreach (DataRow rowOld in listOfCopyData[i].Rows)
                    {
                        if (i == 0)
                        {
                            // Index 0 is the header. The copy becomes a new row, so its copied
                            // status and number are reset below.
                            DataRow row = ObjectList[i].AddNew(rowOld);
                            // Online copies restart at Init and offline copies at Processing. Any
                            // other booking type keeps the copied status.
                            if ((string)row["BOOKING_TYPE"] == Ht_Booking_Type.Online.ToString())
                            {
                                row["STATUS"] = BookingStatus.Init.ToString();
                            }
                            else if ((string)row["BOOKING_TYPE"] == Ht_Booking_Type.Offline.ToString())
                            {
                                row["STATUS"] = BookingStatus.Processing.ToString();
                            }
                            // With automatic numbering on and a number field configured, the
                            // copied number is replaced by the DF_EMPTY_TRANS_NO system value, so
                            // the copy does not reuse the source's number.
                            if ((bool)GetConfigValue("AUTO_TRAN_NO") && TranNoField.Length != 0)
                            {
                                row[this.TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                            }

                        }
                        else
                        {
                            // Detail rows go through the two-argument AddNewDetail overload, with
                            // the old row as source.
                            AddNewDetail(i, rowOld);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Adds a blank line to the object at the given ObjectList index. The line is linked to the
        /// header by FR_KEY and carries the header's commission and discount type and rate. Throws
        /// MSG_NO_HEADER_ROW when row 0 of the header is not valid.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            if (ht_booking.IsValidRow(0))
            {
                DataRow newRow = ObjectList[detailID].AddNew();
                newRow["fr_key"] = ObjectList[0].DataTable.Rows[0]["pr_key"];
                newRow["COMMISSION_TYPE"] = ht_booking.GetValue("COMMISSION_TYPE");
                newRow["DISCOUNT_TYPE"] = ht_booking.GetValue("DISCOUNT_TYPE");
                newRow["COMMISSION_RATE"] = ht_booking.GetValue("COMMISSION_RATE");
                newRow["DISCOUNT_RATE"] = ht_booking.GetValue("DISCOUNT_RATE");
                newRow.EndEdit();
                return newRow;
            }
            else
            {
                throw new GARRERIAException("MSG_NO_HEADER_ROW");
            }
        }
        /// <summary>
        /// Each navigation override follows the same order. The base moves to the record, then room
        /// counts are refreshed and the header's commission and discount are pushed onto the lines;
        /// both steps leave the lines unchanged in row state.
        /// </summary>
        public override void NextRecord()
        {
            base.NextRecord();
            LoadNumberRoom();
            UpdateCommissionDiscountOnLoad();
        }
        /// <summary>
        /// Same sequence as NextRecord, for the previous record.
        /// </summary>
        public override void PreviousRecord()
        {
            base.PreviousRecord();
            LoadNumberRoom();
            UpdateCommissionDiscountOnLoad();
        }
        /// <summary>
        /// Loads one booking by header key: the header by id, the detail lines by FR_KEY and the
        /// per-day prices with a query of their own. It then refreshes commission, discount and
        /// room counts. Per-day price rows carry PR_KEY_BOOKING_DETAIL rather than the header key,
        /// which is why the generic FR_KEY load skips them.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            // Clears every object first so lines from the previous booking cannot remain.
            this.ClearData();
            this.ObjectList[0].LoadDataByID(key);
            for (int i = 1; i < this.ObjectList.Count; i++)
            {
                if (!(ObjectList[i] is HT_Folio_Price))
                {
                    ObjectList[i].LoadDataByFrkey(key);
                }
            }
            // Per-day prices are fetched only when a valid header was found.
            if (ht_booking.IsValidRow(0))
            {
                // Selects the price rows of every detail line whose FR_KEY is this header, binding
                // the key as a Guid parameter.
                string sql = "select * from HT_FOLIO_PRICE where PR_KEY_BOOKING_DETAIL in (select PR_KEY from HT_BOOKING_DETAIL where FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " )";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, this.ht_booking.DataTable.Rows[0]["PR_KEY"]);
                // Loads into the DataSet's HT_FOLIO_PRICE table, which GetPrice searches by detail
                // line and date.
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "HT_FOLIO_PRICE");
            }
            // Commission and discount are refreshed before the room counts here, the reverse of
            // the navigation overrides. Both steps end by accepting changes, so the order does not
            // change the final row states.
            UpdateCommissionDiscountOnLoad();
            LoadNumberRoom();
        }
        /// <summary>
        /// Same sequence as NextRecord, for the last record.
        /// </summary>
        public override void LastRecord()
        {
            base.LastRecord();
            LoadNumberRoom();
            UpdateCommissionDiscountOnLoad();
        }
        /// <summary>
        /// Same sequence as NextRecord, for the first record.
        /// </summary>
        public override void FirstRecord()
        {
            base.FirstRecord();
            LoadNumberRoom();
            UpdateCommissionDiscountOnLoad();
        }
        /// <summary>
        /// Pushes the header's commission and discount onto every detail line after a load. For
        /// Detail, Formula and Contract types, the header rate is written as an amount into the
        /// _ORIG amount column; for other types it goes into the line's rate column. For
        /// commission, the formula cascade then runs for the field written.
        /// </summary>
        private void UpdateCommissionDiscountOnLoad()
        {
            if (ht_booking.IsValidRow(0))
            {
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    rowBookingDetail["COMMISSION_TYPE"] = ht_booking.GetValue("COMMISSION_TYPE");
                    // Detail, Formula and Contract treat the header value as a fixed amount. A
                    // COMMISSION_RATE of 50 under Detail sets COMMISSION_AMOUNT_ORIG to 50; under
                    // any other type it sets the line's COMMISSION_RATE to 50 for the formulas to
                    // apply.
                    if (ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Detail.ToString() || ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Formula.ToString() || ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Contract.ToString())
                    {
                        rowBookingDetail["COMMISSION_AMOUNT_ORIG"] = ht_booking.GetValue("COMMISSION_RATE");
                        // Recomputes every formula that refers to the field just set, for this
                        // line only.
                        this.ColumnValueChanged(rowBookingDetail, "COMMISSION_AMOUNT_ORIG");
                    }
                    else
                    {
                        rowBookingDetail["COMMISSION_RATE"] = ht_booking.GetValue("COMMISSION_RATE");
                        this.ColumnValueChanged(rowBookingDetail, "COMMISSION_RATE");

                    }
                    rowBookingDetail["DISCOUNT_TYPE"] = ht_booking.GetValue("DISCOUNT_TYPE");
                    if (ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Detail.ToString() || ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Formula.ToString() || ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Contract.ToString())
                    {
                        rowBookingDetail["DISCOUNT_AMOUNT_ORIG"] = ht_booking.GetValue("DISCOUNT_RATE");
                    }
                    else
                    {
                        rowBookingDetail["DISCOUNT_RATE"] = ht_booking.GetValue("DISCOUNT_RATE");
                    }
                    rowBookingDetail.EndEdit();
                    // Accepts each row so these load-time values do not count as edits when
                    // UpdateDataFolio checks row states.
                    rowBookingDetail.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Copies only the header's commission type onto the live lines; rates and amounts are not
        /// recalculated here.
        /// </summary>
        public void UpdateCommissionType()
        {
            if (ht_booking.IsValidRow(0))
            {
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (rowBookingDetail.RowState == DataRowState.Deleted) continue;
                    rowBookingDetail["COMMISSION_TYPE"] = ht_booking.GetValue("COMMISSION_TYPE");
                    rowBookingDetail.EndEdit();
                }
            }
        }
        /// <summary>
        /// Copies only the header's discount type onto the live lines, without recalculating.
        /// </summary>
        public void UpdateDiscountType()
        {
            if (ht_booking.IsValidRow(0))
            {
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (rowBookingDetail.RowState == DataRowState.Deleted) continue;
                    rowBookingDetail["DISCOUNT_TYPE"] = ht_booking.GetValue("DISCOUNT_TYPE");
                    rowBookingDetail.EndEdit();
                }
            }
        }
        /// <summary>
        /// Applies the header commission rate to each live line while editing, with the same type
        /// rule as UpdateCommissionDiscountOnLoad. It then reruns dependent formulas and reconverts
        /// the line's amounts by the exchange rate. Rows are not accepted, so the changes are saved
        /// with the record.
        /// </summary>
        public void UpdateCommissionRate()
        {
            if (ht_booking.IsValidRow(0))
            {
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (rowBookingDetail.RowState == DataRowState.Deleted) continue;
                    if (ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Detail.ToString() || ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Formula.ToString() || ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Contract.ToString())
                    {
                        rowBookingDetail["COMMISSION_AMOUNT_ORIG"] = ht_booking.GetValue("COMMISSION_RATE");
                        this.ColumnValueChanged(rowBookingDetail, "COMMISSION_AMOUNT_ORIG");
                    }
                    else
                    {
                        rowBookingDetail["COMMISSION_RATE"] = ht_booking.GetValue("COMMISSION_RATE");
                        this.ColumnValueChanged(rowBookingDetail, "COMMISSION_RATE");
                    }
                    // Converts the recalculated _ORIG amounts of this line into base amounts.
                    this.ColumnValueChanged(rowBookingDetail);
                }
            }
        }
        /// <summary>
        /// Discount counterpart of UpdateCommissionRate, with the same type rule, formula cascade
        /// and conversion.
        /// </summary>
        public void UpdateDiscountRate()
        {
            if (ht_booking.IsValidRow(0))
            {
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (rowBookingDetail.RowState == DataRowState.Deleted) continue;
                    if (ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Detail.ToString() || ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Formula.ToString() || ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Contract.ToString())
                    {
                        rowBookingDetail["DISCOUNT_AMOUNT_ORIG"] = ht_booking.GetValue("DISCOUNT_RATE");
                        this.ColumnValueChanged(rowBookingDetail, "DISCOUNT_AMOUNT_ORIG");
                    }
                    else
                    {
                        rowBookingDetail["DISCOUNT_RATE"] = ht_booking.GetValue("DISCOUNT_RATE");
                        this.ColumnValueChanged(rowBookingDetail, "DISCOUNT_RATE");
                    }
                    this.ColumnValueChanged(rowBookingDetail);
                }
            }
        }
        /// <summary>
        /// Returns the PAX capacity of a room class, or 0 when the class is not in DM_ROOM_CLASS.
        /// Rows.Find needs that table to have a primary key.
        /// </summary>
        private int GetPaxRoomClass(string room_class_id)
        {
            int pax = 0;
            DataRow findRow = DataSet.Tables["DM_ROOM_CLASS"].Rows.Find(room_class_id);
            if (findRow != null)
            {
                pax = Convert.ToInt32(findRow["PAX"]);
            }
            return pax;
        }
        /// <summary>
        /// Counts the rooms of a class in DM_ROOM with a parameterized query. It returns 0 if the
        /// reader yields no row, and each call costs one database round trip.
        /// </summary>
        private int GetNum_Room(string room_class_id)
        {
            int number = 0;
            string sql = "select count(*) as num_room from DM_ROOM where ROOM_CLASS_ID=" + GARRERIAMain.BuildParameterName("ROOM_CLASS_ID") + "";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ROOM_CLASS_ID", DbType.String, room_class_id);
            using (IDataReader rdr = this.GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (rdr.Read())
                {
                    number = rdr.GetInt32(0);
                }
            }
            return number;
        }
        /// <summary>
        /// Picks the season whose start and end, taken in the arrival year, contain the arrival
        /// date, with both ends inclusive. A season whose end falls before its start spans the
        /// year end. If several seasons match, the last one wins. If none
        /// match, SEASON_ID is left unchanged.
        /// </summary>
        public void SetSeason()
        {
            if (ht_booking.IsValidRow(0))
            {
                foreach (DataRow row in DataSet.Tables["DM_SEASON"].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Season bounds are rebuilt in the arrival year from the month and day
                        // columns. Example: a season from 1 December to 28 February ends before it
                        // starts, so the wrap-around test applies. An arrival on 10 January then
                        // matches, being on or before 28 February.
                        DateTime dtpStart = new DateTime(((DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"]).Year, (int)row["MONTH_START"], (int)row["DAY_START"]);
                        DateTime dtpEnd = new DateTime(((DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"]).Year, (int)row["MONTH_END"], (int)row["DAY_END"]);
                        if (DateTime.Compare(dtpStart, dtpEnd) <= 0
                            ? (DateTime.Compare((DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"], dtpStart) >= 0 && DateTime.Compare((DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"], dtpEnd) <= 0)
                            : (DateTime.Compare((DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"], dtpStart) >= 0 || DateTime.Compare((DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"], dtpEnd) <= 0))
                        {
                            // SetSeason does not recompute prices; GetHTRate reads SEASON_ID only
                            // when it next runs.
                            ht_booking.DataTable.Rows[0]["SEASON_ID"] = row["SEASON_ID"];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Converts every live line's seven _ORIG fields into base-currency fields through
        /// Functions.GetAmount with the header's EXCHANGE_RATE, rounding through SetFieldValue.
        /// EXCHANGE_RATE is read with a direct decimal cast, so the header must hold a value there.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (!ht_booking.IsValidRow(0))
                return;
            decimal exchangeRate = (decimal)ht_booking.DataTable.Rows[0]["EXCHANGE_RATE"];
            foreach (DataRow row in ht_booking_detail.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    this.SetFieldValue(row, "UNIT_PRICE", Functions.GetAmount(GARRERIAMain, row["UNIT_PRICE_ORIG"], exchangeRate));
                    this.SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchangeRate));
                    this.SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchangeRate));
                    this.SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchangeRate));
                    this.SetFieldValue(row, "SERVICE_AMOUNT", Functions.GetAmount(GARRERIAMain, row["SERVICE_AMOUNT_ORIG"], exchangeRate));
                    this.SetFieldValue(row, "COMMISSION_AMOUNT", Functions.GetAmount(GARRERIAMain, row["COMMISSION_AMOUNT_ORIG"], exchangeRate));
                    this.SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchangeRate));
                }
            }
        }
        /// <summary>
        /// Recalculates, on every live line, each formula whose text refers to the given field,
        /// then recurses on each recalculated field so values depending on it follow. The name is
        /// upper-cased and matched as .NAME. in the rewritten formula table, so it must be given by
        /// its _ORIG name where one exists. The recursion ends only when no formula refers to the
        /// last field set.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (!ht_booking.IsValidRow(0)) return;
            // Target fields are collected while the view is walked and recursed on only
            // afterwards. Every direct dependent is therefore set before any of its own
            // dependents.
            ArrayList fieldList = new ArrayList();
            // LIKE '*.NAME.*' finds formulas mentioning the field anywhere. The dots keep
            // AMOUNT_ORIG from matching inside TOTAL_AMOUNT_ORIG.
            DataView view = new DataView(this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"],
                "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                string.Empty, DataViewRowState.CurrentRows); ;
            foreach (DataRowView rowView in view)
            {
                fieldList.Add(rowView["FIELD_ID"].ToString().Trim());
                // AMOUNT_ORIG is summed night by night so each night can carry its own price.
                if (rowView["FIELD_ID"].ToString().Trim().ToUpper() == "AMOUNT_ORIG")
                {
                    // Counts nights by stepping from arrival while still before departure.
                    // Arriving on the 10th and leaving on the 13th gives 3 (the 10th, 11th and
                    // 12th). A same-day stay counts as 1; a departure before arrival gives 0, so
                    // no night is evaluated.
                    int numDays = 0;
                    DateTime date = (DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                    while (DateTime.Compare(date, (DateTime)ht_booking.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                    {
                        numDays++;
                        date = date.AddDays(1);
                    }
                    // Resets the cursor to arrival for the pricing pass.
                    date = (DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                    if (date.CompareTo((DateTime)ht_booking.DataTable.Rows[0]["DEPART_DATE"]) == 0)
                    {
                        numDays++;
                    }
                    for (int i = 1; i <= numDays; i++)
                    {
                        foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                        {
                            if (rowBookingDetail.RowState != DataRowState.Deleted)
                            {
                                // The first night zeroes the target so the sum starts fresh for
                                // each line. With zero nights the loop never runs and the old
                                // value stays.
                                if (i == 1)
                                {
                                    this.SetFieldValue(rowBookingDetail, rowView["FIELD_ID"].ToString().Trim(), 0);
                                }
                                decimal unitPrice = 0;
                                // USE_HT_RATE picks the night's price source. It is either the
                                // rate table for that date or GetPrice, which prefers a stored
                                // per-day price and falls back to the line's UNIT_PRICE_ORIG.
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                                {
                                    unitPrice = this.GetHTRate((string)rowBookingDetail["ROOM_CLASS_ID"], date);
                                }
                                else
                                {
                                    unitPrice = this.GetPrice(date, rowBookingDetail);
                                }
                                // Turns the stored formula into a DataColumn expression. All dots
                                // are dropped, so .QUANTITY. becomes QUANTITY, and colons then
                                // become dots, so a stored SYSTEM:INT32 ends up as System.Int32.
                                // UNIT_PRICE_ORIG is replaced by the night's price as a literal,
                                // with commas changed to dots because expressions need a dot
                                // decimal separator while decimal.ToString follows the current
                                // culture. NUM_DAYS becomes 1, so each pass prices a single night.
                                DataColumn myDataColumn = new DataColumn(
                            "CALCULATION", System.Type.GetType("System.Decimal"),
                            rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32").Replace("UNIT_PRICE_ORIG", unitPrice.ToString().Replace(",", ".")).Replace("NUM_DAYS", "1"));
                                // The expression column is evaluated for every row of the detail
                                // table. It must be removed before the next pass adds another
                                // column with the same name.
                                ht_booking_detail.DataTable.Columns.Add(myDataColumn);
                                // Adds this night's value to the running total. Example: if the
                                // formula multiplies the price by NUM_DAYS and QUANTITY, nights
                                // priced 100, 100 and 120 with QUANTITY 2 sum to 640.
                                this.SetFieldValue(rowBookingDetail, rowView["FIELD_ID"].ToString().Trim(),
                                    (decimal)rowBookingDetail[rowView["FIELD_ID"].ToString()] + (decimal)rowBookingDetail["calculation"]);
                                rowBookingDetail.EndEdit();
                                ht_booking_detail.DataTable.Columns.Remove(myDataColumn);
                            }
                        }
                        // The date advances only after all lines are priced, so every line sees
                        // the same night in each pass.
                        date = date.AddDays(1);
                    }

                }
                else
                {
                    // Other fields are evaluated once per line with no price substitution, so
                    // NUM_DAYS keeps the value stored on the line.
                    DataColumn myDataColumn = new DataColumn(
                           "CALCULATION", System.Type.GetType("System.Decimal"),
                           rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    ht_booking_detail.DataTable.Columns.Add(myDataColumn);
                    foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                    {
                        if (rowBookingDetail.RowState != DataRowState.Deleted)
                        {
                            // Stores the expression result, rounded by SetFieldValue when the
                            // target is one of the rounded fields.
                            this.SetFieldValue(rowBookingDetail, rowView["FIELD_ID"].ToString().Trim(), rowBookingDetail["calculation"]);
                            rowBookingDetail.EndEdit();
                        }
                    }
                    ht_booking_detail.DataTable.Columns.Remove(myDataColumn);
                }
            }
            // Recurses on each collected field, so a chain in which one formula's target feeds
            // another formula is followed to its end.
            foreach (object fieldId in fieldList)
            {
                this.ColumnValueChanged((string)fieldId);
            }
        }

        /// <summary>
        /// Single-line version of ColumnValueChanged(string), used when one line's price, rate or
        /// amount changes. The expression column is still added to the whole detail table, but only
        /// this row's result is read, and the recursion passes the same row on.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (!ht_booking.IsValidRow(0)) return;
            ArrayList fieldList = new ArrayList();
            DataView view = new DataView(this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"],
                "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                string.Empty, DataViewRowState.CurrentRows); ;
            foreach (DataRowView rowView in view)
            {
                fieldList.Add(rowView["FIELD_ID"].ToString().Trim());
                if (rowView["FIELD_ID"].ToString().Trim().ToUpper() == "AMOUNT_ORIG")
                {
                    int numDays = 0;
                    DateTime date = (DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                    while (DateTime.Compare(date, (DateTime)ht_booking.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                    {
                        numDays++;
                        date = date.AddDays(1);
                    }
                    date = (DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                    if (date.CompareTo((DateTime)ht_booking.DataTable.Rows[0]["DEPART_DATE"]) == 0)
                    {
                        numDays++;
                    }
                    // Here the target is zeroed before the night loop, so a stay with zero nights
                    // leaves AMOUNT_ORIG at 0 on this line.
                    this.SetFieldValue(row, rowView["FIELD_ID"].ToString().Trim(), 0);
                    for (int i = 1; i <= numDays; i++)
                    {
                        // The price source follows the same USE_HT_RATE rule as the table-wide
                        // overload.
                        decimal unitPrice = 0;
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                        {
                            unitPrice = this.GetHTRate((string)row["ROOM_CLASS_ID"], date);
                        }
                        else
                        {
                            unitPrice = this.GetPrice(date, row);
                        }
                        // Same expression rewrite as the table-wide overload: dots dropped, colons
                        // turned into dots, the night's price written in with a dot separator and
                        // NUM_DAYS set to 1.
                        DataColumn myDataColumn = new DataColumn(
                    "CALCULATION", System.Type.GetType("System.Decimal"),
                    rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32").Replace("UNIT_PRICE_ORIG", unitPrice.ToString().Replace(",", ".")).Replace("NUM_DAYS", "1"));
                        ht_booking_detail.DataTable.Columns.Add(myDataColumn);
                        // Adds the night's value to this line's running total.
                        this.SetFieldValue(row, rowView["FIELD_ID"].ToString().Trim(),
                            (decimal)row[rowView["FIELD_ID"].ToString()] + (decimal)row["calculation"]);
                        row.EndEdit();
                        // Removed each night so the next night can add its own CALCULATION column.
                        ht_booking_detail.DataTable.Columns.Remove(myDataColumn);
                        date = date.AddDays(1);
                    }

                }
                else
                {
                    // Non-summed fields are computed once for this row from the rewritten formula.
                    DataColumn myDataColumn = new DataColumn(
                           "CALCULATION", System.Type.GetType("System.Decimal"),
                           rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    ht_booking_detail.DataTable.Columns.Add(myDataColumn);
                    this.SetFieldValue(row, rowView["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    ht_booking_detail.DataTable.Columns.Remove(myDataColumn);
                }
            }
            // Follows each recalculated field to the formulas that depend on it, on this row only.
            foreach (object fieldId in fieldList)
            {
                this.ColumnValueChanged(row, (string)fieldId);
            }
        }
        /// <summary>
        /// Converts one line's _ORIG fields into base-currency fields by the header exchange rate;
        /// deleted rows are skipped. Callers run it after a formula cascade so the converted values
        /// reflect the new _ORIG amounts.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (!ht_booking.IsValidRow(0))
                return;
            decimal exchangeRate = (decimal)ht_booking.DataTable.Rows[0]["EXCHANGE_RATE"];
            if (row.RowState != DataRowState.Deleted)
            {
                this.SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchangeRate));
                this.SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchangeRate));
                this.SetFieldValue(row, "SERVICE_AMOUNT", Functions.GetAmount(GARRERIAMain, row["SERVICE_AMOUNT_ORIG"], exchangeRate));
                this.SetFieldValue(row, "COMMISSION_AMOUNT", Functions.GetAmount(GARRERIAMain, row["COMMISSION_AMOUNT_ORIG"], exchangeRate));
                this.SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchangeRate));
                this.SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchangeRate));
                this.SetFieldValue(row, "UNIT_PRICE", Functions.GetAmount(GARRERIAMain, row["UNIT_PRICE_ORIG"], exchangeRate));
            }
        }
        /// <summary>
        /// Stores a value, rounding base-currency amounts to DECIMAL_AMOUNT places, QUANTITY to
        /// DECIMAL_QTY and UNIT_PRICE to DECIMAL_PRICE. Every _ORIG field and any other name falls
        /// to the default branch and is stored as given, which is why the plain int 0 used to reset
        /// AMOUNT_ORIG is accepted. The rounded cases unbox the value as decimal, so they need a
        /// boxed decimal.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            switch (fieldname.ToUpper())
            {
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "COMMISSION_AMOUNT":
                case "SERVICE_AMOUNT":
                case "TOTAL_AMOUNT":
                case "AMOUNT":
                    // Example: with DECIMAL_AMOUNT set to 2, an amount of 10.456 is stored with
                    // two decimal places.
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;
                case "QUANTITY":
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                case "UNIT_PRICE":
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }
        /// <summary>
        /// Brings the folios in line with the booking before saving. A deleted booking removes all
        /// of its folios. A new booking rebuilds them from scratch. A changed booking builds
        /// folios only for new detail lines and lines whose QUANTITY or PAX changed, and copies the header values
        /// onto the remaining folios.
        /// </summary>
        private void UpdateDataFolio()
        {
            // Without a header row no folio work is done.
            if (ht_booking.DataTable.Rows.Count > 0)
            {
                // Discards the folio set from any earlier save so this run starts from freshly
                // loaded data.
                if (htFolio != null)
                {
                    this.htFolio.Clear();
                    this.htFolio = null;
                }
                // Deleted header: its key is read from the Original version, since a deleted row
                // has no current values, and every folio of the booking is deleted.
                if (ht_booking.DataTable.Rows[0].RowState == DataRowState.Deleted)
                {
                    this.htFolio = new Ht_Folio(this.GARRERIAMain, this.DataSet, ht_booking.DataTable.Rows[0]["PR_KEY", DataRowVersion.Original], FolioUseIn.Normal);
                    this.htFolio.LoadData();
                    this.htFolio.DeleteAll();
                }
                else if (ht_booking.DataTable.Rows[0].RowState == DataRowState.Added)
                {
                    // New header: anything stored under this key is loaded and deleted, then one
                    // folio per booked room is built from each live line.
                    this.htFolio = new Ht_Folio(this.GARRERIAMain, this.DataSet, ht_booking.GetValue(0, "PR_KEY"), FolioUseIn.Normal);
                    this.htFolio.LoadData();
                    this.htFolio.DeleteAll();
                    foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                    {
                        if (rowBookingDetail.RowState != DataRowState.Deleted)
                        {
                            int quantity = Convert.ToInt32(rowBookingDetail["QUANTITY"]);
                            // Lines with QUANTITY 0 or less get no folios. This also keeps the
                            // divisions below from dividing by 0.
                            if (quantity > 0)
                            {
                                int pax = Convert.ToInt32(rowBookingDetail["PAX"]);
                                // Spreads the pax over the rooms, giving the remainder one each to
                                // the first folios. Example: PAX 7 and QUANTITY 3 give 2 each with
                                // a remainder of 1, so the folios get 3, 2 and 2 guests.
                                int paxToFolio = pax / quantity;
                                int paxToModFolio = pax % quantity;
                                for (int i = 0; i < quantity; i++)
                                {
                                    int quantityGuest = paxToFolio;
                                    DataRow rowFolio = this.htFolio.AddNew();
                                    rowFolio["TRAN_ID"] = this.TranId;
                                    // These header values are the same set that the
                                    // modified-header branch copies onto folios again on later
                                    // saves.
                                    rowFolio["TRAN_NO"] = ht_booking.DataTable.Rows[0]["TRAN_NO"];
                                    rowFolio["BOOKING_TYPE"] = ht_booking.DataTable.Rows[0]["BOOKING_TYPE"];
                                    rowFolio["ARRIVE_DATE"] = ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                                    rowFolio["DEPART_DATE"] = ht_booking.DataTable.Rows[0]["DEPART_DATE"];
                                    rowFolio["RELEASE_DAYS"] = ht_booking.DataTable.Rows[0]["RELEASE_DAYS"];
                                    rowFolio["RELEASE_DATE"] = ht_booking.DataTable.Rows[0]["RELEASE_DATE"];
                                    rowFolio["MARKET_ID"] = ht_booking.DataTable.Rows[0]["MARKET_ID"];
                                    rowFolio["SEASON_ID"] = ht_booking.DataTable.Rows[0]["SEASON_ID"];
                                    rowFolio["RATE_TYPE_ID"] = ht_booking.DataTable.Rows[0]["RATE_TYPE_ID"];
                                    rowFolio["DISCOUNT_TYPE"] = ht_booking.DataTable.Rows[0]["DISCOUNT_TYPE"];
                                    rowFolio["DISCOUNT_RATE"] = ht_booking.DataTable.Rows[0]["DISCOUNT_RATE"];
                                    rowFolio["COMMISSION_TYPE"] = ht_booking.DataTable.Rows[0]["COMMISSION_TYPE"];
                                    rowFolio["COMMISSION_RATE"] = ht_booking.DataTable.Rows[0]["COMMISSION_RATE"];
                                    rowFolio["VAT_TAX_ID"] = ht_booking.DataTable.Rows[0]["VAT_TAX_ID"];
                                    rowFolio["VAT_TAX_RATE"] = ht_booking.DataTable.Rows[0]["VAT_TAX_RATE"];
                                    rowFolio["SERVICE_RATE"] = ht_booking.DataTable.Rows[0]["SERVICE_RATE"];
                                    rowFolio["PR_DETAIL_ID"] = ht_booking.DataTable.Rows[0]["PR_DETAIL_ID"];
                                    rowFolio["FIRST_NAME"] = ht_booking.DataTable.Rows[0]["FIRST_NAME"];
                                    rowFolio["LAST_NAME"] = ht_booking.DataTable.Rows[0]["LAST_NAME"];
                                    rowFolio["ADDRESS"] = ht_booking.DataTable.Rows[0]["ADDRESS"];
                                    rowFolio["COUNTRY_ID"] = ht_booking.DataTable.Rows[0]["COUNTRY_ID"];
                                    rowFolio["PHONE"] = ht_booking.DataTable.Rows[0]["PHONE"];
                                    rowFolio["FAX"] = ht_booking.DataTable.Rows[0]["FAX"];
                                    rowFolio["EMAIL"] = ht_booking.DataTable.Rows[0]["EMAIL"];
                                    rowFolio["CURRENCY_ID"] = ht_booking.DataTable.Rows[0]["CURRENCY_ID"];
                                    rowFolio["EXCHANGE_RATE"] = ht_booking.DataTable.Rows[0]["EXCHANGE_RATE"];
                                    rowFolio["COMMENTS"] = ht_booking.DataTable.Rows[0]["COMMENTS"];
                                    rowFolio["ROOM_CLASS_ID"] = rowBookingDetail["ROOM_CLASS_ID"];
                                    rowFolio["DESCRIPTION"] = rowBookingDetail["DESCRIPTION"];
                                    rowFolio["NUM_DAYS"] = rowBookingDetail["NUM_DAYS"];
                                    rowFolio["UNIT_PRICE"] = rowBookingDetail["UNIT_PRICE"];
                                    rowFolio["UNIT_PRICE_ORIG"] = rowBookingDetail["UNIT_PRICE_ORIG"];
                                    // Each folio gets an equal share of the line's amounts. The
                                    // decimal division is not rounded here, so 1000 over 3 rooms
                                    // stores 333.333… on each folio.
                                    rowFolio["AMOUNT"] = (decimal)rowBookingDetail["AMOUNT"] / quantity;
                                    rowFolio["AMOUNT_ORIG"] = (decimal)rowBookingDetail["AMOUNT_ORIG"] / quantity;
                                    rowFolio["DISCOUNT_AMOUNT"] = (decimal)rowBookingDetail["DISCOUNT_AMOUNT"] / quantity;
                                    rowFolio["DISCOUNT_AMOUNT_ORIG"] = (decimal)rowBookingDetail["DISCOUNT_AMOUNT_ORIG"] / quantity;
                                    rowFolio["COMMISSION_AMOUNT"] = (decimal)rowBookingDetail["COMMISSION_AMOUNT"] / quantity;
                                    rowFolio["COMMISSION_AMOUNT_ORIG"] = (decimal)rowBookingDetail["COMMISSION_AMOUNT_ORIG"] / quantity;
                                    rowFolio["SERVICE_AMOUNT"] = (decimal)rowBookingDetail["SERVICE_AMOUNT"] / quantity;
                                    rowFolio["SERVICE_AMOUNT_ORIG"] = (decimal)rowBookingDetail["SERVICE_AMOUNT_ORIG"] / quantity;
                                    rowFolio["VAT_TAX_AMOUNT"] = (decimal)rowBookingDetail["VAT_TAX_AMOUNT"] / quantity;
                                    rowFolio["VAT_TAX_AMOUNT_ORIG"] = (decimal)rowBookingDetail["VAT_TAX_AMOUNT_ORIG"] / quantity;
                                    rowFolio["TOTAL_AMOUNT"] = (decimal)rowBookingDetail["TOTAL_AMOUNT"] / quantity;
                                    rowFolio["TOTAL_AMOUNT_ORIG"] = (decimal)rowBookingDetail["TOTAL_AMOUNT_ORIG"] / quantity;
                                    // Links the folio to its detail line. Later saves find, update
                                    // and delete a line's folios through this key.
                                    rowFolio["PR_KEY_BOOKING_DETAIL"] = rowBookingDetail["PR_KEY"];
                                    // Only the first pax % quantity folios take an extra guest.
                                    if (paxToModFolio > 0)
                                    {
                                        quantityGuest++;
                                        paxToModFolio--;
                                    }
                                    rowFolio["PAX"] = quantityGuest;

                                    // Creates one placeholder guest per pax: a HT_FOLIO_GUEST row
                                    // and a DM_GUEST row that share a newly generated GUEST_ID.
                                    // Each carries the booking's name, country and stay dates,
                                    // with today's date in the personal date fields. The first
                                    // guest of each folio is marked primary; a folio whose share
                                    // is 0 gets no guest.
                                    for (int j = 0; j < quantityGuest; j++)
                                    {
                                        string guest_id = GARRERIAMain.TableManager.GenerateNewId("DM_GUEST");
                                        DataRow rowFolioGuest = htFolio.DataSet.Tables["HT_FOLIO_GUEST"].NewRow();
                                        rowFolioGuest["PR_KEY"] = Guid.NewGuid();
                                        // Links the guest row to its folio by the folio's PR_KEY.
                                        rowFolioGuest["FR_KEY"] = rowFolio["PR_KEY"];
                                        rowFolioGuest["GUEST_ID"] = guest_id;
                                        rowFolioGuest["GUEST_ARRIVE_DATE"] = ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                                        rowFolioGuest["GUEST_DEPART_DATE"] = ht_booking.DataTable.Rows[0]["DEPART_DATE"];
                                        rowFolioGuest["GUEST_ARRIVE_HOUR"] = 0;
                                        rowFolioGuest["GUEST_ARRIVE_MINUTE"] = 0;
                                        rowFolioGuest["GUEST_DEPART_HOUR"] = 0;
                                        rowFolioGuest["GUEST_DEPART_MINUTE"] = 0;
                                        // New guests start in BOOKING status. The status sync on
                                        // later saves can move them to NOSHOW or CANCEL.
                                        rowFolioGuest["GUEST_STATUS"] = FolioStatus.BOOKING.ToString();
                                        rowFolioGuest["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                                        htFolio.DataSet.Tables["HT_FOLIO_GUEST"].Rows.Add(rowFolioGuest);
                                        DataRow rowGuest = htFolio.DataSet.Tables["DM_GUEST"].NewRow();
                                        rowGuest["GUEST_ID"] = guest_id;
                                        rowGuest["GUEST_FIRST_NAME"] = rowFolio["FIRST_NAME"];
                                        rowGuest["GUEST_LAST_NAME"] = rowFolio["LAST_NAME"];
                                        rowGuest["GUEST_TITLE"] = string.Empty;
                                        rowGuest["GUEST_CLASS_ID"] = GARRERIAMain.SystemVars.GetSystemVar("DEFAULT_GUEST_CLASS_ID");
                                        rowGuest["GUEST_ADDRESS"] = string.Empty;
                                        rowGuest["COUNTRY_ID"] = ht_booking.DataTable.Rows[0]["COUNTRY_ID"];
                                        rowGuest["NATIONALITY_ID"] = string.Empty;
                                        rowGuest["RELIGION_ID"] = string.Empty;
                                        rowGuest["EMAIL"] = string.Empty;
                                        rowGuest["PHONE"] = string.Empty;
                                        rowGuest["FAX"] = string.Empty;
                                        rowGuest["GENDER"] = Gender.Male.ToString();
                                        rowGuest["DOB"] = DateTime.Today;
                                        rowGuest["IDENTITY_TYPE"] = string.Empty;
                                        rowGuest["IDENTITY_NO"] = string.Empty;
                                        rowGuest["IDENTITY_DATE"] = DateTime.Today;
                                        rowGuest["VISA_NO"] = string.Empty;
                                        rowGuest["VISA_DATE"] = DateTime.Today;
                                        rowGuest["VISA_EXPIRE_DATE"] = DateTime.Today;
                                        if (j == 0)
                                        {
                                            rowGuest["IS_PRIMARY"] = 1;
                                        }
                                        else
                                        {
                                            rowGuest["IS_PRIMARY"] = 0;
                                        }
                                        htFolio.DataSet.Tables["DM_GUEST"].Rows.Add(rowGuest);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Existing header, whether modified or unchanged: the booking's folios are
                    // loaded and reconciled line by line according to each line's row state.
                    this.htFolio = new Ht_Folio(this.GARRERIAMain, this.DataSet, ht_booking.GetValue(0, "PR_KEY"), FolioUseIn.Normal);
                    this.htFolio.LoadData();
                    foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                    {
                        // A deleted line's folios are found by its Original PR_KEY. They are
                        // deleted together with their folio guests, those guests' DM_GUEST
                        // records, and their billing and payment rows.
                        if (rowBookingDetail.RowState == DataRowState.Deleted)
                        {
                            foreach (DataRow rowFolio in htFolio.DataTable.Rows)
                            {
                                if (rowFolio.RowState != DataRowState.Deleted && rowFolio["PR_KEY_BOOKING_DETAIL"].Equals(rowBookingDetail["PR_KEY", DataRowVersion.Original]))
                                {
                                    object folioKey = rowFolio["PR_KEY"];
                                    rowFolio.Delete();
                                    // Each folio guest is deleted along with the DM_GUEST row that
                                    // shares its GUEST_ID.
                                    foreach (DataRow row in htFolio.DataSet.Tables["HT_FOLIO_GUEST"].Rows)
                                    {
                                        if (row.RowState != DataRowState.Deleted && row["FR_KEY"].Equals(folioKey))
                                        {
                                            string guest_id = (string)row["GUEST_ID"];
                                            row.Delete();
                                            foreach (DataRow rowGuest in htFolio.DataSet.Tables["DM_GUEST"].Rows)
                                            {
                                                if (rowGuest.RowState != DataRowState.Deleted && ((string)rowGuest["GUEST_ID"]) == guest_id)
                                                {
                                                    rowGuest.Delete();
                                                }
                                            }

                                        }
                                    }
                                    // The folio's billing and payment rows are deleted too,
                                    // matched by FR_KEY.
                                    foreach (DataRow row in htFolio.DataSet.Tables["HT_FOLIO_BILLING"].Rows)
                                    {
                                        if (row.RowState != DataRowState.Deleted && row["FR_KEY"].Equals(folioKey))
                                        {
                                            row.Delete();
                                        }
                                    }
                                    foreach (DataRow row in htFolio.DataSet.Tables["HT_FOLIO_PAYMENT"].Rows)
                                    {
                                        if (row.RowState != DataRowState.Deleted && row["FR_KEY"].Equals(folioKey))
                                        {
                                            row.Delete();
                                        }
                                    }

                                }
                            }
                        }
                        else if (rowBookingDetail.RowState == DataRowState.Modified || rowBookingDetail.RowState == DataRowState.Added)
                        {
                            // Current values, compared below with the loaded ones.
                            int quantity = Convert.ToInt32(rowBookingDetail["QUANTITY"]);
                            int pax = Convert.ToInt32(rowBookingDetail["PAX"]);
                            // Folios are built for a new line, and rebuilt only when QUANTITY or PAX
                            // differs from the loaded value. Any other change to the line leaves the
                            // existing folios and their guests as they are.
                            if (rowBookingDetail.RowState == DataRowState.Added ||
                                quantity != Convert.ToInt32(rowBookingDetail["QUANTITY", DataRowVersion.Original]) ||
                                pax != Convert.ToInt32(rowBookingDetail["PAX", DataRowVersion.Original]))
                            {
                                // The line's current folios are removed with everything attached
                                // before the rebuild. A change of QUANTITY from 3 to 2 thus leaves
                                // two fresh folios rather than three old ones, and any billing or
                                // payment on the old folios is deleted too.
                                foreach (DataRow rowFolio in htFolio.DataTable.Rows)
                                {
                                    if (rowFolio.RowState != DataRowState.Deleted && rowFolio["PR_KEY_BOOKING_DETAIL"].Equals(rowBookingDetail["PR_KEY"]))
                                    {
                                        object folioKey = rowFolio["PR_KEY"];
                                        rowFolio.Delete();
                                        foreach (DataRow row in htFolio.DataSet.Tables["HT_FOLIO_GUEST"].Rows)
                                        {
                                            if (row.RowState != DataRowState.Deleted && row["FR_KEY"].Equals(folioKey))
                                            {
                                                string guest_id = (string)row["GUEST_ID"];
                                                row.Delete();
                                                foreach (DataRow rowGuest in htFolio.DataSet.Tables["DM_GUEST"].Rows)
                                                {
                                                    if (rowGuest.RowState != DataRowState.Deleted && ((string)rowGuest["GUEST_ID"]) == guest_id)
                                                    {
                                                        rowGuest.Delete();
                                                    }
                                                }

                                            }
                                        }
                                        foreach (DataRow row in htFolio.DataSet.Tables["HT_FOLIO_BILLING"].Rows)
                                        {
                                            if (row.RowState != DataRowState.Deleted && row["FR_KEY"].Equals(folioKey))
                                            {
                                                row.Delete();
                                            }
                                        }
                                        foreach (DataRow row in htFolio.DataSet.Tables["HT_FOLIO_PAYMENT"].Rows)
                                        {
                                            if (row.RowState != DataRowState.Deleted && row["FR_KEY"].Equals(folioKey))
                                            {
                                                row.Delete();
                                            }
                                        }

                                    }
                                }

                                // The rebuild uses the same split as the new-booking branch. A new
                                // QUANTITY of 0 leaves the line with no folios.
                                if (quantity > 0)
                                {
                                    int paxToFolio = pax / quantity;
                                    int paxToModFolio = pax % quantity;
                                    for (int i = 0; i < quantity; i++)
                                    {
                                        int quantityGuest = paxToFolio;
                                        DataRow rowFolio = this.htFolio.AddNew();
                                        rowFolio["TRAN_ID"] = this.TranId;
                                        rowFolio["TRAN_NO"] = ht_booking.DataTable.Rows[0]["TRAN_NO"];
                                        rowFolio["BOOKING_TYPE"] = ht_booking.DataTable.Rows[0]["BOOKING_TYPE"];
                                        rowFolio["ARRIVE_DATE"] = ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                                        rowFolio["DEPART_DATE"] = ht_booking.DataTable.Rows[0]["DEPART_DATE"];
                                        rowFolio["RELEASE_DAYS"] = ht_booking.DataTable.Rows[0]["RELEASE_DAYS"];
                                        rowFolio["RELEASE_DATE"] = ht_booking.DataTable.Rows[0]["RELEASE_DATE"];
                                        rowFolio["MARKET_ID"] = ht_booking.DataTable.Rows[0]["MARKET_ID"];
                                        rowFolio["SEASON_ID"] = ht_booking.DataTable.Rows[0]["SEASON_ID"];
                                        rowFolio["RATE_TYPE_ID"] = ht_booking.DataTable.Rows[0]["RATE_TYPE_ID"];
                                        rowFolio["DISCOUNT_TYPE"] = ht_booking.DataTable.Rows[0]["DISCOUNT_TYPE"];
                                        rowFolio["DISCOUNT_RATE"] = ht_booking.DataTable.Rows[0]["DISCOUNT_RATE"];
                                        rowFolio["COMMISSION_TYPE"] = ht_booking.DataTable.Rows[0]["COMMISSION_TYPE"];
                                        rowFolio["COMMISSION_RATE"] = ht_booking.DataTable.Rows[0]["COMMISSION_RATE"];
                                        rowFolio["VAT_TAX_ID"] = ht_booking.DataTable.Rows[0]["VAT_TAX_ID"];
                                        rowFolio["VAT_TAX_RATE"] = ht_booking.DataTable.Rows[0]["VAT_TAX_RATE"];
                                        rowFolio["SERVICE_RATE"] = ht_booking.DataTable.Rows[0]["SERVICE_RATE"];
                                        rowFolio["PR_DETAIL_ID"] = ht_booking.DataTable.Rows[0]["PR_DETAIL_ID"];
                                        rowFolio["FIRST_NAME"] = ht_booking.DataTable.Rows[0]["FIRST_NAME"];
                                        rowFolio["LAST_NAME"] = ht_booking.DataTable.Rows[0]["LAST_NAME"];
                                        rowFolio["ADDRESS"] = ht_booking.DataTable.Rows[0]["ADDRESS"];
                                        rowFolio["COUNTRY_ID"] = ht_booking.DataTable.Rows[0]["COUNTRY_ID"];
                                        rowFolio["PHONE"] = ht_booking.DataTable.Rows[0]["PHONE"];
                                        rowFolio["FAX"] = ht_booking.DataTable.Rows[0]["FAX"];
                                        rowFolio["EMAIL"] = ht_booking.DataTable.Rows[0]["EMAIL"];
                                        rowFolio["CURRENCY_ID"] = ht_booking.DataTable.Rows[0]["CURRENCY_ID"];
                                        rowFolio["EXCHANGE_RATE"] = ht_booking.DataTable.Rows[0]["EXCHANGE_RATE"];
                                        rowFolio["COMMENTS"] = ht_booking.DataTable.Rows[0]["COMMENTS"];
                                        rowFolio["ROOM_CLASS_ID"] = rowBookingDetail["ROOM_CLASS_ID"];
                                        rowFolio["DESCRIPTION"] = rowBookingDetail["DESCRIPTION"];
                                        rowFolio["NUM_DAYS"] = rowBookingDetail["NUM_DAYS"];
                                        rowFolio["UNIT_PRICE"] = rowBookingDetail["UNIT_PRICE"];
                                        rowFolio["UNIT_PRICE_ORIG"] = rowBookingDetail["UNIT_PRICE_ORIG"];
                                        rowFolio["AMOUNT"] = (decimal)rowBookingDetail["AMOUNT"] / quantity;
                                        rowFolio["AMOUNT_ORIG"] = (decimal)rowBookingDetail["AMOUNT_ORIG"] / quantity;
                                        rowFolio["DISCOUNT_AMOUNT"] = (decimal)rowBookingDetail["DISCOUNT_AMOUNT"] / quantity;
                                        rowFolio["DISCOUNT_AMOUNT_ORIG"] = (decimal)rowBookingDetail["DISCOUNT_AMOUNT_ORIG"] / quantity;
                                        rowFolio["COMMISSION_AMOUNT"] = (decimal)rowBookingDetail["COMMISSION_AMOUNT"] / quantity;
                                        rowFolio["COMMISSION_AMOUNT_ORIG"] = (decimal)rowBookingDetail["COMMISSION_AMOUNT_ORIG"] / quantity;
                                        rowFolio["SERVICE_AMOUNT"] = (decimal)rowBookingDetail["SERVICE_AMOUNT"] / quantity;
                                        rowFolio["SERVICE_AMOUNT_ORIG"] = (decimal)rowBookingDetail["SERVICE_AMOUNT_ORIG"] / quantity;
                                        rowFolio["VAT_TAX_AMOUNT"] = (decimal)rowBookingDetail["VAT_TAX_AMOUNT"] / quantity;
                                        rowFolio["VAT_TAX_AMOUNT_ORIG"] = (decimal)rowBookingDetail["VAT_TAX_AMOUNT_ORIG"] / quantity;
                                        rowFolio["TOTAL_AMOUNT"] = (decimal)rowBookingDetail["TOTAL_AMOUNT"] / quantity;
                                        rowFolio["TOTAL_AMOUNT_ORIG"] = (decimal)rowBookingDetail["TOTAL_AMOUNT_ORIG"] / quantity;
                                        rowFolio["PR_KEY_BOOKING_DETAIL"] = rowBookingDetail["PR_KEY"];
                                        if (paxToModFolio > 0)
                                        {
                                            quantityGuest++;
                                            paxToModFolio--;
                                        }
                                        rowFolio["PAX"] = quantityGuest;
                                        for (int j = 0; j < quantityGuest; j++)
                                        {
                                            string guest_id = GARRERIAMain.TableManager.GenerateNewId("DM_GUEST");
                                            DataRow rowFolioGuest = htFolio.DataSet.Tables["HT_FOLIO_GUEST"].NewRow();
                                            rowFolioGuest["PR_KEY"] = Guid.NewGuid();
                                            rowFolioGuest["FR_KEY"] = rowFolio["PR_KEY"];
                                            rowFolioGuest["GUEST_ID"] = guest_id;
                                            rowFolioGuest["GUEST_ARRIVE_DATE"] = ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                                            rowFolioGuest["GUEST_DEPART_DATE"] = ht_booking.DataTable.Rows[0]["DEPART_DATE"];
                                            rowFolioGuest["GUEST_ARRIVE_HOUR"] = 0;
                                            rowFolioGuest["GUEST_ARRIVE_MINUTE"] = 0;
                                            rowFolioGuest["GUEST_DEPART_HOUR"] = 0;
                                            rowFolioGuest["GUEST_DEPART_MINUTE"] = 0;
                                            rowFolioGuest["GUEST_STATUS"] = FolioStatus.BOOKING.ToString();
                                            rowFolioGuest["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                                            htFolio.DataSet.Tables["HT_FOLIO_GUEST"].Rows.Add(rowFolioGuest);
                                            DataRow rowGuest = htFolio.DataSet.Tables["DM_GUEST"].NewRow();
                                            rowGuest["GUEST_ID"] = guest_id;
                                            rowGuest["GUEST_FIRST_NAME"] = rowFolio["FIRST_NAME"];
                                            rowGuest["GUEST_LAST_NAME"] = rowFolio["LAST_NAME"];
                                            rowGuest["GUEST_TITLE"] = string.Empty;
                                            rowGuest["GUEST_CLASS_ID"] = GARRERIAMain.SystemVars.GetSystemVar("DEFAULT_GUEST_CLASS_ID");
                                            rowGuest["GUEST_ADDRESS"] = string.Empty;
                                            rowGuest["COUNTRY_ID"] = ht_booking.DataTable.Rows[0]["COUNTRY_ID"];
                                            rowGuest["NATIONALITY_ID"] = string.Empty;
                                            rowGuest["RELIGION_ID"] = string.Empty;
                                            rowGuest["EMAIL"] = string.Empty;
                                            rowGuest["PHONE"] = string.Empty;
                                            rowGuest["FAX"] = string.Empty;
                                            rowGuest["GENDER"] = Gender.Male;
                                            rowGuest["DOB"] = DateTime.Today;
                                            rowGuest["IDENTITY_TYPE"] = string.Empty;
                                            rowGuest["IDENTITY_NO"] = string.Empty;
                                            rowGuest["IDENTITY_DATE"] = DateTime.Today;
                                            rowGuest["VISA_NO"] = string.Empty;
                                            rowGuest["VISA_DATE"] = DateTime.Today;
                                            rowGuest["VISA_EXPIRE_DATE"] = DateTime.Today;
                                            if (j == 0)
                                            {
                                                rowGuest["IS_PRIMARY"] = 1;
                                            }
                                            else
                                            {
                                                rowGuest["IS_PRIMARY"] = 0;
                                            }
                                            htFolio.DataSet.Tables["DM_GUEST"].Rows.Add(rowGuest);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Runs only when the header itself changed. Header and line values are then
                    // copied onto every live folio of every live line, including folios just
                    // rebuilt above, and amounts are divided again by the line's current QUANTITY.
                    if (ht_booking.DataTable.Rows[0].RowState == DataRowState.Modified)
                    {
                        foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                        {
                            if (rowBookingDetail.RowState != DataRowState.Deleted)
                            {
                                int quantity = Convert.ToInt32(rowBookingDetail["QUANTITY"]);
                                foreach (DataRow rowFolio in htFolio.DataTable.Rows)
                                {
                                    if (rowFolio.RowState != DataRowState.Deleted && rowFolio["PR_KEY_BOOKING_DETAIL"].Equals(rowBookingDetail["PR_KEY"]))
                                    {
                                        rowFolio["BOOKING_TYPE"] = ht_booking.DataTable.Rows[0]["BOOKING_TYPE"];
                                        rowFolio["ARRIVE_DATE"] = ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                                        rowFolio["DEPART_DATE"] = ht_booking.DataTable.Rows[0]["DEPART_DATE"];
                                        rowFolio["RELEASE_DAYS"] = ht_booking.DataTable.Rows[0]["RELEASE_DAYS"];
                                        rowFolio["RELEASE_DATE"] = ht_booking.DataTable.Rows[0]["RELEASE_DATE"];
                                        rowFolio["MARKET_ID"] = ht_booking.DataTable.Rows[0]["MARKET_ID"];
                                        rowFolio["SEASON_ID"] = ht_booking.DataTable.Rows[0]["SEASON_ID"];
                                        rowFolio["RATE_TYPE_ID"] = ht_booking.DataTable.Rows[0]["RATE_TYPE_ID"];
                                        rowFolio["DISCOUNT_TYPE"] = ht_booking.DataTable.Rows[0]["DISCOUNT_TYPE"];
                                        rowFolio["DISCOUNT_RATE"] = ht_booking.DataTable.Rows[0]["DISCOUNT_RATE"];
                                        rowFolio["COMMISSION_TYPE"] = ht_booking.DataTable.Rows[0]["COMMISSION_TYPE"];
                                        rowFolio["COMMISSION_RATE"] = ht_booking.DataTable.Rows[0]["COMMISSION_RATE"];
                                        rowFolio["VAT_TAX_ID"] = ht_booking.DataTable.Rows[0]["VAT_TAX_ID"];
                                        rowFolio["VAT_TAX_RATE"] = ht_booking.DataTable.Rows[0]["VAT_TAX_RATE"];
                                        rowFolio["SERVICE_RATE"] = ht_booking.DataTable.Rows[0]["SERVICE_RATE"];
                                        rowFolio["PR_DETAIL_ID"] = ht_booking.DataTable.Rows[0]["PR_DETAIL_ID"];
                                        rowFolio["FIRST_NAME"] = ht_booking.DataTable.Rows[0]["FIRST_NAME"];
                                        rowFolio["LAST_NAME"] = ht_booking.DataTable.Rows[0]["LAST_NAME"];
                                        rowFolio["ADDRESS"] = ht_booking.DataTable.Rows[0]["ADDRESS"];
                                        rowFolio["COUNTRY_ID"] = ht_booking.DataTable.Rows[0]["COUNTRY_ID"];
                                        rowFolio["PHONE"] = ht_booking.DataTable.Rows[0]["PHONE"];
                                        rowFolio["FAX"] = ht_booking.DataTable.Rows[0]["FAX"];
                                        rowFolio["EMAIL"] = ht_booking.DataTable.Rows[0]["EMAIL"];
                                        rowFolio["CURRENCY_ID"] = ht_booking.DataTable.Rows[0]["CURRENCY_ID"];
                                        rowFolio["EXCHANGE_RATE"] = ht_booking.DataTable.Rows[0]["EXCHANGE_RATE"];
                                        rowFolio["COMMENTS"] = ht_booking.DataTable.Rows[0]["COMMENTS"];
                                        rowFolio["ROOM_CLASS_ID"] = rowBookingDetail["ROOM_CLASS_ID"];
                                        rowFolio["DESCRIPTION"] = rowBookingDetail["DESCRIPTION"];
                                        rowFolio["NUM_DAYS"] = rowBookingDetail["NUM_DAYS"];
                                        rowFolio["UNIT_PRICE"] = rowBookingDetail["UNIT_PRICE"];
                                        rowFolio["UNIT_PRICE_ORIG"] = rowBookingDetail["UNIT_PRICE_ORIG"];
                                        rowFolio["AMOUNT"] = (decimal)rowBookingDetail["AMOUNT"] / quantity;
                                        rowFolio["AMOUNT_ORIG"] = (decimal)rowBookingDetail["AMOUNT_ORIG"] / quantity;
                                        rowFolio["DISCOUNT_AMOUNT"] = (decimal)rowBookingDetail["DISCOUNT_AMOUNT"] / quantity;
                                        rowFolio["DISCOUNT_AMOUNT_ORIG"] = (decimal)rowBookingDetail["DISCOUNT_AMOUNT_ORIG"] / quantity;
                                        rowFolio["COMMISSION_AMOUNT"] = (decimal)rowBookingDetail["COMMISSION_AMOUNT"] / quantity;
                                        rowFolio["COMMISSION_AMOUNT_ORIG"] = (decimal)rowBookingDetail["COMMISSION_AMOUNT_ORIG"] / quantity;
                                        rowFolio["SERVICE_AMOUNT"] = (decimal)rowBookingDetail["SERVICE_AMOUNT"] / quantity;
                                        rowFolio["SERVICE_AMOUNT_ORIG"] = (decimal)rowBookingDetail["SERVICE_AMOUNT_ORIG"] / quantity;
                                        rowFolio["VAT_TAX_AMOUNT"] = (decimal)rowBookingDetail["VAT_TAX_AMOUNT"] / quantity;
                                        rowFolio["VAT_TAX_AMOUNT_ORIG"] = (decimal)rowBookingDetail["VAT_TAX_AMOUNT_ORIG"] / quantity;
                                        rowFolio["TOTAL_AMOUNT"] = (decimal)rowBookingDetail["TOTAL_AMOUNT"] / quantity;
                                        rowFolio["TOTAL_AMOUNT_ORIG"] = (decimal)rowBookingDetail["TOTAL_AMOUNT_ORIG"] / quantity;
                                        // Checked-in and checked-out folios keep their status.
                                        // Otherwise a NoShow booking marks the folio and its
                                        // guests NOSHOW, Cancel marks them CANCEL, and any other
                                        // booking status sets them back to BOOKING.
                                        if ((string)rowFolio["STATUS"] != FolioStatus.CHECKIN.ToString() && (string)rowFolio["STATUS"] != FolioStatus.CHECKOUT.ToString())
                                        {
                                            if ((string)ht_booking.DataTable.Rows[0]["STATUS"] == BookingStatus.NoShow.ToString())
                                            {
                                                rowFolio["STATUS"] = FolioStatus.NOSHOW.ToString();
                                                foreach (DataRow rowGuest in htFolio.DataSet.Tables["HT_FOLIO_GUEST"].Rows)
                                                {
                                                    if (rowGuest.RowState != DataRowState.Deleted && rowGuest["FR_KEY"].Equals(rowFolio["PR_KEY"]))
                                                    {
                                                        rowGuest["GUEST_STATUS"] = FolioStatus.NOSHOW.ToString();
                                                    }
                                                }

                                            }
                                            else if ((string)ht_booking.DataTable.Rows[0]["STATUS"] == BookingStatus.Cancel.ToString())
                                            {
                                                rowFolio["STATUS"] = FolioStatus.CANCEL.ToString();
                                                foreach (DataRow rowGuest in htFolio.DataSet.Tables["HT_FOLIO_GUEST"].Rows)
                                                {
                                                    if (rowGuest.RowState != DataRowState.Deleted && rowGuest["FR_KEY"].Equals(rowFolio["PR_KEY"]))
                                                    {
                                                        rowGuest["GUEST_STATUS"] = FolioStatus.CANCEL.ToString();
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                rowFolio["STATUS"] = FolioStatus.BOOKING.ToString();
                                                foreach (DataRow row in htFolio.DataSet.Tables["HT_FOLIO_GUEST"].Rows)
                                                {
                                                    if (row.RowState != DataRowState.Deleted && row["FR_KEY"].Equals(rowFolio["PR_KEY"]))
                                                    {
                                                        row["GUEST_STATUS"] = FolioStatus.BOOKING.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        // Ends the edit on the folio row before moving to the
                                        // next.
                                        rowFolio.EndEdit();
                                    }
                                }
                            }
                        }
                        // Every live folio guest row is moved to the header's arrival and
                        // departure dates. Per-guest dates set earlier are therefore overwritten
                        // whenever the header changes.
                        foreach (DataRow rowFolioGuest in htFolio.DataSet.Tables["HT_FOLIO_GUEST"].Rows)
                        {
                            if (rowFolioGuest.RowState != DataRowState.Deleted)
                            {
                                rowFolioGuest["GUEST_ARRIVE_DATE"] = ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                                rowFolioGuest["GUEST_DEPART_DATE"] = ht_booking.DataTable.Rows[0]["DEPART_DATE"];
                                rowFolioGuest.EndEdit();
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Writes an audit entry of TRAN_ID, TRAN_DATE and TRAN_NO joined by commas when logging is
        /// on. An Added header logs ADD and any other valid header logs EDIT. A header that
        /// IsValidRow rejects logs DELETE using Original values, the only ones a deleted row still
        /// has.
        /// </summary>
        void DoLogging()
        {
            if (!IsLogging)
                return;
            if (ht_booking.DataTable.Rows.Count > 0)
            {
                DataRow row = ht_booking.DataTable.Rows[0];
                if (ht_booking.IsValidRow(row))
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"] + "," + row["TRAN_NO"]);
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"] + "," + row["TRAN_NO"]);
                    }
                }
                else
                {
                    Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + row["TRAN_DATE", DataRowVersion.Original] + "," + row["TRAN_NO", DataRowVersion.Original]);

                }
            }

        }
        /// <summary>
        /// Runs inside the base save with its transaction. Folios prepared by UpdateDataFolio are
        /// written in the same transaction as the booking, and then the action is logged.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            if (this.htFolio != null)
            {
                this.htFolio.UpdateData(this.DataSet, tran);
            }
            DoLogging();
        }
        /// <summary>
        /// Folios are reconciled before the base save because UpdateDataFolio reads the row states
        /// and Original values of the header and lines. When nothing has changed, no folio rebuild
        /// takes place.
        /// </summary>
        public override void UpdateData()
        {
            if (this.HasChanged())
            {
                UpdateDataFolio();
            }
            base.UpdateData();
        }
        /// <summary>
        /// Fetches the room rate for each valid line from the header's SEASON_ID, MARKET_ID,
        /// PR_DETAIL_ID, RATE_TYPE_ID and CURRENCY_ID, the line's room class, TRAN_DATE and
        /// ARRIVE_DATE. A nonzero rate becomes UNIT_PRICE_ORIG, the formulas depending on it are
        /// rerun and the line is converted by the exchange rate.
        /// </summary>
        public void GetHTRate()
        {
            if (ht_booking.IsValidRow(0))
            {
                if (mHT_Rate == null)
                {
                    mHT_Rate = new HT_Rate(GARRERIAMain);
                }
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (ht_booking_detail.IsValidRow(rowBookingDetail))
                    {
                        decimal unitprice = mHT_Rate.GetHTRate(ht_booking.GetValue("SEASON_ID").ToString(), ht_booking.GetValue("MARKET_ID").ToString(),
                            ht_booking.GetValue("PR_DETAIL_ID").ToString(), ht_booking.GetValue("RATE_TYPE_ID").ToString(),
                            rowBookingDetail["ROOM_CLASS_ID"].ToString(), ht_booking.GetValue("CURRENCY_ID").ToString(),
                            (DateTime)ht_booking.GetValue("TRAN_DATE"), (DateTime)ht_booking.GetValue("ARRIVE_DATE"));
                        // A rate of 0 is taken as no rate found and leaves the line's current
                        // price and amounts alone.
                        if (unitprice != 0)
                        {
                            rowBookingDetail["UNIT_PRICE_ORIG"] = unitprice;
                            this.ColumnValueChanged(rowBookingDetail, "UNIT_PRICE_ORIG");
                            this.ColumnValueChanged(rowBookingDetail);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rate for one room class on a given night. It uses the same header inputs but takes the
        /// night's date in place of ARRIVE_DATE, and returns 0 without a valid header. The nightly
        /// AMOUNT_ORIG sum and PrepareSplitPrice use it.
        /// </summary>
        private decimal GetHTRate(string roomclassid, DateTime datecharge)
        {
            if (!ht_booking.IsValidRow(0))
                return 0;
            if (mHT_Rate == null)
            {
                mHT_Rate = new HT_Rate(GARRERIAMain);
            }
            return mHT_Rate.GetHTRate(ht_booking.GetValue("SEASON_ID").ToString(), ht_booking.GetValue("MARKET_ID").ToString(),
                ht_booking.GetValue("PR_DETAIL_ID").ToString(), ht_booking.GetValue("RATE_TYPE_ID").ToString(),
                roomclassid, ht_booking.GetValue("CURRENCY_ID").ToString(),
                (DateTime)ht_booking.GetValue("TRAN_DATE"), datecharge);
        }
        /// <summary>
        /// Looks up a commission by PR_DETAIL_ID, COMMISSION_TYPE and TRAN_DATE; a result of 0
        /// changes nothing. A nonzero result is written to the header and applied to each valid
        /// line by the usual type rule: COMMISSION_AMOUNT_ORIG under Detail, Formula or Contract,
        /// otherwise COMMISSION_RATE. Formulas and conversion then run for the line.
        /// </summary>
        public void GetHTCommission()
        {
            if (!ht_booking.IsValidRow(0))
                return;
            if (mHT_Commission == null)
            {
                mHT_Commission = new HT_Commission(GARRERIAMain);
            }
            decimal commissionRate = mHT_Commission.GetHTCommission(ht_booking.GetValue("PR_DETAIL_ID").ToString(), ht_booking.GetValue("COMMISSION_TYPE").ToString(), (DateTime)ht_booking.GetValue("TRAN_DATE"));
            if (commissionRate != 0)
            {
                // The header takes the new rate before any line is updated.
                ht_booking.SetValue(0, "COMMISSION_RATE", commissionRate);
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (ht_booking_detail.IsValidRow(rowBookingDetail))
                    {
                        ht_booking.SetValue(0, "COMMISSION_RATE", commissionRate);
                        if (ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Detail.ToString() || ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Formula.ToString() || ht_booking.GetValue("COMMISSION_TYPE").ToString() == CommissionType.Contract.ToString())
                        {
                            rowBookingDetail["COMMISSION_AMOUNT_ORIG"] = commissionRate;
                            this.ColumnValueChanged(rowBookingDetail, "COMMISSION_AMOUNT_ORIG");
                        }
                        else
                        {
                            rowBookingDetail["COMMISSION_RATE"] = commissionRate;
                            this.ColumnValueChanged(rowBookingDetail, "COMMISSION_RATE");

                        }
                        this.ColumnValueChanged(rowBookingDetail);
                    }
                }
            }

        }
        /// <summary>
        /// Discount counterpart of GetHTCommission. The discount is looked up by PR_DETAIL_ID,
        /// DISCOUNT_TYPE and TRAN_DATE and written to the header when nonzero. It is then applied
        /// to each valid line as DISCOUNT_AMOUNT_ORIG or DISCOUNT_RATE by type, before
        /// recalculating.
        /// </summary>
        public void GetHTDiscount()
        {
            if (!ht_booking.IsValidRow(0))
                return;
            if (mHT_Discount == null)
            {
                mHT_Discount = new HT_Discount(GARRERIAMain);
            }
            decimal discountRate = mHT_Discount.GetHTDiscount(ht_booking.GetValue("PR_DETAIL_ID").ToString(), ht_booking.GetValue("DISCOUNT_TYPE").ToString(), (DateTime)ht_booking.GetValue("TRAN_DATE"));
            if (discountRate != 0)
            {
                // The header takes the new rate before any line is updated.
                ht_booking.SetValue(0, "DISCOUNT_RATE", discountRate);
                foreach (DataRow rowBookingDetail in ht_booking_detail.DataTable.Rows)
                {
                    if (ht_booking_detail.IsValidRow(rowBookingDetail))
                    {
                        if (ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Detail.ToString() || ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Formula.ToString() || ht_booking.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.Contract.ToString())
                        {
                            rowBookingDetail["DISCOUNT_AMOUNT_ORIG"] = discountRate;
                            this.ColumnValueChanged(rowBookingDetail, "DISCOUNT_AMOUNT_ORIG");
                        }
                        else
                        {
                            rowBookingDetail["DISCOUNT_RATE"] = discountRate;
                            this.ColumnValueChanged(rowBookingDetail, "DISCOUNT_RATE");

                        }
                        this.ColumnValueChanged(rowBookingDetail);
                    }
                }
            }

        }
        /// <summary>
        /// Registers the permission entry as TRAN_ followed by the transaction id, in the HOTEL
        /// group, with the five flags as given.
        /// </summary>
        public override void SetRole()
        {
            base.GARRERIAFunction = new GARRERIAFunction(
                "TRAN_" + TranId,
                "HOTEL",
                true, true, true, true, false);


        }
        /// <summary>
        /// Returns the name 'LAST_NAME,FIRST_NAME' of the header that owns a given detail line; for
        /// example, last name A and first name B give 'A,B'. A missing row or null result yields an
        /// empty string. The query joins the strings with +.
        /// </summary>
        public static string GetBookingName(GARRERIAMain ftsmain, object pr_key_booking_detail)
        {
            string sql = "select HT_BOOKING.LAST_NAME + ',' + HT_BOOKING.FIRST_NAME as BOOKING_NAME from HT_BOOKING LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY where HT_BOOKING_DETAIL.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_booking_detail);
            object bookingName = ftsmain.DbMain.ExecuteScalar(cmd);
            if (bookingName != null && bookingName != DBNull.Value)
            {
                return bookingName.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Price of one line for one night: the stored per-day price when HT_FOLIO_PRICE is loaded
        /// and holds a row for this line and date, otherwise the line's UNIT_PRICE_ORIG. The
        /// CurrentRows view ignores deleted per-day rows.
        /// </summary>
        private decimal GetPrice(DateTime date, DataRow rowbookingdetail)
        {
            if ((this.DataSet.Tables.IndexOf("HT_FOLIO_PRICE") >= 0))
            {
                // The line key is compared as text and the date through Functions.ParseDateFilter,
                // so the match is on that exact date value.
                DataView viewRate = new DataView(this.DataSet.Tables["HT_FOLIO_PRICE"], "PR_KEY_BOOKING_DETAIL ='" + rowbookingdetail["PR_KEY"].ToString() + "' and DATE = " + Functions.ParseDateFilter(date), "DATE ASC", DataViewRowState.CurrentRows);
                if (viewRate.Count > 0)
                {
                    return (decimal)viewRate[0]["PRICE"];
                }
                else
                {
                    return (decimal)rowbookingdetail["UNIT_PRICE_ORIG"];
                }
            }
            return (decimal)rowbookingdetail["UNIT_PRICE_ORIG"];

        }
        /// <summary>
        /// Makes sure the line has one HT_FOLIO_PRICE row for each night of the stay. Missing
        /// nights are filled with the rate-table price and existing ones are left untouched, so
        /// per-night prices that were already edited survive. Deleted lines are ignored.
        /// </summary>
        public void PrepareSplitPrice(DataRow rowbookingdetail)
        {
            if (rowbookingdetail.RowState != DataRowState.Deleted)
            {
                // Swaps the table's key for (PR_KEY_BOOKING_DETAIL, DATE) so Rows.Find can test a
                // line and night directly. The finally block restores the old key even if
                // something throws. Setting this key throws if existing rows already repeat a line
                // and date pair.
                DataColumn[] saveColumns = ht_Folio_Price.DataTable.PrimaryKey;
                try
                {
                    ht_Folio_Price.DataTable.PrimaryKey = new DataColumn[] { ht_Folio_Price.DataTable.Columns["PR_KEY_BOOKING_DETAIL"], ht_Folio_Price.DataTable.Columns["DATE"] };
                    // Counts nights as ColumnValueChanged does: arriving on the 10th and leaving
                    // on the 13th creates rows for the 10th, 11th and 12th, and a same-day stay
                    // gets one row.
                    int numDays = 0;
                    DateTime date = (DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                    while (DateTime.Compare(date, (DateTime)ht_booking.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                    {
                        numDays++;
                        date = date.AddDays(1);
                    }
                    date = (DateTime)ht_booking.DataTable.Rows[0]["ARRIVE_DATE"];
                    if (date.CompareTo((DateTime)ht_booking.DataTable.Rows[0]["DEPART_DATE"]) == 0)
                    {
                        numDays++;
                    }
                    for (int i = 1; i <= numDays; i++)
                    {
                        // Existing nights are skipped, so repeated calls add only nights not yet
                        // present, for example after the stay is extended.
                        if (ht_Folio_Price.DataTable.Rows.Find(new object[] { rowbookingdetail["PR_KEY"] , date }) == null)
                        {
                            // A missing night takes the rate-table price directly rather than
                            // GetPrice, and gets 0 when no rate is found.
                            decimal unitPrice = this.GetHTRate((string)rowbookingdetail["ROOM_CLASS_ID"], date);
                            DataRow rowSplit = ht_Folio_Price.AddNew();
                            rowSplit["DATE"] = date;
                            rowSplit["PR_KEY_BOOKING_DETAIL"] = rowbookingdetail["PR_KEY"];
                            rowSplit["PRICE"] = unitPrice;
                            rowSplit.EndEdit();
                        }
                        date = date.AddDays(1);
                    }
                }
                finally
                {
                    ht_Folio_Price.DataTable.PrimaryKey = saveColumns;
                }

            }
        }
        /// <summary>
        /// Exposes the per-day price object so callers can read or edit the prices that GetPrice
        /// and PrepareSplitPrice use.
        /// </summary>
        public HT_Folio_Price Ht_Folio_Price
        {
            get
            {
                return ht_Folio_Price;
            }
        }
    }
}
