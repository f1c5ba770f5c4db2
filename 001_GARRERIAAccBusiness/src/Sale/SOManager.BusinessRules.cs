/*
 * Validates and maintains a sales order whose first row lives in so's table and whose lines live
 * in so_detail. CheckBusinessRules runs on save and calls UpdateWarehouseData and
 * CheckDuplicateTranNo along the way. For non-ADMIN users, it blocks changes once any line has a
 * delivered, invoiced or SII quantity. It also enforces transaction date, number, warehouse and
 * PR_DETAIL rules. Other methods keep derived line values in step: SYS_TRAN_CALCULATION formulas
 * recompute dependent fields recursively, _ORIG amounts follow base amounts in the main currency,
 * and _EXTRA amounts follow exchange_rate_extra. CopyRecord and the Refresh methods rebuild the
 * record and its lookup tables in the shared DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;


namespace GARRERIA.AccBusiness.Sale
{
    public partial class SOManager : ManagerBase
    {
       
        /// <summary>
        /// Runs the base checks first, then the order rules in a fixed sequence; the first failing
        /// rule throws a GARRERIAException. That exception carries a message key, table name, field
        /// and row index so the failing cell can be located. UpdateWarehouseData runs before the
        /// checks that read WAREHOUSE_ID, so those checks see its result.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            #region Check quantity realation 
            // When the first row of so's table is marked deleted, a non-ADMIN user may delete the
            // order only if no detail line has any delivered, invoiced or SII quantity.
            if (so.DataTable.Rows[0].RowState == DataRowState.Deleted)
            {
                if (GARRERIAMain.UserInfo.UserGroupID != "ADMIN")
                {
                    foreach (DataRow row in so_detail.DataTable.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted)
                        {
                            // A deleted DataRow throws when its current version is read, so
                            // deleted lines are checked through DataRowVersion.Original; a line
                            // that originally had QUANTITY_DELIVERY 5 blocks the whole delete.
                            if (((decimal)row["QUANTITY_DELIVERY", DataRowVersion.Original] != 0)
                                || ((decimal)row["QUANTITY_INVOICE", DataRowVersion.Original] != 0)
                                || ((decimal)row["QUANTITY_SII", DataRowVersion.Original] != 0)
                                )
                            {
                                throw new GARRERIAException("MSG_SALE_ORDER_HAS_BEEN_PROCESSED");
                               
                            }
                        }
                        else
                        {
                            if (((decimal)row["QUANTITY_DELIVERY"] != 0)
                               || ((decimal)row["QUANTITY_INVOICE"] != 0)
                               || ((decimal)row["QUANTITY_SII"] != 0)
                                )
                            {
                                throw new GARRERIAException("MSG_SALE_ORDER_HAS_BEEN_PROCESSED");
                            }

                        }

                    }
                }
            }
            #endregion
            
            // After the deletion guard, an empty table or a deleted first row ends validation, so
            // a permitted delete skips the date, number and warehouse rules below.
            if (so.DataTable.Rows.Count == 0)
                return;
            if (so.DataTable.Rows[0].RowState == DataRowState.Deleted)
                return;

            // For an order being added or edited, the same guard applies to every line, including
            // lines removed in this edit. A line with QUANTITY_INVOICE 2 makes saving throw
            // MSG_SALE_ORDER_HAS_BEEN_PROCESSED even when only the first row changed.
            if (GARRERIAMain.UserInfo.UserGroupID != "ADMIN")
            {
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        if (((decimal)row["QUANTITY_DELIVERY", DataRowVersion.Original] != 0)
                            || ((decimal)row["QUANTITY_INVOICE", DataRowVersion.Original] != 0)
                            || ((decimal)row["QUANTITY_SII", DataRowVersion.Original] != 0)
                            )
                        {
                            throw new GARRERIAException("MSG_SALE_ORDER_HAS_BEEN_PROCESSED");                            
                        }
                    }
                    else
                    {
                        if (((decimal)row["QUANTITY_DELIVERY"] != 0)
                            || ((decimal)row["QUANTITY_INVOICE"] != 0)
                            || ((decimal)row["QUANTITY_SII"] != 0)
                            )
                        {
                            throw new GARRERIAException("MSG_SALE_ORDER_HAS_BEEN_PROCESSED");
                        }

                    }

                }
            }


            // The cast needs a non-null TRAN_DATE; a DBNull value fails here with an
            // InvalidCastException rather than with a rule message.
            DateTime tranDate = (DateTime)so.GetValue("TRAN_DATE");

           
            //update first then check
            UpdateWarehouseData();
            // The duplicate check queries stored records of the current year and excludes this
            // record by pr_key, so re-saving an unchanged number passes.
            CheckDuplicateTranNo();
            // With IS_OPENNING_BALANCE false, the date must be on or after DayStartOfCurrentYear.
            // With it true, the date must be strictly before DayStartOfFirstYear, so opening
            // balances sit before the first fiscal year.
            if ((bool)this.GetConfigValue("IS_OPENNING_BALANCE") == false)
            {
                if (DateTime.Compare((DateTime)so.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfCurrentYear) < 0)
                    throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", so.TableName, "TRAN_DATE", 0);
            }
            else
            {
                if (DateTime.Compare((DateTime)so.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfFirstYear) >= 0)
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_START_OF_YEAR", so.TableName, "TRAN_DATE", 0);
            }

            // Both modes share the upper bound: any date after DayEndOfCurrentYear fails with
            // DATE_GREATER_THAN_END_OF_YEAR.
            if (DateTime.Compare((DateTime)so.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
                throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", so.TableName, "TRAN_DATE", 0);

            // ToString of DBNull is an empty string, so a null number fails here just like an
            // empty one.
            if (so.DataTable.Rows[0][this.TranNoField].ToString() == string.Empty)
            {
                throw new GARRERIAException(null, "TRAN_NO_EMPTY", so.TableName, "TRAN_NO", 0);
            }

            // With WAREHOUSE_ID_ON_HEADER set, the first row and every valid line must carry a
            // WAREHOUSE_ID. j advances for every row, rejected ones included, so the thrown index
            // is the row's position in the DataTable.
            if ((bool)this.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
            {
                if (so.DataTable.Rows[0]["WAREHOUSE_ID"].ToString() == string.Empty)
                {
                    throw new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", so.TableName, "WAREHOUSE_ID", 0);

                }
                int j = 0;
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    // Rows that so_detail.IsValidRow rejects are skipped here but still counted by
                    // j.
                    if (so_detail.IsValidRow(row))
                        if (row["WAREHOUSE_ID"].ToString() == string.Empty)
                        {
                            throw new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", so_detail.TableName, "WAREHOUSE_ID", j);
                        }
                    j++;

                }
            }

          

            // The same pattern applies to PR_DETAIL_ID when PR_DETAIL_ID_ON_HEADER is set: the
            // first row and every valid line must have one, and j indexes by DataTable position.
            if ((bool)this.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
            {
                if (so.DataTable.Rows[0]["PR_DETAIL_ID"].ToString() == string.Empty)
                {
                    throw new GARRERIAException(null, "PR_DETAIL_ID_EMPTY", so.TableName, "PR_DETAIL_ID", 0);

                }
                int j = 0;
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    if (so_detail.IsValidRow(row))
                        if (row["PR_DETAIL_ID"].ToString() == string.Empty)
                        {
                            throw new GARRERIAException(null, "PR_DETAIL_ID_EMPTY", so_detail.TableName, "PR_DETAIL_ID", j);
                        }
                    j++;

                }
            }

            int i;
            //Ktra kho co cua cty hay ko?
            i = 0;
            // Each valid line's warehouse is looked up by key in DM_WAREHOUSE. Its ORGANIZATION_ID
            // must appear in the list that Dm_Organization.GetChildOrganizationList builds from
            // GetOrganizationID(). A warehouse ID that Find does not locate skips the check.
            foreach (DataRow row in so_detail.DataTable.Rows)
            {
                if (so_detail.IsValidRow(row))
                {
                    DataRow dr = GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]);
                    if (dr != null)
                        if (!GARRERIA.Base.Utilities.Functions.InListAbsolute(dr["ORGANIZATION_ID"].ToString().Trim(),
                                                        Dm_Organization.GetChildOrganizationList(GetDm("DM_ORGANIZATION"), GetOrganizationID())))
                        {
                            // The error points at the field the user edits. With the warehouse on
                            // the first row, that is so's WAREHOUSE_ID at index 0; otherwise it is
                            // the line's WAREHOUSE_ID at index i, counted over all rows.
                            if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", so.TableName, "WAREHOUSE_ID", 0);
                            }
                            else
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", so_detail.TableName, "WAREHOUSE_ID", i);
                            }
                        }
                }
                i++;
            }
        }



        /// <summary>
        /// Looks up another record in the same table with the same organization_id, tran_id and
        /// tran_no within the current year. A hit throws NOT_ALLOW_DUPLICATE_TRAN_NO with ":number"
        /// appended. The check is skipped when the table is empty, its first row is deleted, or
        /// ALLOW_DUPLICATE_TRAN_NO is set.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (so.DataTable.Rows.Count == 0)
                return;
            if (so.DataTable.Rows[0].RowState == DataRowState.Deleted)
                return;
            if ((bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                return;
            
            DataRow currentRow = so.DataTable.Rows[0];

            // The key values are bound as parameters named through BuildParameterName, while the
            // year bounds are written into the text by Functions.ParseDate. The pr_key <>
            // condition excludes the record itself, so a numbering clash is only reported against
            // other records.
            string sql = "select top 1 pr_key from " + so.TableName + " where organization_id=" + this.GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + this.GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + this.GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key")
                          + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

            
            System.Data.Common.DbCommand select = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(select, "organization_id", DbType.String, currentRow["organization_id"]);
            this.GARRERIAMain.DbMain.AddInParameter(select, "tran_id", DbType.String, currentRow["tran_id"]);
            this.GARRERIAMain.DbMain.AddInParameter(select, "tran_no", DbType.String, currentRow["tran_no"]);
            this.GARRERIAMain.DbMain.AddInParameter(select, "pr_key", DbType.Guid, currentRow["pr_key"]);

            // ExecuteScalar returns the first column of the first row, or null when nothing
            // matches, so any non-null, non-DBNull pr_key means a duplicate exists.
            object s = this.GARRERIAMain.DbMain.ExecuteScalar(select);
            if (s != null && s != DBNull.Value)
                throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", so.TableName, "TRAN_NO", 0, ":" + currentRow["tran_no"].ToString().Trim());
        }

        /// <summary>
        /// Runs the same query as the parameterless overload, but tests the tranno argument instead
        /// of the row's tran_no. This lets a number be checked before it is stored, and the error
        /// message appends that argument.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (so.DataTable.Rows.Count == 0)
                return;
            if (so.DataTable.Rows[0].RowState == DataRowState.Deleted)
                return;
            if ((bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                return;

            DataRow currentRow = so.DataTable.Rows[0];

            string sql = "select top 1 pr_key from " + so.TableName + " where organization_id=" + this.GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + this.GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + this.GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key")
                          + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);


            System.Data.Common.DbCommand select = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(select, "organization_id", DbType.String, currentRow["organization_id"]);
            this.GARRERIAMain.DbMain.AddInParameter(select, "tran_id", DbType.String, currentRow["tran_id"]);
            this.GARRERIAMain.DbMain.AddInParameter(select, "tran_no", DbType.String, tranno);
            this.GARRERIAMain.DbMain.AddInParameter(select, "pr_key", DbType.Guid, currentRow["pr_key"]);

            object s = this.GARRERIAMain.DbMain.ExecuteScalar(select);
            if (s != null && s != DBNull.Value)
                throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", so.TableName, "TRAN_NO", 0, ":" + tranno);
        }



        /// <summary>
        /// Falls back to 1 when ObjectList[0] has no rows or its first row is deleted. Otherwise it
        /// asks Dm_Exchange_Rate for the rate of that row's CURRENCY_ID on its TRAN_DATE; a DBNull
        /// TRAN_DATE fails the cast.
        /// </summary>
        public object GetExchangeRate()
        {
            if (this.ObjectList[0].DataTable.Rows.Count == 0)
                return 1;
            if (this.ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                return 1;

            string currencyid = this.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
            DateTime tranDate = (DateTime)this.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];

            return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currencyid, tranDate);

        }



        /// <summary>
        /// Acts only when FORCE_WH_UNIT_CONVERSION is set. It converts quantity from unit_id into
        /// the warehouse and extra units, using a QuantityConversion that is created on first use
        /// and then reused.
        /// </summary>
        public void SetQuantityWH(DataRow row)
        {
            if ((bool)GetConfigValue("FORCE_WH_UNIT_CONVERSION"))
            {
                if (quantityconversion == null) quantityconversion = new QuantityConversion(GARRERIAMain);
                row["quantity_wh"] = quantityconversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_wh"].ToString());
                // With FORCE_UNIT_EXTRA_AS_UNIT set, quantity_extra is the entered quantity
                // unchanged instead of a conversion into unit_id_extra.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                {
                    row["quantity_extra"] = quantityconversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_extra"].ToString());
                }
                else
                {
                    row["quantity_extra"] = row["quantity"];
                }

                // The warehouse price keeps the line value constant across units: unit_price 10 ×
                // quantity 12 / quantity_wh 1 gives 120, rounded to DECIMAL_PRICE places. A zero
                // quantity_wh gives 0 instead of dividing by zero.
                if ((decimal)row["quantity_wh"] != 0)
                    row["unit_price_wh"] = Functions.Round(((decimal)row["unit_price"] *
                                            (decimal)row["quantity"]) / (decimal)row["quantity_wh"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                else
                    row["unit_price_wh"] = 0;

                // Both changed columns are passed to ColumnValueChanged, then EndEdit commits the
                // row's pending edit.
                ColumnValueChanged(row, "QUANTITY_WH");
                ColumnValueChanged(row, "UNIT_PRICE_WH");
                row.EndEdit();
            }
        }



        /// <summary>
        /// Recomputes only unit_price_wh from the quantity_wh already on the row, with the same
        /// formula and zero guard as SetQuantityWH; no unit conversion happens here.
        /// </summary>
        public void SetUnitPriceWH(DataRow row)
        {

            if ((decimal)row["quantity_wh"] != 0)
                row["unit_price_wh"] = Functions.Round(((decimal)row["unit_price"] * (decimal)row["quantity"]) / (decimal)row["quantity_wh"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            else
                row["unit_price_wh"] = 0;

            ColumnValueChanged(row, "UNIT_PRICE_WH");
            row.EndEdit();
        }


        /// <summary>
        /// Only commits the row's pending edit; no quantity rule is checked.
        /// </summary>
        public void ValidateQuantity(DataRow row)
        {

            row.EndEdit();

        }


        /// <summary>
        /// Does nothing unless IsLogging is set. It writes TRAN_ID, the date part of TRAN_DATE and
        /// TRAN_NO, comma-separated: ADD for an Added first row, EDIT for another valid row, and
        /// DELETE when so.IsValidRow rejects it.
        /// </summary>
        private void DoLogging()
        {
            if (IsLogging == false) return;
            if (so.DataTable.Rows.Count > 0)
            {
                DataRow currentRow = so.DataTable.Rows[0];
                if (so.IsValidRow(currentRow))
                    if (currentRow.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, currentRow["TRAN_ID"].ToString() + "," + ((DateTime)currentRow["TRAN_DATE"]).Date.ToString() + "," + currentRow["TRAN_NO"]?.ToString());
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT, currentRow["TRAN_ID"].ToString() + "," + ((DateTime)currentRow["TRAN_DATE"]).Date.ToString() + "," + currentRow["TRAN_NO"]?.ToString());
                    }
                else
                {
                    // Reads the Original version, since a deleted row's current values cannot be
                    // read.
                    Logging.Log(GARRERIAMain, ActionType.DELETE, currentRow["TRAN_ID", DataRowVersion.Original].ToString() + "," + ((DateTime)currentRow["TRAN_DATE", DataRowVersion.Original]).Date.ToString() + "," + currentRow["TRAN_NO", DataRowVersion.Original]?.ToString());
                }
            }
        }


        /// <summary>
        /// Finds the item by DM_ITEM's primary key and returns its VAT_TAX_ID, or an empty string
        /// when the item is not there; DM_ITEM must have a primary key for Find to work.
        /// </summary>
        public string GetVatTaxID(string itemid)
        {
            DataRow itemRow = GetDm("DM_ITEM").Rows.Find(itemid);
            if (itemRow != null)
            {
                return itemRow["VAT_TAX_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes the extra-currency rate for the given date into the first row, only when
        /// so.IsValidRow(0) accepts it.
        /// </summary>
        public void SetExchangeRateExtra(DateTime date)
        {
            if (so.IsValidRow(0))
            {
                so.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, date);
            }
        }


        /// <summary>
        /// Only so_detail is pruned; the first row of so's table is left as is.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            so_detail.RemoveEmptyRows();
        }


        /// <summary>
        /// Recomputes, on one line, every field whose SYS_TRAN_CALCULATION formula mentions
        /// fieldName, then repeats for each recomputed field so chains propagate. If AMOUNT's
        /// formula mentions .QUANTITY., editing QUANTITY sets AMOUNT and then reruns for AMOUNT.
        /// The formulas must not form a cycle, since each pass starts another.
        /// </summary>
        public void ColumnValueChanged1(DataRow row, string fieldName)
        {
            if (so.DataTable.Rows.Count == 0)
                return;

            ArrayList fieldList = new ArrayList();
            // The LIKE pattern matches the upper-cased, trimmed name wrapped in dots, so .QTY.
            // does not match inside .QTY_WH.; CurrentRows leaves out deleted formula rows.
            DataView view = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView rowView in view)
            {
                // While DISCOUNT_RATE is 0, the DISCOUNT_AMOUNT formula is skipped, so an amount
                // already on the row is not overwritten and its dependants are not recomputed.
                if (rowView["FIELD_ID"].ToString() == "DISCOUNT_AMOUNT" && ((decimal)row["DISCOUNT_RATE"] == 0)) continue;
                fieldList.Add(rowView["FIELD_ID"].ToString().Trim());
                // Turns the stored formula into a DataColumn expression by dropping every dot,
                // turning colons into dots and restoring the System.Int32 casing. For example,
                // .QUANTITY.*.UNIT_PRICE.*1:5 becomes QUANTITY*UNIT_PRICE*1.5. so_detail's table
                // must not already have a CALCULATION column, or Add throws.
                DataColumn dc = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                so_detail.DataTable.Columns.Add(dc);
                // The expression column holds the formula's value for this row; SetFieldValue
                // stores it in the target field.
                SetFieldValue(row, rowView["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);
                row.EndEdit();
                // The temporary column is removed after each formula, so the next formula can add
                // its own CALCULATION column.
                so_detail.DataTable.Columns.Remove(dc);


            }

            foreach (object o in fieldList)
            {
                ColumnValueChanged1(row, o.ToString());
            }
        }



        /// <summary>
        /// Works like the single-row overload across the whole table: each matching formula is
        /// evaluated for every non-deleted line before recursing on the recomputed fields. This
        /// overload applies every formula, with no DISCOUNT_RATE exception.
        /// </summary>
        public void ColumnValueChanged1(string fieldName)
        {
            if (so.DataTable.Rows.Count == 0)
                return;

            ArrayList fieldList = new ArrayList();
            DataView view = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView rowView in view)
            {
                fieldList.Add(rowView["FIELD_ID"].ToString().Trim());
                DataColumn dc = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));

                so_detail.DataTable.Columns.Add(dc);


                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, rowView["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);
                        row.EndEdit();

                    }
                }

                so_detail.DataTable.Columns.Remove(dc);
            }

            foreach (object o in fieldList)
            {
                ColumnValueChanged1(o.ToString());
            }

        }

        /// <summary>
        /// Only in the main currency are the _ORIG columns of each non-deleted line set equal to
        /// their base amounts. A foreign-currency order leaves them untouched.
        /// </summary>
        public void ColumnValueChanged1()
        {
            if (so.DataTable.Rows.Count == 0)
                return;
            if (so.DataTable.Rows[0]["CURRENCY_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                        SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                        SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                        SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                        SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                        SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                        SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                        SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                    }
                }
            }

        }


        /// <summary>
        /// The same main-currency copy into the _ORIG columns, for one line; a deleted row is
        /// skipped.
        /// </summary>
        public void ColumnValueChanged1(DataRow row)
        {
            if (so.DataTable.Rows.Count == 0)
                return;
            if (so.DataTable.Rows[0]["CURRENCY_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                    SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                    SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                    SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                    SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                    SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                    SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                    SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                }
            }

        }



        /// <summary>
        /// Returns null, not an empty string, when so.IsValidRow(0) rejects the first row.
        /// </summary>
        public string GetCurrency()
        {
            if (so.IsValidRow(0))
            {
                return so.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            return null;
        }

        /// <summary>
        /// Reads exchange_rate_extra as a decimal, so a DBNull rate fails the cast even when
        /// nothing gets recomputed.
        /// </summary>
        public void UpdateExtra()
        {
            if (so.DataTable.Rows.Count == 0)
                return;

            decimal exrate2 = (decimal)so.DataTable.Rows[0]["exchange_rate_extra"];
            string currencyid = so.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            // Recomputes the _EXTRA columns only when SecondCurrency differs from MAIN_CURRENCY.
            // Functions.GetAmountExtra receives the currency, the _ORIG amount, the base amount
            // and the rate for each non-deleted line.
            if (GARRERIAMain.SecondCurrency != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {

                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, "VAT_TAX_AMOUNT_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                    row["VAT_TAX_AMOUNT_ORIG"], row["VAT_TAX_AMOUNT"], exrate2));
                        SetFieldValue(row, "AMOUNT_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                    row["AMOUNT_ORIG"], row["AMOUNT"], exrate2));
                        SetFieldValue(row, "VAT_INCOME_AMOUNT_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                    row["VAT_INCOME_AMOUNT_ORIG"], row["VAT_INCOME_AMOUNT"], exrate2));
                        SetFieldValue(row, "DISCOUNT_AMOUNT_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                    row["DISCOUNT_AMOUNT_ORIG"], row["DISCOUNT_AMOUNT"], exrate2));
                        SetFieldValue(row, "LUX_TAX_AMOUNT_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                  row["LUX_TAX_AMOUNT_ORIG"], row["LUX_TAX_AMOUNT"], exrate2));
                        SetFieldValue(row, "EMPLOYEE_COMMISSION_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                    row["EMPLOYEE_COMMISSION_ORIG"], row["EMPLOYEE_COMMISSION"], exrate2));
                        SetFieldValue(row, "EXPORT_TAX_AMOUNT_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                    row["EXPORT_TAX_AMOUNT_ORIG"], row["EXPORT_TAX_AMOUNT"], exrate2));

                        SetFieldValue(row, "SALE_COST_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                    row["SALE_COST_ORIG"], row["SALE_COST"], exrate2));

                        SetFieldValue(row, "TOTAL_AMOUNT_EXTRA", Functions.GetAmountExtra(GARRERIAMain, currencyid,
                                   row["TOTAL_AMOUNT_ORIG"], row["TOTAL_AMOUNT"], exrate2));

                    }
                }
            }

        }

        /// <summary>
        /// Turns the loaded record into a new unsaved one. It snapshots each table, clears the live
        /// data and re-adds the rows through AddNew and AddNewDetail so they get Added state. Only
        /// ObjectList[0] and ObjectList[1] are re-added.
        /// </summary>
        public override void CopyRecord()
        {
            if (this.ObjectList[0].DataTable.Rows.Count == 0)
                return;

            //copy data to temporary table, clear current data, add copied data to object
            //so can't just copy rows from one table to another since it will copy rowstate also
            List<DataTable> tableList = new List<DataTable>();
            DataTable tableCopy;

            foreach (ObjectBase objectBase in ObjectList)
            {
                // DataTable.Copy takes the snapshot before ClearData empties the live tables;
                // copying rows directly would also carry over their Modified or Unchanged row
                // states.
                tableCopy = objectBase.DataTable.Copy();
                tableList.Add(tableCopy);
            }

            ClearData();
          

            for (int i = 0; i < 2; i++)
            {

                foreach (DataRow row in tableList[i].Rows)
                {
                    if (i == 0)
                    {
                        DataRow newRow = this.ObjectList[i].AddNew(row);
                        // The copied first row gets the DF_EMPTY_TRANS_NO placeholder when
                        // AUTO_TRAN_NO is on and TranNoField is set. It also gets a status from
                        // APPROVE_ON_CREATED, a cleared credit-limit flag, a fresh
                        // REFERENCE_PR_KEY and today's date.
                        if ((bool)this.GetConfigValue("AUTO_TRAN_NO") && TranNoField.Length > 0)
                        {
                            newRow[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                        }
                        if ((bool)GetConfigValue("APPROVE_ON_CREATED"))
                        {
                            newRow["STATUS"] = SOStatus.APPROVED;
                        }
                        else
                        {
                            newRow["STATUS"] = SOStatus.PENDING_APPROVAL;
                        }
                        newRow["IS_OVER_CREDIT_LIMIT"] = 0;
                        newRow["REFERENCE_PR_KEY"] = Guid.NewGuid();
                        newRow["TRAN_DATE"] = DateTime.Today.Date;
                    }
                    else
                    {
                        // The snapshot line is reset to zero delivered, SII and invoiced
                        // quantities and flags before it is added. Without this reset, the copy
                        // would already count as processed and trip the guard in
                        // CheckBusinessRules.
                        row["QUANTITY_DELIVERY"] = 0;
                        row["QUANTITY_SII"] = 0;
                        row["QUANTITY_INVOICE"] = 0;
                        row["IS_SII"] = 0;
                        row["IS_DELIVERED"] = 0;
                        row["IS_INVOICED"] = 0;
                        this.AddNewDetail(i, row);
                    }
                }

            }

        }

        public void RefreshDmPrDetail()
        {
            // Reloads DM_PR_DETAIL into the shared DataSet with four columns. When
            // PR_DETAIL_TYPE_ID_LIST is set, the filter is narrowed by an IN list built with
            // Functions.PopulateString.
            if (GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
            else
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1 AND PR_DETAIL_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
        }


        public void RefreshDmItem()
        {
            // Reloads active, non-parent items with the columns other methods read, such as
            // VAT_TAX_ID for GetVatTaxID. When ITEM_TYPE_ID_LIST is set, the items are narrowed to
            // those types.
            if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ITEM_CLASS1_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0");
            else
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ITEM_CLASS1_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            // Active item classes are reloaded in either branch, after the items.
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ITEM_CLASS", "ACTIVE=1");
        }
    }
}
