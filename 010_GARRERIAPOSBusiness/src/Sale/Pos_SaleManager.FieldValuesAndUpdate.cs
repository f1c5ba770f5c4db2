/*
 * Prepares and saves a point-of-sale sale held as a master row (row 0 of mPos_Sale) and detail
 * rows in one shared DataSet. RefreshSysCalculation loads the active calculation formulas for the
 * transaction and builds a second table whose field ids and formula references point at the _ORIG
 * (original-currency) columns. SetFieldValue rounds values by field kind, and SetHomeValue keeps
 * the home and _ORIG columns in step using the master's currency and exchange rate. Payment dates
 * and warehouse quantities and prices are also derived from master and detail values. UpdateData
 * either hands the save to a server path or, in UpdateData(tran), checks security, lock and rules,
 * numbers the transaction, writes each object's changes, and then runs UpdateOtherData for
 * warehouse, ledger, print, VAT and default-value side effects inside the same transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// <para>
    /// Class <b>Pos_SaleManager</b> implements the business objects and rules 
    /// of point-of-sale sales.
    /// </para>
    /// </summary>
    public partial class Pos_SaleManager : GARRERIA.Base.Classes.ManagerBase
    {
        /// <summary>
        /// Rebuilds both formula tables from scratch, so it must run again whenever TranId changes.
        /// SYS_TRAN_CALCULATION_ORIG must already be in the DataSet, because it is cleared and
        /// removed before the fresh copy is added.
        /// </summary>
        private void RefreshSysCalculation()
        {
            // Load SYS_TRAN_CALCULATION
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            // Each formula has .AND. rewritten to a spaced AND. AcceptChanges marks the edited row
            // unchanged, so these rows stay out of DataSet.GetChanges, which UpdateData(tran) runs
            // over the whole DataSet.
            foreach (DataRow row in DataSet.Tables["SYS_TRAN_CALCULATION"].Rows)
            {
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".AND.", " AND ");
                row.AcceptChanges();
            }
            // The old copy is dropped first because adding a second table with the same name to
            // the DataSet's table collection would throw.
            this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            this.DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            // Copy carries both schema and rows, so the new table starts with the AND-rewritten
            // formulas.
            var dataTable = this.DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            dataTable.TableName = "SYS_TRAN_CALCULATION_ORIG";
            this.DataSet.Tables.Add(dataTable);
            foreach (DataRow row in this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                // Field ids are compared trimmed. Each matching id is replaced by its _ORIG name,
                // so a row targeting AMOUNT now targets AMOUNT_ORIG. Ids not in this list, such as
                // UNIT_PRICE_WH, keep their name.
                if (row["field_id"].ToString().Trim() == "UNIT_PRICE")
                {
                    row["field_id"] = "UNIT_PRICE_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "AMOUNT")
                {
                    row["field_id"] = "AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                {
                    row["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                {
                    row["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                {
                    row["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                {
                    row["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "EMPLOYEE_COMMISSION")
                {
                    row["field_id"] = "EMPLOYEE_COMMISSION_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                {
                    row["field_id"] = "EXPORT_TAX_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "SALE_COST")
                {
                    row["field_id"] = "SALE_COST_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                {
                    row["field_id"] = "TOTAL_AMOUNT_ORIG";
                }
                // References are swapped only where the name is enclosed by periods on both sides.
                // ".UNIT_PRICE." becomes ".UNIT_PRICE_ORIG.", while ".UNIT_PRICE_WH." is
                // untouched. ".AMOUNT." cannot match inside ".TOTAL_AMOUNT." because an
                // underscore, not a period, precedes AMOUNT there.
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".SALE_COST.", ".SALE_COST_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                // Accepted for the same reason as the rows of the source table: renamed formulas
                // must not count as pending changes.
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Registers the controls used to edit default values of the master fields
        /// </summary>
        public override void RegisterDefaultValues()
        {
            // Starting from an empty table lets the method be called repeatedly without adding the
            // same keys twice. Each lookup shows the name column and stores the id column of its
            // GetDm table. The two serie fields take free text and are updated after a save in
            // UpdateOtherData.
            DefaultHashTable.Clear();
            DefaultHashTable.Add("ITEM_OP_ID", new GARRERIALookUp(GetDm("DM_ITEM_OP"), "ITEM_OP_NAME", "ITEM_OP_ID"));
            DefaultHashTable.Add("WAREHOUSE_ID", new GARRERIALookUp(GetDm("DM_WAREHOUSE"), "WAREHOUSE_NAME", "WAREHOUSE_ID"));
            DefaultHashTable.Add("CURRENCY_ID", new GARRERIALookUp(GetDm("DM_CURRENCY"), "CURRENCY_NAME", "CURRENCY_ID"));
            DefaultHashTable.Add("MARKET_ID", new GARRERIALookUp(GetDm("DM_MARKET"), "MARKET_NAME", "MARKET_ID"));
            DefaultHashTable.Add("PAYMENT_METHOD_ID", new GARRERIALookUp(GetDm("DM_PAYMENT_METHOD"), "PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID"));
            DefaultHashTable.Add("PAYMENT_TERM_ID", new GARRERIALookUp(GetDm("DM_PAYMENT_TERM"), "PAYMENT_TERM_NAME", "PAYMENT_TERM_ID"));
            DefaultHashTable.Add("VAT_TRAN_SERIE", new GARRERIATextBox());
            DefaultHashTable.Add("TEMPLATE_SERIE", new GARRERIATextBox());
        }

        /// <summary>
        /// Remove empty (or incomplete) rows in detail table(s)
        /// </summary>
        public override void RemoveEmptyRows()
        {
            // Only the detail object is trimmed. The master row is never removed here.
            mPos_Sale_Detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Picks the rounding precision from the field name, matched case-insensitively. Home
        /// amounts use DECIMAL_AMOUNT, _ORIG amounts use DECIMAL_AMOUNT_ORIG, prices use
        /// DECIMAL_PRICE or DECIMAL_PRICE_ORIG, and quantities use DECIMAL_QTY. With two amount
        /// decimals, 10/3 is stored as 3.33 under ordinary rounding. For the rounded fields, value
        /// must be a boxed decimal, since unboxing any other type throws. All other fields are
        /// stored as given.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            switch (fieldname.ToUpper())
            {
                case "FIXED_AMOUNT":
                case "AMOUNT":
                case "SALE_COST":
                case "VAT_INCOME_AMOUNT":
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "LUX_TAX_AMOUNT":
                case "EMPLOYEE_COMMISSION":
                case "EXPORT_TAX_AMOUNT":
                case "TOTAL_AMOUNT":
                    row[fieldname] = GARRERIA.Base.Utilities.Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;
                case "AMOUNT_ORIG":
                case "SALE_COST_ORIG":
                case "VAT_INCOME_AMOUNT_ORIG":
                case "VAT_TAX_AMOUNT_ORIG":
                case "DISCOUNT_AMOUNT_ORIG":
                case "LUX_TAX_AMOUNT_ORIG":
                case "EMPLOYEE_COMMISSION_ORIG":
                case "EXPORT_TAX_AMOUNT_ORIG":
                case "TOTAL_AMOUNT_ORIG":
                    row[fieldname] = GARRERIA.Base.Utilities.Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
                    break;
                case "FIXED_UNIT_PRICE":
                case "UNIT_PRICE":
                case "UNIT_PRICE_WH":
                    row[fieldname] = GARRERIA.Base.Utilities.Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;
                case "UNIT_PRICE_ORIG":
                    row[fieldname] = GARRERIA.Base.Utilities.Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
                    break;
                case "QUANTITY":
                case "QUANTITY_EXTRA":
                case "QUANTITY_WH":
                    row[fieldname] = GARRERIA.Base.Utilities.Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }

        /// <summary>
        /// Mirrors one changed column onto its partner. The direction depends on whether the master
        /// currency is the main currency.
        /// </summary>
        private void SetHomeValue(DataRow row, string fieldname)
        {
            // Without a valid master row there is no currency or rate to work from, so the row is
            // left untouched.
            if (!mPos_Sale.IsValidRow(0))
            {
                return;
            }
            var currencyId = mPos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            // Requires EXCHANGE_RATE to hold a decimal. A DBNull value would fail the cast.
            var exchangeRate = (decimal)mPos_Sale.DataTable.Rows[0]["EXCHANGE_RATE"];
            // For a foreign currency, only _ORIG changes propagate: the home column is computed
            // from the _ORIG value and the master's rate. A change to a home column, such as
            // AMOUNT, does nothing in this branch.
            if (currencyId != GARRERIAMain.MainCurrency)
            {
                switch (fieldname)
                {
                    case "AMOUNT_ORIG":
                        row["AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "UNIT_PRICE_ORIG":
                        row["UNIT_PRICE"] = GARRERIA.Base.Utilities.Functions.GetUnitPrice(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "VAT_TAX_AMOUNT_ORIG":
                        row["VAT_TAX_AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "VAT_INCOME_AMOUNT_ORIG":
                        row["VAT_INCOME_AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "DISCOUNT_AMOUNT_ORIG":
                        row["DISCOUNT_AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "EXPORT_TAX_AMOUNT_ORIG":
                        row["EXPORT_TAX_AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "LUX_TAX_AMOUNT_ORIG":
                        row["LUX_TAX_AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "EMPLOYEE_COMMISSION_ORIG":
                        row["EMPLOYEE_COMMISSION"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "SALE_COST_ORIG":
                        row["SALE_COST"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                    case "TOTAL_AMOUNT_ORIG":
                        row["TOTAL_AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(GARRERIAMain, row[fieldname], exchangeRate);
                        break;
                }
            }
            else
            {
                // For the main currency, the _ORIG column receives the home value unchanged, with
                // no rate applied. Changes to _ORIG fields are ignored in this branch.
                switch (fieldname)
                {
                    case "AMOUNT":
                        row["AMOUNT_ORIG"] = row["AMOUNT"];
                        break;
                    case "UNIT_PRICE":
                        row["UNIT_PRICE_ORIG"] = row["UNIT_PRICE"];
                        break;
                    case "VAT_TAX_AMOUNT":
                        row["VAT_TAX_AMOUNT_ORIG"] = row["VAT_TAX_AMOUNT"];
                        break;
                    case "VAT_INCOME_AMOUNT":
                        row["VAT_INCOME_AMOUNT_ORIG"] = row["VAT_INCOME_AMOUNT"];
                        break;
                    case "DISCOUNT_AMOUNT":
                        row["DISCOUNT_AMOUNT_ORIG"] = row["DISCOUNT_AMOUNT"];
                        break;
                    case "EXPORT_TAX_AMOUNT":
                        row["EXPORT_TAX_AMOUNT_ORIG"] = row["EXPORT_TAX_AMOUNT"];
                        break;
                    case "LUX_TAX_AMOUNT":
                        row["LUX_TAX_AMOUNT_ORIG"] = row["LUX_TAX_AMOUNT"];
                        break;
                    case "EMPLOYEE_COMMISSION":
                        row["EMPLOYEE_COMMISSION_ORIG"] = row["EMPLOYEE_COMMISSION"];
                        break;
                    case "SALE_COST":
                        row["SALE_COST_ORIG"] = row["SALE_COST"];
                        break;
                    case "TOTAL_AMOUNT":
                        row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                        break;
                }
            }
        }

        /// <summary>
        /// Sets column <b>"PAYMENT_DATE"</b> of the master row from column <b>"TRAN_DATE"</b> 
        /// and the selected payment term
        /// </summary>
        public void SetPaymentDate()
        {
            if (this.Pos_Sale.IsValidRow(0))
            {
                System.Data.DataRow master_row;
                System.Data.DataRow payment_term_row;

                master_row = this.Pos_Sale.DataTable.Rows[0];
                // Rows.Find searches by primary key, so DM_PAYMENT_TERM must have one. A missing
                // or unknown term leads to the fallback at the end of the method.
                payment_term_row = GetDm("DM_PAYMENT_TERM").Rows.Find(master_row["PAYMENT_TERM_ID"]);

                if (payment_term_row != null)
                {
                    // DAY terms add DUE_DAYS calendar days. A transaction on day 10 with 30 due
                    // days is due 30 days later, whatever the month lengths are.
                    if (payment_term_row["DUE_DATE_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.DateType.DAY)
                    {
                        master_row["PAYMENT_DATE"] = ((DateTime)master_row["TRAN_DATE"]).AddDays((int)payment_term_row["DUE_DAYS"]);
                    }
                    else
                    {
                        if (payment_term_row["DUE_DATE_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.DateType.MONTH)
                        {
                            // MONTH terms treat DUE_DAYS as a month count. AddMonths clamps to the
                            // month's end, so day 31 plus one month lands on the last day of a
                            // shorter month.
                            master_row["PAYMENT_DATE"] = ((DateTime)master_row["TRAN_DATE"]).AddMonths((int)payment_term_row["DUE_DAYS"]);
                        }
                        else
                        {
                            // For fixed-date terms DUE_DAYS is the day of the month; a day past
                            // the target month's length, such as 31 in a 30-day month, falls on
                            // that month's last day.
                            if (payment_term_row["DUE_DATE_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.DateType.FIXED_DATE_NEXT_MONTH)
                            {
                                DateTime d;
                                // The due day is taken in the month after the transaction. For
                                // example, DUE_DAYS 31 lands on day 30 when the next month has 30
                                // days.
                                d = ((DateTime)master_row["TRAN_DATE"]).AddMonths(1);
                                master_row["PAYMENT_DATE"] = new DateTime(d.Year, d.Month, Math.Min((int)payment_term_row["DUE_DAYS"], DateTime.DaysInMonth(d.Year, d.Month)));
                            }
                            else
                            {
                                if (payment_term_row["DUE_DATE_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.DateType.FIXED_DATE_THIS_MONTH)
                                {
                                    DateTime d;
                                    d = (DateTime)master_row["TRAN_DATE"];
                                    // The date rolls to next month when the transaction day is on
                                    // or after the due day. Day 20 with DUE_DAYS 10 gives day 10
                                    // of the next month, day 10 with DUE_DAYS 10 also rolls over,
                                    // and day 5 gives day 10 of the same month.
                                    if (d.Day >= (int)payment_term_row["DUE_DAYS"])
                                    {
                                        d = ((DateTime)master_row["TRAN_DATE"]).AddMonths(1);
                                        master_row["PAYMENT_DATE"] = new DateTime(d.Year, d.Month, Math.Min((int)payment_term_row["DUE_DAYS"], DateTime.DaysInMonth(d.Year, d.Month)));
                                    }
                                    else
                                    {
                                        master_row["PAYMENT_DATE"] = new DateTime(d.Year, d.Month, Math.Min((int)payment_term_row["DUE_DAYS"], DateTime.DaysInMonth(d.Year, d.Month)));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no matching term, payment falls due on the transaction date. A term
                    // whose DUE_DATE_TYPE matches none of the four types leaves PAYMENT_DATE as it
                    // was.
                    master_row["PAYMENT_DATE"] = master_row["TRAN_DATE"];
                }
                // Commits any pending edit on the master row.
                master_row.EndEdit();
            }
        }

        /// <summary>
        /// Recalculates the inventory quantity, inventory unit price and extra quantity of a detail row
        /// </summary>
        public void SetQuantityWH(DataRow row)
        {
            // The converter is created on first use and reused by later calls.
            if (mQuantityConversion == null)
            {
                mQuantityConversion = new GARRERIA.ShareBusiness.Acc.QuantityConversion(this.GARRERIAMain);
            }
            // Converts the sale quantity from the row's unit to its warehouse unit.
            var quantityWh = mQuantityConversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_wh"].ToString());
            var quantityExtra = 0M;
            // Unless FORCE_UNIT_EXTRA_AS_UNIT is set, the extra quantity is the sale quantity
            // converted to the extra unit. When the setting is on, the extra quantity is simply
            // the sale quantity.
            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                var convert = mQuantityConversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_extra"].ToString());
                if (convert != 0)
                {
                    quantityExtra = convert;
                }
            }
            else
            {
                quantityExtra = (decimal)row["QUANTITY"];
            }

            var unitPriceWh = 0M;
            // This warehouse price uses the freshly converted quantityWh.
            if (quantityWh != 0)
            {
                // The warehouse price keeps the line value the same in warehouse units. For
                // example, 2 boxes at 120 that convert to 24 pieces give 2 × 120 / 24 = 10 per
                // piece. A zero warehouse quantity leaves the price at 0.
                unitPriceWh = GARRERIA.Base.Utilities.Functions.Round((decimal)row["unit_price"] * (decimal)row["quantity"] / quantityWh, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            // Columns are written and ColumnValueChanged is raised only on a real change, so
            // dependent recalculation runs only when needed. QUANTITY_EXTRA is written without
            // raising ColumnValueChanged.
            if (quantityWh != (decimal)row["QUANTITY_WH"])
            {
                row["QUANTITY_WH"] = quantityWh;
                ColumnValueChanged(row, "QUANTITY_WH");
            }
            if (unitPriceWh != (decimal)row["UNIT_PRICE_WH"])
            {
                row["UNIT_PRICE_WH"] = unitPriceWh;
                ColumnValueChanged(row, "UNIT_PRICE_WH");
            }
            if (quantityExtra != (decimal)row["QUANTITY_EXTRA"])
            {
                row["QUANTITY_EXTRA"] = quantityExtra;
            }
            row.EndEdit();
        }

        /// <summary>
        /// Recomputes the warehouse price from the QUANTITY_WH already stored, not from a fresh
        /// conversion. A zero QUANTITY_WH gives a price of 0. ColumnValueChanged is raised even
        /// when the value is unchanged.
        /// </summary>
        public void SetUnitPriceWH(DataRow row)
        {
            if ((decimal)row["QUANTITY_WH"] != 0)
            {
                row["UNIT_PRICE_WH"] = GARRERIA.Base.Utilities.Functions.Round((decimal)row["UNIT_PRICE"] * (decimal)row["QUANTITY"] / (decimal)row["QUANTITY_WH"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            else
            {
                row["UNIT_PRICE_WH"] = 0;
            }
            ColumnValueChanged(row, "UNIT_PRICE_WH");
            row.EndEdit();
        }

        /// <summary>
        /// Returns true at the first valid detail row whose extra unit is set, differs from the
        /// sale unit, and whose item passes IsWarehouse. Returns false when the detail table is
        /// empty or no row qualifies.
        /// </summary>
        public bool ShowUnitExtra()
        {
            foreach (DataRow row in this.mPos_Sale_Detail.DataTable.Rows)
            {
                if (this.mPos_Sale_Detail.IsValidRow(row))
                {
                    if ((row["UNIT_ID"].ToString() != row["UNIT_ID_EXTRA"].ToString()) && row["UNIT_ID_EXTRA"].ToString() != string.Empty && this.IsWarehouse(row["ITEM_ID"].ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override void UpdateData()
        {
            // When the Pfs connection is present and ready and this process is not running at Pfs,
            // the save goes through UpdateDataServer instead of the base path.
            if (GARRERIAMain.Pfs != null && GARRERIAMain.Pfs.Ready && !GARRERIAMain.AtPfs)
            {
                PrepareUpdateData();
                // mHasCheckedRules is true only for the duration of UpdateDataServer. It is set
                // back to false only when that call returns normally.
                mHasCheckedRules = true;
                UpdateDataServer();
                mHasCheckedRules = false;
            }
            else
            {
                base.UpdateData();
            }
        }

        /// <summary>
        /// Saves the whole transaction within the caller's DbTransaction. oldValue records the
        /// master's transaction number so a temporary number can be rolled back.
        /// </summary>
        public virtual void UpdateData(DbTransaction tran)
        {
            var oldValue = string.Empty;
            try
            {
                // With DETAILED_PERMISSION, the required right follows the master row state: Added
                // checks add, Deleted checks delete, and anything else checks edit. With no master
                // row, no check is made at all. Without DETAILED_PERMISSION, a single update check
                // applies.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                {
                    if (ObjectList[0].DataTable.Rows.Count > 0)
                    {
                        if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, GARRERIA.Base.Classes.DataAction.AddAction, GetOrganizationID());
                        }
                        else
                        {
                            if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, GARRERIA.Base.Classes.DataAction.DeleteAction, GetOrganizationID());
                            }
                            else
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, GARRERIA.Base.Classes.DataAction.EditAction, GetOrganizationID());
                            }
                        }
                    }
                }
                else
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, GARRERIA.Base.Classes.DataAction.UpdateAction, GetOrganizationID());
                }
                // The order matters. Pending edits are committed and empty rows removed before the
                // rules run and before GetChanges, so the snapshot holds exactly what will be
                // saved.
                CheckLock();
                EndEdit();
                RemoveEmptyRows();
                CheckBusinessRules();
                var changes = DataSet.GetChanges();
                if (changes != null)
                {
                    // When automatic numbering is on and the master still carries the configured
                    // empty-number placeholder, a temporary number is assigned and checked for
                    // duplicates.
                    if ((bool)GetConfigValue("AUTO_TRAN_NO") && TranNoField.Length > 0)
                    {
                        if (ObjectList[0].DataTable.Rows.Count > 0)
                        {
                            if (ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
                            {
                                oldValue = ObjectList[0].DataTable.Rows[0][TranNoField].ToString();
                                if (oldValue == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                {
                                    ObjectList[0].DataTable.Rows[0][TranNoField] = GetTranNoTemp(null);
                                    CheckDuplicateTranNo();
                                }
                            }
                        }
                    }

                    // The changes are taken again because assigning the temporary number altered
                    // the master row after the first snapshot.
                    changes = DataSet.GetChanges();
                    if (changes != null)
                    {
                        foreach (GARRERIA.Base.Classes.ObjectBase obj in ObjectList)
                        {
                            // Each object writes its part of the same change set. After that,
                            // UpdateOtherData runs its side effects within the same transaction.
                            obj.UpdateData(changes, tran);
                        }
                        UpdateOtherData(tran);
                        if (oldValue == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        {
                            // The final number is fetched only for a record that started with the
                            // placeholder. This happens after the rows are written.
                            GetTranNo(tran);
                        }
                        // Both the change copy and the live DataSet are accepted, so the next save
                        // sees no leftover changes.
                        changes.AcceptChanges();
                        AcceptChanges();
                    }
                    else
                    {
                        // Nothing was left to save, so the master's placeholder number is
                        // restored.
                        if (oldValue == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        {
                            ObjectList[0].DataTable.Rows[0][TranNoField] = oldValue;
                        }
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException)
            {
                // Putting the placeholder back means a retried save goes through temporary
                // numbering again. The framework exception is rethrown unchanged.
                if (oldValue == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                {
                    ObjectList[0].DataTable.Rows[0][TranNoField] = oldValue;
                }
                throw;
            }
            catch (Exception e)
            {
                if (oldValue == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                {
                    ObjectList[0].DataTable.Rows[0][TranNoField] = oldValue;
                }
                // Any other exception is wrapped, so callers only ever see GARRERIAException from
                // this method.
                throw new GARRERIA.Base.Systems.GARRERIAException(e);
            }
        }

        /// <summary>
        /// Runs the save's side effects. mCreatePrintOnly skips the warehouse, ledger, VAT and
        /// logging steps, but the first-sale-date, print and default steps still run.
        /// </summary>
        protected override void UpdateOtherData(System.Data.Common.DbTransaction tran)
        {
            if (!mCreatePrintOnly)
            {
                if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
                {
                    CreateWarehouse(tran);
                }

                if ((bool)GetConfigValue("AUTO_POSTING"))
                {
                    CreateAutoPostingLedger(tran);
                }
            }

            if (mPos_Sale.IsValidRow(0))
            {

                // For a live master, the current PR_DETAIL_ID is used to decide whether the
                // first-sale date needs refreshing.
                if (CheckDate_Sell_First(GARRERIAMain, mPos_Sale.GetValue("PR_DETAIL_ID").ToString()))
                {
                    GARRERIA.Base.Business.Dm_Pr_Detail.GetDate_Sell_First(GARRERIAMain, mPos_Sale.GetValue("PR_DETAIL_ID").ToString(), tran);
                }
            }
            else
            {
                if (mPos_Sale.DataTable.Rows.Count > 0)
                    if (mPos_Sale.DataTable.Rows[0].RowState == System.Data.DataRowState.Deleted)
                    {
                        // For a deleted master, the Original version is read, because Current
                        // values of a deleted DataRow cannot be accessed.
                        if (CheckDate_Sell_First(GARRERIAMain, mPos_Sale.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Original].ToString()))
                        {
                            GARRERIA.Base.Business.Dm_Pr_Detail.GetDate_Sell_First(GARRERIAMain, mPos_Sale.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Original].ToString(), tran);
                        }
                    }
            }

            if ((bool)GetConfigValue("USE_EINVOICE"))
            {
                // This step reads master row 0 directly, so it needs at least one master row.
                DataRow pr = mPos_Sale.DataTable.Rows[0];
                if (pr.RowState != DataRowState.Deleted)
                {
                    if (!this.is_cap_so)
                    {
                        // For an adjusting, non-draft sale that references an adjusted record,
                        // that record's PRINTS status is changed. The match uses PR_KEY_EINVOICE,
                        // or PR_KEY where PR_KEY_EINVOICE holds the empty Guid.
                        if ((bool)GetConfigValue("IS_ADJUST") && this.Pos_Sale.GetValue("STATUS").ToString() != "DRAFT")
                        {
                            if ((Guid)pr["adjust_pr_key"] != Guid.Empty)
                            {
                                string sql =
                                    "UPDATE PRINTS SET STATUS_PRINTS='" + GARRERIA.ShareBusiness.Prints.SalePrintStatus.DIEU_CHINH +
                                    "' WHERE (CASE WHEN PR_KEY_EINVOICE = '" + Guid.Empty + "' THEN PR_KEY ELSE PR_KEY_EINVOICE END) = @PR_KEY ";
                                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY", DbType.Guid, pr["adjust_pr_key"]);
                                GARRERIAMain.DbMain.ExecuteNonQuery(command, tran);

                                UpdatePOSSaleAdjust(tran);
                            }
                        }

                        // If the print layout is not found, xmlType stays empty and any
                        // replacement takes the PR_KEY branch.
                        DataRow printsRow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", pr["PRINTS_ID"].ToString());
                        string xmlType = string.Empty;
                        if (printsRow != null)
                        {
                            xmlType = printsRow["XML_TYPE"].ToString();
                        }

                        // A non-draft replacement with the XMLTT78 type matches the replaced print
                        // by PR_KEY_EINVOICE. Any other non-empty replace key, including on
                        // drafts, matches by PR_KEY.
                        if ((Guid)pr["replace_pr_key"] != Guid.Empty && this.Pos_Sale.GetValue("STATUS").ToString() != "DRAFT" && xmlType == "XMLTT78")
                        {
                            string sql = "UPDATE PRINTS SET STATUS_PRINTS='" +
                                         GARRERIA.ShareBusiness.Prints.SalePrintStatus.XOA_HD +
                                         "' WHERE PR_KEY_EINVOICE = @PR_KEY ";
                            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY", DbType.Guid, pr["replace_pr_key"]);
                            GARRERIAMain.DbMain.ExecuteNonQuery(command, tran);

                            UpdatePOSSaleReplace(tran);
                        }
                        else if ((Guid)pr["replace_pr_key"] != Guid.Empty)
                        {
                            string sql = "UPDATE PRINTS SET STATUS_PRINTS='" +
                                         GARRERIA.ShareBusiness.Prints.SalePrintStatus.XOA_HD +
                                         "' WHERE PR_KEY = @PR_KEY ";
                            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY", DbType.Guid, pr["replace_pr_key"]);
                            GARRERIAMain.DbMain.ExecuteNonQuery(command, tran);

                            UpdatePOSSaleReplace(tran);
                        }
                    }
                }
            }
            else
            {
                // Without e-invoicing, print records are created only when a PRINTS_ID is
                // configured and mCreatePrint is set.
                if (GetConfigValue("PRINTS_ID").ToString() != string.Empty && mCreatePrint)
                {
                    CreatePrints(tran);
                }
            }
            if (!mCreatePrintOnly)
            {
                CreateVAT(tran);
                DoLogging();
            }

            // For a newly added sale with a non-empty VAT serie, both serie values become the
            // defaults registered in RegisterDefaultValues.
            if (mPos_Sale.IsValidRow(0))
            {
                if (mPos_Sale.DataTable.Rows[0].RowState == DataRowState.Added)
                {
                    if (mPos_Sale.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString() != string.Empty)
                    {
                        UpdateDefaultValue("VAT_TRAN_SERIE", mPos_Sale.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString());
                        UpdateDefaultValue("TEMPLATE_SERIE", mPos_Sale.DataTable.Rows[0]["TEMPLATE_SERIE"].ToString());
                    }
                }
            }

            if (this.Pos_Sale.IsValidRow(0))
            {
                // PR_KEY_PHONE must hold a Guid. The cast fails on DBNull.
                UpdatePrDetailPhoneLog(tran, GARRERIAMain, (Guid)this.Pos_Sale.GetValue("PR_KEY_PHONE"));
            }

        }
    }
}
