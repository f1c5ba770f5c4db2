using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccBusiness.Sale
{
    // Line editing of a sale (formula recalculation, home/original currency amounts, warehouse
    // units and prices, gift lines, customer and item changes, payment date) and the lookup
    // tables; the same work Pos_SaleManager does for POS sales, on SALE / SALE_DETAIL.
    public partial class SaleManager
    {
        /// <summary>
        /// Reruns every configured line formula that refers to fieldName, on all live detail rows.
        /// For a foreign-currency voucher it uses the _ORIG formula set and first refreshes the
        /// home values. Each target field that a formula writes is then processed the same way, so
        /// the formulas must not refer to one another in a cycle, or the recursion never ends.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            // With no header row there is no currency or exchange rate to work from.
            if (sale.DataTable.Rows.Count == 0) return;

            decimal exchangeRate = (decimal)sale.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency = sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // Which currency the header holds selects between SYS_TRAN_CALCULATION_ORIG and
            // SYS_TRAN_CALCULATION.
            if (currency != GARRERIAMain.MainCurrency)
            {
                foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
                {
                    // Reading a deleted row throws DeletedRowInaccessibleException, so such rows
                    // are skipped in every loop.
                    if (rowDetail.RowState == DataRowState.Deleted) continue;
                    SetHomeValue(rowDetail, fieldName);
                }

                ArrayList alColumn = new ArrayList();
                // Formulas write field names between dots, so the pattern '*.QTY.*' matches only
                // formulas that use the field QTY itself, not other field names that merely
                // contain QTY.
                DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

                foreach (DataRowView rowView in dv)
                {
                    alColumn.Add(rowView["FIELD_ID"].ToString().Trim());
                    // The formula becomes a DataColumn expression: dots are removed, a colon
                    // becomes the decimal point, and the upper-case type name is restored to
                    // System.Int32. For example ".QTY.*.PRICE.*0:5" turns into "QTY*PRICE*0.5".
                    DataColumn calcColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    // Adding the column makes ADO.NET evaluate the expression on every row. The
                    // column is always named CALCULATION, so it has to be removed before the next
                    // formula adds its own.
                    sale_detail.DataTable.Columns.Add(calcColumn);

                    foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
                    {
                        if (rowDetail.RowState == DataRowState.Deleted) continue;

                        SetFieldValue(rowDetail, rowView["FIELD_ID"].ToString().Trim(), rowDetail["calculation"]);
                        rowDetail.EndEdit();
                    }

                    sale_detail.DataTable.Columns.Remove(calcColumn);
                }

                // The targets are processed after the loop, once the temporary column is gone, so
                // that the formulas depending on them see the new values.
                foreach (object column in alColumn)
                {
                    ColumnValueChanged(column.ToString());
                }
            }
            else
            {
                foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted) continue;
                    SetHomeValue(rowDetail, fieldName);
                }

                ArrayList alColumn = new ArrayList();
                DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

                foreach (DataRowView rowView in dv)
                {
                    alColumn.Add(rowView["FIELD_ID"].ToString().Trim());
                    DataColumn calcColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    sale_detail.DataTable.Columns.Add(calcColumn);

                    foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
                    {
                        if (rowDetail.RowState == DataRowState.Deleted) continue;

                        SetFieldValue(rowDetail, rowView["FIELD_ID"].ToString().Trim(), rowDetail["calculation"]);
                        rowDetail.EndEdit();
                    }

                    sale_detail.DataTable.Columns.Remove(calcColumn);
                }

                foreach (object column in alColumn)
                {
                    ColumnValueChanged(column.ToString());
                }
            }
        }

        /// <summary>
        /// Brings the home and foreign amounts of all live detail rows into step. For a foreign
        /// voucher each home amount is the _ORIG amount converted at the header rate. In home
        /// currency each _ORIG field simply copies the home value.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (sale.DataTable.Rows.Count == 0) return;

            decimal exchangeRate = (decimal)sale.DataTable.Rows[0]["EXCHANGE_RATE"];

            string currency = sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            if (currency != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted) continue;

                    // Unit price is converted through GetUnitPrice and every other amount through
                    // GetAmount, so the two can be rounded differently.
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
                foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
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
        /// The same sync for a single row. In foreign currency nothing is changed, only the check
        /// for a deleted row is made.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (sale.DataTable.Rows.Count == 0) return;

            decimal exchangeRate = (decimal)sale.DataTable.Rows[0]["EXCHANGE_RATE"];

            string currency = sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            if (currency != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState == DataRowState.Deleted) return;
            }
            else
            {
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
        /// This recalculates every line field whose formula names fieldName, then recurses for each
        /// field it changed so that dependents of dependents update. Formulas that refer to each
        /// other in a cycle would recurse without end.
        /// </summary>
        public void ColumnValueChanged(DataRow row, String fieldName)
        {
            // With no header there is no rate or currency, so nothing is recalculated.
            if (sale.DataTable.Rows.Count == 0) return;
            decimal exchangeRate = (decimal)sale.DataTable.Rows[0]["EXCHANGE_RATE"];
            String currency_id = sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int DecimalAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            // Foreign-currency sales use the _ORIG formula set, which works on original-currency
            // amounts; main-currency sales use SYS_TRAN_CALCULATION. SetHomeValue runs before the
            // formulas in both branches.
            if (currency_id != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                SetHomeValue(row, fieldName);
                DataView dm = new DataView(this.GetDm("SYS_TRAN_CALCULATION_ORIG"),
                    "FORMULA LIKE '*" + "." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

                ArrayList changedFields = new ArrayList();
                foreach (DataRowView field_calc in dm)
                {
                    // When DISCOUNT_RATE is zero, the discount amount is not recomputed, so a
                    // discount typed directly as an amount is kept instead of being reset to 0. It
                    // also never triggers its own dependents here.
                    if (field_calc["field_id"].ToString() == "DISCOUNT_AMOUNT_ORIG" && (decimal)row["DISCOUNT_RATE"] == decimal.Zero)
                        continue;
                    changedFields.Add(field_calc["FIELD_ID"].ToString().Trim());

                    // Formulas name fields as .FIELD., which the filter above relies on. Removing
                    // the dots leaves plain column names, and ':' then becomes the decimal point;
                    // for example 0:5 becomes 0.5. The result is evaluated through a temporary
                    // expression column.
                    DataColumn calcColumn = new DataColumn("CALCULATION",
                        Type.GetType("System.Decimal"),
                        field_calc["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));

                    // The column must be removed after each use. Adding a second CALCULATION
                    // column while one exists would throw, and the expression column would
                    // otherwise stay in the saved table.
                    sale_detail.DataTable.Columns.Add(calcColumn);
                    SetFieldValue(row, field_calc["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    sale_detail.DataTable.Columns.Remove(calcColumn);
                }
                foreach (object fieldName1 in changedFields)
                {
                    ColumnValueChanged(row, (string)fieldName1);
                }
            }
            else
            {
                SetHomeValue(row, fieldName);
                DataView dm = new DataView(this.GetDm("SYS_TRAN_CALCULATION"),
                    "FORMULA LIKE '*" + "." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

                ArrayList changedFields = new ArrayList();
                foreach (DataRowView field_calc in dm)
                {
                    if (field_calc["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == decimal.Zero)
                        continue;
                    changedFields.Add(field_calc["FIELD_ID"].ToString().Trim());
                    DataColumn calcColumn = new DataColumn("CALCULATION",
                        Type.GetType("System.Decimal"),
                        field_calc["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    sale_detail.DataTable.Columns.Add(calcColumn);
                    SetFieldValue(row, field_calc["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    sale_detail.DataTable.Columns.Remove(calcColumn);
                }
                foreach (object fieldName1 in changedFields)
                {
                    ColumnValueChanged(row, (string)fieldName1);
                }
            }
        }

        /// <summary>
        /// Single-row form of formula rerunning. It always uses the home formula set, whatever the
        /// currency.
        /// </summary>
        public void ColumnValueChanged1(DataRow row, string fieldName)
        {
            if (sale.DataTable.Rows.Count == 0) return;

            ArrayList alColumn = new ArrayList();
            DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView rowView in dv)
            {
                // Discount amount is recalculated only when a discount rate is set. With a rate of
                // 0 the amount already on the line is kept.
                if (rowView["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == 0)
                    continue;

                alColumn.Add(rowView["FIELD_ID"].ToString().Trim());
                DataColumn calcColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                sale_detail.DataTable.Columns.Add(calcColumn);

                // This reads the expression column that was just added, and EndEdit commits the
                // value before the column is removed.
                SetFieldValue(row, rowView["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();

                sale_detail.DataTable.Columns.Remove(calcColumn);
            }

            foreach (object column in alColumn)
            {
                ColumnValueChanged1(row, column.ToString());
            }
        }

        /// <summary>
        /// Reruns the home formula set on all live rows and then recurses on each target field,
        /// with no currency check.
        /// </summary>
        public void ColumnValueChanged1(string fieldName)
        {
            if (sale.DataTable.Rows.Count == 0) return;

            ArrayList alColumn = new ArrayList();
            DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView rowView in dv)
            {
                alColumn.Add(rowView["FIELD_ID"].ToString().Trim());
                DataColumn calcColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                sale_detail.DataTable.Columns.Add(calcColumn);

                foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted) continue;
                    SetFieldValue(rowDetail, rowView["FIELD_ID"].ToString().Trim(), rowDetail["calculation"]);
                    rowDetail.EndEdit();
                }

                sale_detail.DataTable.Columns.Remove(calcColumn);
            }

            foreach (object column in alColumn)
            {
                ColumnValueChanged1(column.ToString());
            }

        }

        /// <summary>
        /// Makes the _ORIG fields equal to the home values on every live row, but only when the
        /// voucher is in home currency. Foreign vouchers are left unchanged.
        /// </summary>
        public void ColumnValueChanged1()
        {
            if (sale.DataTable.Rows.Count == 0) return;

            string currency = sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();

            if (currency == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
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
        /// Single-row form of the home-currency copy into the _ORIG fields. Deleted rows and
        /// foreign vouchers are left unchanged.
        /// </summary>
        public void ColumnValueChanged1(DataRow row)
        {
            if (sale.DataTable.Rows.Count == 0) return;

            string currency = sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();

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

        /// <summary>
        /// Writes a value rounded to the number of decimals configured for its kind: home amounts,
        /// original amounts, home prices, original prices or quantities. Other fields are stored
        /// unchanged. The value must be a boxed decimal for the listed fields, or the cast throws.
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
        /// Keeps the home and original-currency copies of an amount in step. With a foreign
        /// currency an edited _ORIG field is converted with the master exchange rate, e.g. 10 at
        /// rate 23000 gives 230000 before GetAmount applies its own rules. With the main currency
        /// the home value is copied to _ORIG unchanged.
        /// </summary>
        private void SetHomeValue(DataRow row, string fieldname)
        {
            // Without a valid master row there is no currency or rate to work with, so nothing is
            // updated.
            if (!sale.IsValidRow(0))
            {
                return;
            }
            var currencyId = sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            var exchangeRate = (decimal)sale.DataTable.Rows[0]["EXCHANGE_RATE"];
            // Only the edited direction is handled: in foreign currency, edits of home fields are
            // not copied back to _ORIG, and in the main currency edits of _ORIG fields are not
            // copied to home fields.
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

        public string GetCurrency()
        {
            if (sale.IsValidRow(0))
            {                
                return sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            return null;
        }

        /// <summary>
        /// Sets column <b>"PAYMENT_DATE"</b> of the master row from column <b>"TRAN_DATE"</b> 
        /// and the selected payment term
        /// </summary>
        public void SetPaymentDate()
        {
            if (this.sale.IsValidRow(0))
            {
                System.Data.DataRow master_row;
                System.Data.DataRow payment_term_row;

                master_row = this.sale.DataTable.Rows[0];
                payment_term_row = GetDm("DM_PAYMENT_TERM").Rows.Find(master_row["PAYMENT_TERM_ID"]);

                if (payment_term_row != null)
                {
                    if (payment_term_row["DUE_DATE_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.DateType.DAY)
                    {
                        master_row["PAYMENT_DATE"] = ((DateTime)master_row["TRAN_DATE"]).AddDays((int)payment_term_row["DUE_DAYS"]);
                    }
                    else
                    {
                        if (payment_term_row["DUE_DATE_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.DateType.MONTH)
                        {
                            // For a MONTH term, DUE_DAYS holds a number of months; 31 Jan plus 1
                            // month gives 28 or 29 Feb.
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
                                d = ((DateTime)master_row["TRAN_DATE"]).AddMonths(1);
                                master_row["PAYMENT_DATE"] = new DateTime(d.Year, d.Month, Math.Min((int)payment_term_row["DUE_DAYS"], DateTime.DaysInMonth(d.Year, d.Month)));
                            }
                            else
                            {
                                if (payment_term_row["DUE_DATE_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.DateType.FIXED_DATE_THIS_MONTH)
                                {
                                    DateTime d;
                                    d = (DateTime)master_row["TRAN_DATE"];
                                    // A due day equal to or before today's day moves to next
                                    // month, e.g. transaction on the 20th with day 15 gives the
                                    // 15th of next month, and day 25 gives the 25th of this month.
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
                    master_row["PAYMENT_DATE"] = master_row["TRAN_DATE"];
                }
                // EndEdit commits the new date so bound controls and GetChanges see it.
                master_row.EndEdit();
            }
        }

        /// <summary>
        /// Recalculates the inventory quantity, inventory unit price and extra quantity of a detail row
        /// </summary>
        public void SetQuantityWH(DataRow row)
        {
            if (mQuantityConversion == null)
            {
                mQuantityConversion = new GARRERIA.ShareBusiness.Acc.QuantityConversion(this.GARRERIAMain);
            }
            var quantityWh = mQuantityConversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_wh"].ToString());
            var quantityExtra = 0M;
            // With FORCE_UNIT_EXTRA_AS_UNIT the extra quantity simply equals the sale quantity.
            // Otherwise a zero conversion, as for an extra unit that cannot be converted, leaves
            // the extra quantity at 0.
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
                // The warehouse price keeps the line value: 12 units at 5 with 1 warehouse unit
                // gives 60 per warehouse unit, rounded to DECIMAL_PRICE.
                unitPriceWh = GARRERIA.Base.Utilities.Functions.Round((decimal)row["unit_price"] * (decimal)row["quantity"] / quantityWh, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            // Fields are written and ColumnValueChanged raised only when a value really changes,
            // which avoids needless recalculation cascades. QUANTITY_EXTRA raises no notification.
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

        public void SetUnitPriceWH(DataRow row)
        {
            // A zero warehouse quantity gives a price of 0 instead of a division by zero.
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

        public void ValidateQuantity(DataRow row)
        {
            row.EndEdit();
        }

        public void UpdateVB(DataRow row)
        {
            //vb theo mặc hàng tặng

            int list_order = (int)row["LIST_ORDER"];
            string vb_id = GetVBID(row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString());
            DataRow row_item_op = GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
            string vb_itemop_id = string.Empty;
            if (row_item_op != null)
            {
                vb_itemop_id = row_item_op["VB_ITEM_OP_ID"].ToString();
            }
            if (vb_id != string.Empty)
            {


                DataView view = new DataView(sale_detail.DataTable, "LIST_ORDER>" + list_order.ToString(), "LIST_ORDER ASC", DataViewRowState.CurrentRows);
                if (view.Count > 0 && this.sale_detail.IsValidRow(view[0].Row) && view[0].Row["ITEM_ID"].ToString() == vb_id)
                {//Vb chi tinh cho trang thai used
                    if (view[0].Row["ITEM_ID"].ToString() == vb_id)
                    {
                        view[0].Row["ITEM_OP_ID"] = vb_itemop_id;
                        view[0].Row["QUANTITY"] = row["QUANTITY"];
                        this.SetQuantityWH(view[0].Row);
                        this.ColumnValueChanged(view[0].Row, "QUANTITY");
                    }
                }
                else
                {
                    int pos = this.sale_detail.DataTable.Rows.IndexOf(row);
                    DataRow newrow = InsertDetail(1, pos + 1);
                    newrow["ITEM_OP_ID"] = vb_itemop_id;
                    newrow["ITEM_ID"] = vb_id;
                    newrow["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                    ItemChanged(newrow);
                    this.SetVB(newrow);
                    newrow["QUANTITY"] = row["QUANTITY"];
                    this.SetQuantityWH(newrow);
                    this.ColumnValueChanged(newrow, "QUANTITY");
                }
            }

        }

        public string GetVBID(string itemid, string unitid)
        {
            if (this.DataSet.Tables.IndexOf("DM_ITEM_VB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_VB", "ITEM_ID,UNIT_ID,VB_ID", "ACTIVE=1");
            }
            DataView view = new DataView(GetDm("DM_ITEM_VB"), "ITEM_ID='" + itemid + "' and UNIT_ID='" + unitid + "'", string.Empty, DataViewRowState.CurrentRows);
            if (view.Count > 0)
            {
                return view[0]["VB_ID"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public void SetVB(DataRow row)
        {
            DataRow row_item = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (row_item != null && row_item["ITEM_CLASS_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString() && (bool)GetConfigValue("GET_SALE_PRICE")) //vb
            {
                row["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                GetSalePrice(row);
            }
        }

        public void ItemChanged(DataRow row)
        {
            DataRow item_row = this.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (item_row != null)
            {
                row["description"] = item_row["item_name"];
                row["unit_id"] = item_row["unit_id"];
                row["unit_id_extra"] = item_row["unit_id_extra"];
                row["unit_id_wh"] = item_row["unit_id"];
                row["vat_tax_id"] = item_row["vat_tax_id"];
                DataRow row_vat_tax = this.GetDm("DM_VAT_TAX").Rows.Find(item_row["vat_tax_id"]);
                if (row_vat_tax != null)
                {
                    row["VAT_TAX_RATE"] = row_vat_tax["VAT_TAX_RATE"];
                }
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
                {
                    string jobID = Dm_Job_Mapping.GetJob(this.GARRERIAMain, this.GetOrganizationID(), row["ITEM_OP_ID"].ToString(), string.Empty, row["ITEM_ID"].ToString(), string.Empty);
                    if (jobID != string.Empty)
                    {
                        row["JOB_ID"] = jobID;
                    }
                }
                this.GetFixedPrice(row);
                row.EndEdit();
            }
        }

        /// <summary>
        /// Refreshes FIXED_UNIT_PRICE from the system fixed price level in the main currency. A
        /// change triggers ColumnValueChanged so dependent columns are recalculated.
        /// </summary>
        public void GetFixedPrice(DataRow row)
        {
            if (sale.IsValidRow(0))
            {
                DateTime tranDate = (DateTime)base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string item_id = row["ITEM_ID"].ToString();
                string fixed_price_level_id = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString();
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }

                decimal fixedprice = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), sale.GetValue("ORGANIZATION_ID").ToString(), string.Empty, item_id, row["UNIT_ID"].ToString(), fixed_price_level_id, GARRERIAMain.MainCurrency, tranDate);
                if ((decimal)row["FIXED_UNIT_PRICE"] != fixedprice)
                {
                    row["FIXED_UNIT_PRICE"] = fixedprice;
                    this.ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                }
                else if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
                {
                    if (this.mWarehouseManager == null)
                    {
                        mWarehouseManager = new WarehouseManager(base.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog);
                        this.mWarehouseManager.IsDataLog = this.IsDataLog;
                    }
                    DataTable dt = mWarehouseManager.GetWarehouseData(this.TranId, base.ObjectList[0].DataTable.Rows[0]["PR_KEY"], row["PR_KEY"]);
                    if (dt.Rows.Count == 0 || (decimal)dt.Rows[0]["UNIT_PRICE"] != fixedprice)
                    {
                        row["FIXED_UNIT_PRICE"] = fixedprice;
                        this.ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                    }
                }
            }
        }

        /// <summary>
        /// This does nothing unless the header row is valid or the customer code is found. It only
        /// fills EMPLOYEE_ID, ADDRESS, CONTACT_PERSON and TAX_FILE_NUMBER where they are blank
        /// after trimming, so values typed earlier are kept.
        /// </summary>
        public void PrDetailChanged(string prdetailid)
        {
            if (this.sale.IsValidRow())
            {
                DataRow prdetailRow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);
                DataRow myRow = this.sale.DataTable.Rows[0];
                if (prdetailRow != null)
                {
                    myRow["PR_DETAIL_NAME"] = prdetailRow["PR_DETAIL_NAME"];
                    // When the catalogue has no receivable customer, the customer's own ID is used.
                    // Otherwise the catalogue's REC_PR_DETAIL_ID is used.
                    if (prdetailRow["REC_PR_DETAIL_ID"].ToString().Trim() == string.Empty)
                    {
                        myRow["REC_PR_DETAIL_ID"] = prdetailRow["PR_DETAIL_ID"];
                    }
                    else
                    {
                        myRow["REC_PR_DETAIL_ID"] = prdetailRow["REC_PR_DETAIL_ID"];
                    }

                    if (myRow["EMPLOYEE_ID"].ToString().Trim() == string.Empty)
                    {
                        myRow["EMPLOYEE_ID"] = prdetailRow["EMPLOYEE_ID"];
                    }

                    if (myRow["ADDRESS"].ToString().Trim() == string.Empty)
                    {
                        myRow["ADDRESS"] = prdetailRow["ADDRESS"];
                    }

                    if (myRow["CONTACT_PERSON"].ToString().Trim() == string.Empty)
                    {
                        myRow["CONTACT_PERSON"] = prdetailRow["CONTACT_PERSON"];
                    }

                    if (myRow["TAX_FILE_NUMBER"].ToString().Trim() == string.Empty)
                    {
                        myRow["TAX_FILE_NUMBER"] = prdetailRow["TAX_FILE_NUMBER"];
                    }
                    myRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// These tables are loaded first. SYS_TRAN_CALCULATION also builds
        /// SYS_TRAN_CALCULATION_ORIG. Other tables load later, on request, through LoadDm(name).
        /// </summary>
        public override void LoadDm()
        {

            LoadDm("SYS_TRAN_CALCULATION");
            LoadDm("DM_PAYMENT_METHOD");
            LoadDm("DM_PAYMENT_TERM");

            LoadDm("DM_VAT_TAX");
            LoadDm("DM_PRINTS");

        }

        /// <summary>
        /// Each case loads its table only if the DataSet doesn't yet hold one by that name, so
        /// repeated calls are cheap and never reload. Use RefreshDm to reload. Names are trimmed
        /// and upper-cased before matching, and an unknown name falls through and does nothing.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename.Trim().ToUpper())
            {
                case "DM_PRINTS_BATCH":
                    if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");
                    }
                    break;
                case "DM_ACCOUNT":
                    if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT","ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE",
                                                            "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_PR_DETAIL":
                    if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                    {
                        // With no type list configured, the filter "0=1" matches no rows, so the
                        // table is created with its columns but stays empty. With a list, "0=1 AND
                        // ..." is still false for every row, so the table is empty in both
                        // branches.
                        if (GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty)
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS",
                                                                                    "0=1");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS",
                                                                                    "0=1 AND PR_DETAIL_TYPE_ID IN "+Functions.PopulateString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
                        }
                    }
                    break;
                case "HR_EMPLOYEE_INFO":
                    if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,POSITION_ID,WORK_PHONE,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "ACTIVE=1");
                    }
                    break;
                case "DM_VEHICLE":
                    if (DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "*", "ACTIVE=1");
                    }
                    break;
                case "DM_SHIPPING_METHOD":
                    if (DataSet.Tables.IndexOf("DM_SHIPPING_METHOD") < 0)
                    {
                        // Only these two shipping methods are offered.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SHIPPING_METHOD", "*", "SHIPPING_METHOD_ID IN ('0101','0103')");
                    }
                    break;
                
                    
                case "SYS_TRAN":
                    if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    }
                    break;
                case "DM_MARKET":
                    if (DataSet.Tables.IndexOf("DM_MARKET") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_WAREHOUSE":
                    if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_CLASS_ID,WAREHOUSE_NAME,ORGANIZATION_ID,ROOM_ID,COST_ACCOUNT_ID,SALE_COST_ACCOUNT_ID,DEPARTMENT_ID",
                                                                                                       "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_ITEM_OP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,TRANSFER_ITEM_OP_ID,OP_TYPE,VB_ITEM_OP_ID",
                                                                                                       "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_ITEM_SOURCE":
                    if (DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
                    }
                    break;

                case "DM_ITEM_STATUS":
                    if (DataSet.Tables.IndexOf("DM_ITEM_STATUS") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM_GRADE":
                    if (DataSet.Tables.IndexOf("DM_ITEM_GRADE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_GRADE", "ITEM_GRADE_ID,ITEM_GRADE_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_CURRENCY":
                    if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM":
                    if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                    {
                        // An empty ITEM_TYPE_ID_LIST means no filter on item type. Otherwise the
                        // list goes through Functions.PopulateString and is appended directly
                        // after "IN".
                        if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                                           "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,ITEM_TYPE_ID,VIN,ENGINE_NUMBER",
                                                           "ACTIVE=1 AND IS_PARENT=0");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                                           "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,ITEM_TYPE_ID,VIN,ENGINE_NUMBER",
                                                           "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
                        }
                    }
                    break;
                case "DM_UNIT":
                    if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                    {
                        // The two-argument overload is called with just a filter, which relies on
                        // that overload choosing the columns.
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
                    }
                    break;
                case "DM_TAX_OFFICE":
                    if (DataSet.Tables.IndexOf("DM_TAX_OFFICE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TAX_OFFICE", "PR_DETAIL_ID,PR_DETAIL_NAME",
                                                                                                       "1=1");
                    }
                    break;
                case "DM_PRICE_LEVEL":
                    if (DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME",
                                                                                                       "ACTIVE=1");
                    }
                    break;
                case "DM_VAT_TAX":
                    if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE",
                                                                                                       "ACTIVE=1");
                    }
                    break;
                case "DM_PAYMENT_METHOD":
                    if (DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_METHOD", "ACTIVE=1");
                    }
                    break;
                case "DM_PAYMENT_TERM":
                    if (DataSet.Tables.IndexOf("DM_PAYMENT_TERM") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_TERM","ACTIVE=1");
                    }
                    break;
                case "DM_VAT_PURCHASE":
                    if (DataSet.Tables.IndexOf("DM_VAT_PURCHASE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_PURCHASE", "VAT_PURCHASE_ID,VAT_PURCHASE_NAME", "1=1");
                    }
                    break;
                case "DM_ORGANIZATION":
                    if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
                    }
                    break;
                case "DM_JOB":
                    if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY","ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "SYS_TRAN_CALCULATION":                
                case "SYS_TRAN_CALCULATION_ORIG":
                    // Both names share one guard keyed on SYS_TRAN_CALCULATION, because the _ORIG
                    // table is only ever built alongside it. Asking for SYS_TRAN_CALCULATION_ORIG
                    // first loads both; asking again does nothing, even if the _ORIG table alone
                    // was removed.
                    if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                    {
                        // The transaction id is embedded in the filter with single quotes doubled,
                        // so an apostrophe in TranId stays inside the string literal. A null
                        // TranId becomes an empty string through the concatenation, so the filter
                        // matches TRAN_ID=''.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + (TranId + string.Empty).Replace("'", "''") + "' and ACTIVE=1");
                        DataTable SYS_TRAN_CALC_BK = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();

                        SYS_TRAN_CALC_BK.TableName = "SYS_TRAN_CALCULATION_ORIG";
                        DataSet.Tables.Add(SYS_TRAN_CALC_BK);
                        // Derive the second formula set from a copy of the freshly loaded table,
                        // so the original-currency rules always mirror the base rules exactly.
                        // Renaming happens on the copy only; SYS_TRAN_CALCULATION keeps its own
                        // field ids and formulas.
                        foreach (DataRow svRow in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                        {
                            // Field ids are compared after trimming, and the replacement is
                            // written without padding. Each rename is an exact match on the whole
                            // id, so at most one of these branches fires per row.
                            if (svRow["field_id"].ToString().Trim() == "UNIT_PRICE")
                                svRow["field_id"] = "UNIT_PRICE_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "AMOUNT")
                                svRow["field_id"] = "AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                                svRow["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                                svRow["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                                svRow["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                                svRow["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "EMPLOYEE_COMMISSION")
                                svRow["field_id"] = "EMPLOYEE_COMMISSION_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                                svRow["field_id"] = "EXPORT_TAX_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "SALE_COST")
                                svRow["field_id"] = "SALE_COST_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                                svRow["field_id"] = "TOTAL_AMOUNT_ORIG";

                            // Field references inside a formula are matched with a dot on each
                            // side, so ".AMOUNT." changes while ".TOTAL_AMOUNT." does not, because
                            // the text before AMOUNT there is an underscore, not a dot. For
                            // example ".QTY.*.UNIT_PRICE." becomes ".QTY.*.UNIT_PRICE_ORIG.", and
                            // a name such as ".UNIT_PRICE_X." stays as it is.
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".SALE_COST.", ".SALE_COST_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                                
                            // Accepting the row leaves the derived table looking unmodified, so
                            // later change tracking on the DataSet does not treat these rewritten
                            // rows as edits to be saved.
                            svRow.AcceptChanges();

                        }

                    }
                    break;
                case "DM_PRINTS":
                    if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
                    {
                        // The organisation match is a substring LIKE on ORGANIZATION_ID, so a row
                        // whose ORGANIZATION_ID contains the user's id anywhere is loaded. Quotes
                        // in the id are doubled to keep the literal closed; LIKE wildcards in it
                        // are passed through.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME,REPORT_NAME,PRINTS_SERIE,TEMPLATE_PRINTS,XML_TYPE","ACTIVE=1  AND ORGANIZATION_ID LIKE '%" + (GARRERIAMain.UserInfo.OrganizationID + string.Empty).Replace("'", "''") + "%'");
                    }
                    break;
                case "DM_UNIT_RELATIONSHIP":
                    if (DataSet.Tables.IndexOf("DM_UNIT_RELATIONSHIP") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT_RELATIONSHIP", "UNIT_RELATIONSHIP_ID,UNIT_RELATIONSHIP_NAME", "1=1");
                    }
                    break;
            }
        }

        public void GetSalePrice(DataRow row)
        {
            if (sale.IsValidRow(0))
            {
                DateTime tranDate = (DateTime)base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string item_id = row["ITEM_ID"].ToString();
                string price_level_id = row["PRICE_LEVEL_ID"].ToString();
                string pr_detail_id = base.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                decimal salePrice;
                // When the row has no price level, the level configured on the header's
                // PR_DETAIL_ID is used.
                if (price_level_id == string.Empty)
                {
                    DataRow dr = GARRERIA.Base.Classes.ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
                    if (dr != null)
                    {
                        price_level_id = dr["PRICE_LEVEL_ID"].ToString();
                    }
                }
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }

                salePrice = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), pr_detail_id, item_id, row["UNIT_ID"].ToString(), price_level_id, base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), tranDate);
                // A price of zero means no price was found, so the existing price is kept.
                if (salePrice != 0)
                {
                    row["UNIT_PRICE"] = salePrice;
                    row["UNIT_PRICE_ORIG"] = salePrice;

                    // The change is raised on the column that matches the header currency. That
                    // column then drives the recalculation of the other one.
                    if (sale.GetValue("CURRENCY_ID").ToString() == GARRERIAMain.MainCurrency)
                        this.ColumnValueChanged(row, "UNIT_PRICE");
                    else
                        this.ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                }
            }
        }

        public string GetVatTaxID(string itemid)
        {
            // GetDm("DM_ITEM") must have the item id as its primary key for Find to work. An
            // unknown item returns an empty tax id.
            DataRow irow = this.GetDm("DM_ITEM").Rows.Find(itemid);
            if (irow != null)
            {
                return irow["VAT_TAX_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// An unknown tax id gives a rate of 0.
        /// </summary>
        public decimal GetVatTaxRate(string vattaxid)
        {
            DataRow irow = this.GetDm("DM_VAT_TAX").Rows.Find(vattaxid);
            if (irow != null)
            {
                return (decimal)irow["VAT_TAX_RATE"];
            }
            return 0;
        }

        public object GetExchangeRate()
        {
            // A missing or deleted header falls back to a rate of 1.
            if (this.ObjectList[0].DataTable.Rows.Count > 0 && this.ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string curr = this.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                DateTime tran_date = (DateTime)this.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                return Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, curr, tran_date);
            }
            return 1;
        }
    }
}
