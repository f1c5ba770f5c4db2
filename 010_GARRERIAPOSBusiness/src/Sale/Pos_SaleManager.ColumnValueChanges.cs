/*
 * Keeps the sale detail rows' derived amounts in step after an edit, and copies a whole sale as a
 * new record. A changed field is looked up in a formula table (SYS_TRAN_CALCULATION, or
 * SYS_TRAN_CALCULATION_ORIG for a sale outside the main currency). Each formula that mentions the
 * field is evaluated as a temporary DataTable expression column on the detail table and written
 * into its target field, and each target is then processed the same way, so a change ripples
 * through dependent formulas by recursion. Other overloads move values between the home amount
 * columns and their _ORIG twins. Every ColumnValueChanged overload returns at once when the header
 * table is empty; those needing currency or rate read them from its first row. CopyRecord
 * snapshots all tables, clears the manager and re-adds the rows with header status, dates, numbers
 * and print template set afresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;

namespace GARRERIA.POSBusiness.Sale
{
    public partial class Pos_SaleManager : GARRERIA.Base.Classes.ManagerBase
    {
        #region Public def

        /// <summary>
        /// Recalculates every live detail row after fieldName changed, choosing the formula table
        /// by the sale's currency, then recurses on each field it wrote. The chain stops only when
        /// no formula refers to a field just recalculated, so the formulas must not refer to each
        /// other in a loop.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (mPos_Sale.DataTable.Rows.Count == 0) return;

            decimal exchangeRate = (decimal)mPos_Sale.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency = mPos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // A sale outside the main currency takes the _ORIG branch; the main-currency branch
            // below does the same work with SYS_TRAN_CALCULATION.
            if (currency != GARRERIAMain.MainCurrency)
            {
                foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading or writing their values throws
                    // DeletedRowInaccessibleException.
                    if (rowDetail.RowState == DataRowState.Deleted) continue;
                    // The field's home value is set on each row before any formula runs, so
                    // formulas that read it see the new value.
                    SetHomeValue(rowDetail, fieldName);
                }

                // Collects the target fields written in this pass, so they can be processed only
                // after every formula for fieldName has run.
                ArrayList alColumn = new ArrayList();
                // Fields inside a formula are wrapped in dots, so the pattern '*.AMOUNT.*' matches
                // a formula containing ".AMOUNT." but not one containing only ".TOTAL_AMOUNT.",
                // since there the name is preceded by an underscore, not a dot.
                DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

                foreach (DataRowView rowView in dv)
                {
                    alColumn.Add(rowView["FIELD_ID"].ToString().Trim());
                    // Turns the stored formula into a DataColumn expression: every dot is removed,
                    // each colon becomes a decimal point, and the type name is restored. For
                    // example ".QTY.*.PRICE.*0:5" becomes "QTY*PRICE*0.5", and a type spelled
                    // SYSTEM:INT32 comes out as System.Int32.
                    DataColumn calcColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    // Adding the expression column makes the table evaluate the formula for every
                    // row; reading row["calculation"] then gives that row's result.
                    mPos_Sale_Detail.DataTable.Columns.Add(calcColumn);

                    foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
                    {
                        if (rowDetail.RowState == DataRowState.Deleted) continue;

                        // The result of the formula is written into its target field, and EndEdit
                        // commits the edit on that row.
                        SetFieldValue(rowDetail, rowView["FIELD_ID"].ToString().Trim(), rowDetail["calculation"]);
                        rowDetail.EndEdit();
                    }

                    // The column must go before the next formula, because adding a second column
                    // named CALCULATION would throw a DuplicateNameException.
                    mPos_Sale_Detail.DataTable.Columns.Remove(calcColumn);
                }

                // Each recalculated field is now treated as changed, so formulas depending on it
                // run next, depth first.
                foreach (object column in alColumn)
                {
                    ColumnValueChanged(column.ToString());
                }
            }
            else
            {
                // Main currency: same steps as above, but formulas come from SYS_TRAN_CALCULATION.
                foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted) continue;
                    SetHomeValue(rowDetail, fieldName);
                }

                ArrayList alColumn = new ArrayList();
                // Same dot-wrapped match as the foreign-currency branch, against the main-currency
                // formula table.
                DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

                foreach (DataRowView rowView in dv)
                {
                    alColumn.Add(rowView["FIELD_ID"].ToString().Trim());
                    DataColumn calcColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    mPos_Sale_Detail.DataTable.Columns.Add(calcColumn);

                    foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
                    {
                        if (rowDetail.RowState == DataRowState.Deleted) continue;

                        SetFieldValue(rowDetail, rowView["FIELD_ID"].ToString().Trim(), rowDetail["calculation"]);
                        rowDetail.EndEdit();
                    }

                    mPos_Sale_Detail.DataTable.Columns.Remove(calcColumn);
                }

                foreach (object column in alColumn)
                {
                    ColumnValueChanged(column.ToString());
                }
            }
        }

        /// <summary>
        /// Resynchronises the home and _ORIG amount columns of every live detail row across the
        /// same ten fields, in a direction set by the sale's currency.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (mPos_Sale.DataTable.Rows.Count == 0) return;

            decimal exchangeRate = (decimal)mPos_Sale.DataTable.Rows[0]["EXCHANGE_RATE"];

            string currency = mPos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // Foreign currency: each home amount is recomputed from its _ORIG value and the
            // header's exchange rate, unit price through GetUnitPrice and the other nine through
            // GetAmount.
            if (currency != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted) continue;

                    SetFieldValue(rowDetail, "UNIT_PRICE", Functions.GetUnitPrice(GARRERIAMain, rowDetail["unit_price_orig"], exchangeRate));
                    SetFieldValue(rowDetail, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, rowDetail["VAT_TAX_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(rowDetail, "AMOUNT", Functions.GetAmount(GARRERIAMain, rowDetail["AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(rowDetail, "VAT_INCOME_AMOUNT", Functions.GetAmount(GARRERIAMain, rowDetail["VAT_INCOME_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(rowDetail, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, rowDetail["DISCOUNT_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(rowDetail, "LUX_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, rowDetail["LUX_TAX_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(rowDetail, "EMPLOYEE_COMMISSION", Functions.GetAmount(GARRERIAMain, rowDetail["EMPLOYEE_COMMISSION_ORIG"], exchangeRate));
                    SetFieldValue(rowDetail, "EXPORT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, rowDetail["EXPORT_TAX_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(rowDetail, "SALE_COST", Functions.GetAmount(GARRERIAMain, rowDetail["SALE_COST_ORIG"], exchangeRate));
                    SetFieldValue(rowDetail, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, rowDetail["TOTAL_AMOUNT_ORIG"], exchangeRate));
                }
            }
            else
            {
                // Main currency: no conversion is needed, so each _ORIG column gets a straight
                // copy of its home column.
                foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted) continue;

                    SetFieldValue(rowDetail, "UNIT_PRICE_ORIG", rowDetail["UNIT_PRICE"]);
                    SetFieldValue(rowDetail, "AMOUNT_ORIG", rowDetail["AMOUNT"]);
                    SetFieldValue(rowDetail, "VAT_TAX_AMOUNT_ORIG", rowDetail["VAT_TAX_AMOUNT"]);
                    SetFieldValue(rowDetail, "VAT_INCOME_AMOUNT_ORIG", rowDetail["VAT_INCOME_AMOUNT"]);
                    SetFieldValue(rowDetail, "DISCOUNT_AMOUNT_ORIG", rowDetail["DISCOUNT_AMOUNT"]);
                    SetFieldValue(rowDetail, "LUX_TAX_AMOUNT_ORIG", rowDetail["LUX_TAX_AMOUNT"]);
                    SetFieldValue(rowDetail, "EMPLOYEE_COMMISSION_ORIG", rowDetail["EMPLOYEE_COMMISSION"]);
                    SetFieldValue(rowDetail, "EXPORT_TAX_AMOUNT_ORIG", rowDetail["EXPORT_TAX_AMOUNT"]);
                    SetFieldValue(rowDetail, "SALE_COST_ORIG", rowDetail["SALE_COST"]);
                    SetFieldValue(rowDetail, "TOTAL_AMOUNT_ORIG", rowDetail["TOTAL_AMOUNT"]);
                }
            }
        }

        /// <summary>
        /// Single-row form of the method above for a main-currency sale: the row's ten home amounts
        /// are copied into their _ORIG columns. For a foreign-currency sale, or a deleted row, the
        /// row is left unchanged.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (mPos_Sale.DataTable.Rows.Count == 0) return;

            decimal exchangeRate = (decimal)mPos_Sale.DataTable.Rows[0]["EXCHANGE_RATE"];

            string currency = mPos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            if (currency != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState == DataRowState.Deleted) return;
            }
            else
            {
                // Deleted rows are left alone; reading their current values would throw.
                if (row.RowState == DataRowState.Deleted) return;

                SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                SetFieldValue(row, "SALE_COST_ORIG", row["SALE_COST"]);
                SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
            }
        }

        /// <summary>
        /// Recalculates one detail row after fieldName changed, always with SYS_TRAN_CALCULATION
        /// whatever the currency, then recurses on that row for each field written. The row must
        /// belong to the detail table, because the temporary CALCULATION column is added there and
        /// row["calculation"] reads it.
        /// </summary>
        public void ColumnValueChanged1(DataRow row, string fieldName)
        {
            if (mPos_Sale.DataTable.Rows.Count == 0) return;

            ArrayList alColumn = new ArrayList();
            // Same dot-wrapped name match as in ColumnValueChanged(string).
            DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView rowView in dv)
            {
                // When the row's DISCOUNT_RATE is 0 the DISCOUNT_AMOUNT formula is skipped, so the
                // row keeps its current discount amount and DISCOUNT_AMOUNT is not queued for the
                // recursive pass. The cast needs DISCOUNT_RATE to hold a decimal; DBNull would
                // throw an InvalidCastException.
                if (rowView["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == 0)
                    continue;

                alColumn.Add(rowView["FIELD_ID"].ToString().Trim());
                DataColumn calcColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                mPos_Sale_Detail.DataTable.Columns.Add(calcColumn);

                // Only this row is written, but the expression column is still evaluated for the
                // whole table while it exists.
                SetFieldValue(row, rowView["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();

                // Removed before the next formula so the CALCULATION name is free again.
                mPos_Sale_Detail.DataTable.Columns.Remove(calcColumn);
            }

            // Recurses on the same row for every field this pass wrote; formulas must not form a
            // loop or the recursion never ends.
            foreach (object column in alColumn)
            {
                ColumnValueChanged1(row, column.ToString());
            }
        }

        /// <summary>
        /// Recalculates every live detail row after fieldName changed, like the main-currency
        /// branch of ColumnValueChanged(string) but without calling SetHomeValue first and without
        /// checking the currency.
        /// </summary>
        public void ColumnValueChanged1(string fieldName)
        {
            if (mPos_Sale.DataTable.Rows.Count == 0) return;

            ArrayList alColumn = new ArrayList();
            // Formulas come from SYS_TRAN_CALCULATION; only those whose text contains the field
            // wrapped in dots are matched.
            DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView rowView in dv)
            {
                alColumn.Add(rowView["FIELD_ID"].ToString().Trim());
                DataColumn calcColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                mPos_Sale_Detail.DataTable.Columns.Add(calcColumn);

                foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted) continue;
                    SetFieldValue(rowDetail, rowView["FIELD_ID"].ToString().Trim(), rowDetail["calculation"]);
                    rowDetail.EndEdit();
                }

                mPos_Sale_Detail.DataTable.Columns.Remove(calcColumn);
            }

            // Depth-first recursion over the fields just recalculated, ending when no formula
            // mentions them.
            foreach (object column in alColumn)
            {
                ColumnValueChanged1(column.ToString());
            }

        }

        /// <summary>
        /// For a main-currency sale, copies the ten home amounts of every live detail row into
        /// their _ORIG columns; for any other currency it changes nothing.
        /// </summary>
        public void ColumnValueChanged1()
        {
            if (mPos_Sale.DataTable.Rows.Count == 0) return;

            string currency = mPos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();

            if (currency == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted) continue;

                    SetFieldValue(rowDetail, "UNIT_PRICE_ORIG", rowDetail["UNIT_PRICE"]);
                    SetFieldValue(rowDetail, "AMOUNT_ORIG", rowDetail["AMOUNT"]);
                    SetFieldValue(rowDetail, "VAT_TAX_AMOUNT_ORIG", rowDetail["VAT_TAX_AMOUNT"]);
                    SetFieldValue(rowDetail, "VAT_INCOME_AMOUNT_ORIG", rowDetail["VAT_INCOME_AMOUNT"]);
                    SetFieldValue(rowDetail, "DISCOUNT_AMOUNT_ORIG", rowDetail["DISCOUNT_AMOUNT"]);
                    SetFieldValue(rowDetail, "LUX_TAX_AMOUNT_ORIG", rowDetail["LUX_TAX_AMOUNT"]);
                    SetFieldValue(rowDetail, "EMPLOYEE_COMMISSION_ORIG", rowDetail["EMPLOYEE_COMMISSION"]);
                    SetFieldValue(rowDetail, "EXPORT_TAX_AMOUNT_ORIG", rowDetail["EXPORT_TAX_AMOUNT"]);
                    SetFieldValue(rowDetail, "SALE_COST_ORIG", rowDetail["SALE_COST"]);
                    SetFieldValue(rowDetail, "TOTAL_AMOUNT_ORIG", rowDetail["TOTAL_AMOUNT"]);
                }
            }
        }

        /// <summary>
        /// Single-row form of the method above: copies the row's home amounts into _ORIG only for a
        /// main-currency sale and a row that is not deleted.
        /// </summary>
        public void ColumnValueChanged1(DataRow row)
        {
            if (mPos_Sale.DataTable.Rows.Count == 0) return;

            string currency = mPos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();

            if (currency == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                    SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                    SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                    SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                    SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                    SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                    SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                    SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                    SetFieldValue(row, "SALE_COST_ORIG", row["SALE_COST"]);
                    SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                }
            }
        }

        #endregion Public def
        #region Public virtual

        /// <summary>
        /// Replaces the current record with a copy of itself: every table is snapshotted, the
        /// manager is cleared, and the header and detail rows are re-added. The header gets a new
        /// status, the current date and time, and fresh or blank numbering. Does nothing when the
        /// first object's table has no rows.
        /// </summary>
        public override void CopyRecord()
        {
            if (base.ObjectList[0].DataTable.Rows.Count == 0) return;

            List<DataTable> dtableList = new List<DataTable>();

            foreach (ObjectBase tableObject in base.ObjectList)
            {
                // Snapshots are taken so the loop below reads rows from copies, not from the live
                // tables it is adding rows to; iterating a table while adding to it would throw.
                DataTable dtable = tableObject.DataTable.Copy();
                dtableList.Add(dtable);
            }

            // ClearData runs after the snapshots and before anything is re-added.
            this.ClearData();
            for (int i = 0; i < base.ObjectList.Count; i++)
            {
                foreach (DataRow row in dtableList[i].Rows)
                {
                    // Object 0 is the header, so the snapshot and object lists must stay
                    // index-aligned; every other object is a detail table handled by AddNewDetail.
                    if (i == 0)
                    {
                        // E-invoice header: besides status and dates, the VAT number, series,
                        // template, print layout and the replace/adjust keys are reset.
                        if ((bool)GetConfigValue("USE_EINVOICE"))
                        {
                            #region DataRow row1

                            DataRow row1 = base.ObjectList[i].AddNew(row);
                            // Status order: DRAFT_STATUS_ON_NEW wins, then the
                            // IS_ADD_RELEASE_TOGETHER system setting gives CHECKED, and otherwise
                            // POSTED.
                            if ((bool)GetConfigValue("DRAFT_STATUS_ON_NEW"))
                            {
                                row1["status"] = "DRAFT";
                            }
                            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("IS_ADD_RELEASE_TOGETHER"))
                            {
                                row1["status"] = "CHECKED";
                            }
                            else
                            {
                                row1["status"] = "POSTED";
                            }
                            // Hour and minute are read from separate DateTime.Now calls, and each
                            // date field gets today's date.
                            row1["TRAN_HOUR"] = DateTime.Now.Hour;
                            row1["TRAN_MINUTE"] = DateTime.Now.Minute;
                            row1["TRAN_DATE"] = DateTime.Today;
                            row1["SO_TRAN_DATE"] = DateTime.Today;
                            row1["SO_TRAN_HOUR"] = DateTime.Now.Hour;
                            row1["SO_TRAN_MINUTE"] = DateTime.Now.Minute;
                            row1["VAT_TRAN_DATE"] = DateTime.Today;
                            // The copied VAT number, series and template are blanked first, then
                            // refilled below only where configuration or the print layout supplies
                            // a value.
                            row1["VAT_TRAN_NO"] = string.Empty;
                            row1["VAT_TRAN_SERIE"] = string.Empty;
                            row1["TEMPLATE_SERIE"] = string.Empty;
                            row1["VAT_TRAN_DATE"] = DateTime.Today.Date;
                            // With automatic transaction numbers, the number field gets the
                            // placeholder held in the DF_EMPTY_TRANS_NO system variable;
                            // TranNoField may be empty, in which case it is skipped.
                            if ((bool)GetConfigValue("AUTO_TRAN_NO") && TranNoField.Length > 0)
                            {
                                row1[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                            }
                            // GetNextVatTranNo supplies the next VAT number only when
                            // AUTO_VAT_TRAN_NO is on; otherwise the field stays blank.
                            if ((bool)GetConfigValue("AUTO_VAT_TRAN_NO"))
                            {
                                row1["VAT_TRAN_NO"] = GetNextVatTranNo();
                            }
                            // This default series is later overwritten by the print layout's
                            // series, or blanked if no layout row is found.
                            if (base.DefaultHashTable["VAT_TRAN_SERIE"] != null && GetDefaultValue("VAT_TRAN_SERIE") != null)
                            {
                                row1["VAT_TRAN_SERIE"] = GetDefaultValue("VAT_TRAN_SERIE");
                            }
                            // The copied replace and adjust keys are overwritten, so the new
                            // record does not keep the source's values.
                            row1["REPLACE_PR_KEY"] = Guid.Empty;
                            row1["ADJUST_PR_KEY"] = Guid.Empty;
                            string tranCodesql = "";
                            // For later working years the print layout comes from
                            // DM_PRINTS_DEFAULT; otherwise from the manager's default PRINTS_ID.
                            if (GARRERIAMain.WorkingYear > 2023)
                            {


                                if (GARRERIAMain.WorkingYear > 2023)
                                {
                                    // First lookup: the layout whose organization matches exactly,
                                    // whose TRAN_ID contains this manager's TranId, and whose
                                    // PRINTS_YEAR equals the working year; TOP 1 takes the first
                                    // match.
                                    tranCodesql = "SELECT TOP 1 DM_PRINTS_DEFAULT.PRINTS_ID FROM DM_PRINTS_DEFAULT "
                       + " LEFT JOIN DM_PRINTS ON DM_PRINTS_DEFAULT.PRINTS_ID = DM_PRINTS.PRINTS_ID "
                       + " WHERE DM_PRINTS.ORGANIZATION_ID = @ORGANIZATION_ID "
                       + " AND TRAN_ID LIKE '%' + @TRAN_ID + '%' AND PRINTS_YEAR = @PRINTS_YEAR";
                                    DbCommand printsCommand = GARRERIAMain.DbMain.GetSqlStringCommand(tranCodesql);
                                    GARRERIAMain.DbMain.AddInParameter(printsCommand, "@ORGANIZATION_ID", DbType.String, this.GARRERIAMain.UserInfo.OrganizationID);
                                    GARRERIAMain.DbMain.AddInParameter(printsCommand, "@TRAN_ID", DbType.String, base.TranId);
                                    GARRERIAMain.DbMain.AddInParameter(printsCommand, "@PRINTS_YEAR", DbType.String, GARRERIAMain.WorkingYear.ToString());
                                    var defaultValue2 = GARRERIAMain.DbMain.ExecuteScalar(printsCommand);
                                    // A null or DBNull result means nothing matched, so the looser
                                    // query below is tried.
                                    if (defaultValue2 != null && defaultValue2 != DBNull.Value)
                                    {
                                        row1["PRINTS_ID"] = defaultValue2.ToString();
                                    }
                                    else
                                    {
                                        // Fallback lookup: same filters, but the organization only
                                        // has to contain the user's organization ID. If this also
                                        // finds nothing, PRINTS_ID stays as AddNew left it.
                                        tranCodesql = "SELECT TOP 1 DM_PRINTS_DEFAULT.PRINTS_ID FROM DM_PRINTS_DEFAULT "
                     + " LEFT JOIN DM_PRINTS ON DM_PRINTS_DEFAULT.PRINTS_ID = DM_PRINTS.PRINTS_ID "
                     + " WHERE DM_PRINTS.ORGANIZATION_ID LIKE '%' + @ORGANIZATION_ID + '%' "
                     + " AND TRAN_ID LIKE '%' + @TRAN_ID + '%' AND PRINTS_YEAR = @PRINTS_YEAR";
                                        printsCommand = GARRERIAMain.DbMain.GetSqlStringCommand(tranCodesql);
                                        GARRERIAMain.DbMain.AddInParameter(printsCommand, "@ORGANIZATION_ID", DbType.String, this.GARRERIAMain.UserInfo.OrganizationID);
                                        GARRERIAMain.DbMain.AddInParameter(printsCommand, "@TRAN_ID", DbType.String, base.TranId);
                                        GARRERIAMain.DbMain.AddInParameter(printsCommand, "@PRINTS_YEAR", DbType.String, GARRERIAMain.WorkingYear.ToString());
                                        defaultValue2 = GARRERIAMain.DbMain.ExecuteScalar(printsCommand);
                                        if (defaultValue2 != null && defaultValue2 != DBNull.Value)
                                        {
                                            row1["PRINTS_ID"] = defaultValue2.ToString();
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // For earlier working years the manager's default PRINTS_ID is
                                // used, or an empty string when there is none.
                                var defaultValue = base.GetDefaultValue("PRINTS_ID");
                                if (defaultValue != null && defaultValue != DBNull.Value)
                                {
                                    row1["PRINTS_ID"] = defaultValue.ToString();
                                }
                                else
                                {
                                    row1["PRINTS_ID"] = string.Empty;
                                }
                            }

                            // The chosen layout sets the VAT series and template; this runs after
                            // the default series above, so it takes precedence.
                            string prints_ID = row1["PRINTS_ID"].ToString();
                            DataRow prints_row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", prints_ID);
                            
                            // An empty or unknown PRINTS_ID returns no row here, and both fields
                            // are blanked.
                            if (prints_row != null)
                            {
                                row1["VAT_TRAN_SERIE"] = prints_row["PRINTS_SERIE"];
                                row1["TEMPLATE_SERIE"] = prints_row["TEMPLATE_PRINTS"];
                            }
                            else
                            {
                                row1["VAT_TRAN_SERIE"] =string.Empty;
                                row1["TEMPLATE_SERIE"] = string.Empty;

                            }

                            // Commits the header edit after all fields are set.
                            row1.EndEdit();


                            #endregion
                        }
                        else
                        {
                            #region DataRow row1

                            // Non-e-invoice header: only status, dates and optional numbering are
                            // set; the VAT series, template, print layout and replace/adjust keys
                            // are not touched here.
                            DataRow row1 = base.ObjectList[i].AddNew(row);
                            // Only DRAFT or POSTED here; the CHECKED status is used only in the
                            // e-invoice branch.
                            if ((bool)GetConfigValue("DRAFT_STATUS_ON_NEW"))
                            {
                                row1["status"] = "DRAFT";
                            }
                            else
                            {
                                row1["status"] = "POSTED";

                            }

                            row1["TRAN_HOUR"] = DateTime.Now.Hour;
                            row1["TRAN_MINUTE"] = DateTime.Now.Minute;
                            row1["TRAN_DATE"] = DateTime.Today;
                            row1["SO_TRAN_DATE"] = DateTime.Today;
                            row1["SO_TRAN_HOUR"] = DateTime.Now.Hour;
                            row1["SO_TRAN_MINUTE"] = DateTime.Now.Minute;
                            row1["VAT_TRAN_DATE"] = DateTime.Today;
                            // Same numbering rules as the e-invoice branch, except VAT_TRAN_NO is
                            // not blanked first, so with AUTO_VAT_TRAN_NO off it stays as AddNew
                            // set it.
                            if ((bool)GetConfigValue("AUTO_TRAN_NO") && TranNoField.Length > 0)
                            {
                                row1[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                            }
                            if ((bool)GetConfigValue("AUTO_VAT_TRAN_NO"))
                            {
                                row1["VAT_TRAN_NO"] = GetNextVatTranNo();
                            }
                            if (base.DefaultHashTable["VAT_TRAN_SERIE"] != null && GetDefaultValue("VAT_TRAN_SERIE") != null)
                            {
                                row1["VAT_TRAN_SERIE"] = GetDefaultValue("VAT_TRAN_SERIE");
                            }
                            // Commits the header row once all fields are set.
                            row1.EndEdit();
                            #endregion
                        }
                    }
                    else
                    {
                        #region Detail

                        // Each detail snapshot row is re-added through AddNewDetail with its
                        // object index, so it goes into the matching detail table.
                        AddNewDetail(i, row);

                        #endregion Detail
                    }
                }
            }
        }
        #endregion
    }
}
