/*
 * Builds the data behind a point-of-sale sale printout and answers the report's named parameters.
 * Both constructors hand the sale manager and the detail table's name to TransactionOutput, then
 * call SetDataSource and SetParameter in that order. SetDataSource copies the manager's detail
 * rows into a fresh "Rpt_Sale" table, classifies them and signs them as issues or receipts, and
 * may regroup them. It can then pad them with blank lines and loads the matching SALE_ADJUST_INFO
 * rows. GetParameter resolves each name from the header row, system variables, lookup tables or
 * totals over "Rpt_Sale" rows, and falls back to a caller-supplied Hashtable.
 */
namespace GARRERIA.POSUI.Sale
{
    using GARRERIA.Base.Forms;
    using GARRERIA.ShareBusiness.Acc;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Report output for one sale. Almost every member reads row 0 of ObjectList[0] as the sale
    /// header, so the manager must hold a loaded header before this object is built.
    /// </summary>
    public sealed class Rpt_Pos_Sale : TransactionOutput
    {
        private System.ComponentModel.Container components;
        /// <summary>
        /// When false, SetDataSource pads fuel lines with blank rows up to TOTAL_GAS_LINE. Only the
        /// first constructor sets it, so reports built with extra parameters always pad.
        /// </summary>
        private bool mPrintAll;
        /// <summary>
        /// Extra parameter values keyed by name, read by GetParameter only when none of its own
        /// cases match. The first constructor leaves this empty, so unmatched names then come back
        /// as an empty string.
        /// </summary>
        private Hashtable hashexpara = new Hashtable();

        public Rpt_Pos_Sale()
        {
        }

        /// <summary>
        /// SetDataSource runs before SetParameter, so the "Rpt_Sale" and SALE_ADJUST_INFO tables
        /// that GetParameter reads already exist by the time parameters are set.
        /// </summary>
        public Rpt_Pos_Sale(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.POSBusiness.Sale.Pos_SaleManager manager, string filename, int numberblank, bool printall) : base(ftsmain, manager, null, manager.ObjectList[1].TableName, filename, numberblank)
        {
            this.mPrintAll = printall;
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Same build sequence as the constructor above, but it takes caller-supplied parameter
        /// values. mPrintAll keeps its default of false here.
        /// </summary>
        public Rpt_Pos_Sale(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.POSBusiness.Sale.Pos_SaleManager manager, string filename, int numberblank, Hashtable expara) : base(ftsmain, manager, null, manager.ObjectList[1].TableName, filename, numberblank)
        {
            this.hashexpara = expara;
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Adds nothing of its own to disposal; everything is left to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replaces base.DataSet on every call, so the report rows are rebuilt from the manager's
        /// current detail table and nothing from an earlier build survives.
        /// </summary>
        public override void SetDataSource()
        {
            base.DataSet = new DataSet();
            DataTable detailTable = base.ManagerBase.ObjectList[1].DataTable;
            // Rows are read from a copy, so the lookups and sign changes below never alter the
            // manager's own detail table.
            DataTable detailCopy = detailTable.Copy();
            DataSet set = new DataSet();
            set.Tables.Add(detailCopy);
            // Clone copies only the columns and constraints, giving an empty table with the detail
            // schema. The name "Rpt_Sale" is what DataMember points at later.
            DataTable reportTable = detailTable.Clone();
            reportTable.TableName = "Rpt_Sale";
            base.DataSet.Tables.Add(reportTable);
            foreach (DataRow row in detailCopy.Rows)
            {
                DataRow newReportRow = reportTable.NewRow();
                // The item array is cloned so each report row gets its own value array before
                // UNIT_ID is overwritten.
                newReportRow.ItemArray = (object[]) row.ItemArray.Clone();
                // UNIT_ID is replaced by whatever TableManager.GetRowValue returns for that id in
                // DM_UNIT, so grouping and printing see that value rather than the raw id.
                newReportRow["UNIT_ID"] = base.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_UNIT"), "DM_UNIT", newReportRow["UNIT_ID"].ToString());
                reportTable.Rows.Add(newReportRow);
            }
            // This is an expression column, so it recomputes whenever AMOUNT changes. For example,
            // AMOUNT 150000 and QUANTITY 3 give 50000, and QUANTITY 0 gives 0 instead of dividing
            // by zero. After a receipt row's AMOUNT is negated below, it reads -50000, because
            // QUANTITY itself is never negated.
            DataColumn column = new DataColumn("UNIT_PRICE_NO_VAT", Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
            reportTable.Columns.Add(column);
            reportTable.AcceptChanges();
            // ITEM_CLASS_ID and the three quantity columns are plain columns filled row by row
            // below. Their defaults also apply to rows added later, such as padding rows.
            column = new DataColumn("ITEM_CLASS_ID", Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            reportTable.Columns.Add(column);
            column = new DataColumn("QUANTITY_ISSUE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            reportTable.Columns.Add(column);
            column = new DataColumn("QUANTITY_RECEIPT", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            reportTable.Columns.Add(column);
            column = new DataColumn("QUANTITY_BALANCE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            reportTable.Columns.Add(column);
            if (base.ManagerBase != null)
            {
                foreach (DataRow reportRow in reportTable.Rows)
                {
                    // DM_ITEM is searched by its primary key, so that table needs one keyed on
                    // item id. Items missing from it keep an empty class.
                    DataRow itemRow = base.ManagerBase.GetDm("DM_ITEM").Rows.Find(reportRow["ITEM_ID"]);
                    if (itemRow != null)
                    {
                        reportRow["ITEM_CLASS_ID"] = itemRow["ITEM_CLASS_ID"];
                    }
                    // This folds every class into two values: "02" stays as it is, and anything
                    // else, including an empty class, becomes "01". The padding count and the
                    // grouping key rely on this.
                    if (reportRow["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        reportRow["ITEM_CLASS_ID"] = "01";
                    }
                    // Rows whose operation type in DM_ITEM_OP equals IssueReceive.RECEIVE are
                    // treated as receipts. All other rows, including those whose operation is not
                    // found, are treated as issues.
                    DataRow itemOpRow = base.ManagerBase.GetDm("DM_ITEM_OP").Rows.Find(reportRow["ITEM_OP_ID"]);
                    if ((itemOpRow != null) && (itemOpRow["OP_TYPE"].ToString() == IssueReceive.RECEIVE))
                    {
                        // Receipts put their warehouse quantity in QUANTITY_RECEIPT and negate the
                        // balance and every money column, so totals net them off. For example, an
                        // issue of 10 and a receipt of 4 give balances 10 and -4, summing to 6.
                        // AMOUNT 200000 on the receipt becomes -200000. Each cast needs a non-null
                        // decimal, so a DBNull in any of these columns throws.
                        reportRow["QUANTITY_RECEIPT"] = (decimal) reportRow["QUANTITY_WH"];
                        reportRow["QUANTITY_BALANCE"] = ((decimal) reportRow["QUANTITY_WH"]) * -1M;
                        reportRow["AMOUNT"] = ((decimal) reportRow["AMOUNT"]) * -1M;
                        reportRow["VAT_TAX_AMOUNT"] = ((decimal) reportRow["VAT_TAX_AMOUNT"]) * -1M;
                        reportRow["TOTAL_AMOUNT"] = ((decimal) reportRow["TOTAL_AMOUNT"]) * -1M;
                        reportRow["AMOUNT_ORIG"] = ((decimal) reportRow["AMOUNT_ORIG"]) * -1M;
                        reportRow["VAT_TAX_AMOUNT_ORIG"] = ((decimal) reportRow["VAT_TAX_AMOUNT_ORIG"]) * -1M;
                        reportRow["TOTAL_AMOUNT_ORIG"] = ((decimal) reportRow["TOTAL_AMOUNT_ORIG"]) * -1M;
                        reportRow["DISCOUNT_AMOUNT"] = ((decimal) reportRow["DISCOUNT_AMOUNT"]) * -1M;
                        reportRow["DISCOUNT_AMOUNT_ORIG"] = ((decimal) reportRow["DISCOUNT_AMOUNT_ORIG"]) * -1M;
                        reportRow["SALE_COST"] = ((decimal) reportRow["SALE_COST"]) * -1M;
                        reportRow["SALE_COST_ORIG"] = ((decimal) reportRow["SALE_COST_ORIG"]) * -1M;
                        reportRow["FIXED_AMOUNT"] = ((decimal) reportRow["FIXED_AMOUNT"]) * -1M;
                    }
                    else
                    {
                        // Issues carry their warehouse quantity into both QUANTITY_ISSUE and
                        // QUANTITY_BALANCE and keep their amounts positive. QUANTITY_RECEIPT stays
                        // at its default of 0.
                        reportRow["QUANTITY_BALANCE"] = (decimal) reportRow["QUANTITY_WH"];
                        reportRow["QUANTITY_ISSUE"] = (decimal) reportRow["QUANTITY_WH"];
                    }
                }
                // Commits the class and sign edits so every row is Unchanged before grouping or
                // padding.
                reportTable.AcceptChanges();
            }
            // The config value is cast straight to bool, so a missing or non-boolean setting
            // throws here. GroupTable writes back under the same table name, so reportTable has to be
            // fetched again to point at the grouped result.
            if (((bool) base.ManagerBase.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT")) && (base.DataSet != null))
            {
                // Source and target share one table name. The first list gives the grouping
                // columns: class, item, description, units, lot, price and tax. The second list
                // gives the quantity and money columns to total, including the signed balance,
                // issue and receipt columns.
                GARRERIA.Base.Utilities.Functions.GroupTable(base.DataSet, reportTable.TableName, reportTable.TableName, "ITEM_CLASS_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                reportTable = base.DataSet.Tables[reportTable.TableName];
            }
            // Added only after any regrouping, so the column sits on the table that ends up as the
            // report's data member. For example, AMOUNT 200000 with DISCOUNT_RATE 5 gives 200000 -
            // 10000 = 190000, and AMOUNT 0 gives 0.
            DataColumn amountAfterDiscountColumn = new DataColumn("AMOUNT_AFTER_DISCOUNT", Type.GetType("System.Decimal"), "IIF(AMOUNT <> 0, AMOUNT - ((AMOUNT*DISCOUNT_RATE)/100),0)");
            reportTable.Columns.Add(amountAfterDiscountColumn);
            reportTable.AcceptChanges();
            if (!this.mPrintAll)
            {
                // Counts report rows whose normalized class differs from the trimmed VB_ITEM_CLASS
                // system value. These are the fuel lines the printout reserves space for.
                int fuelLineCount = 0;
                foreach (DataRow reportRow in reportTable.Rows)
                {
                    if (reportRow["ITEM_CLASS_ID"].ToString() != base.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString().Trim())
                    {
                        fuelLineCount++;
                    }
                }
                DataRow blankRow = null;
                // The config value is unboxed straight to int, so the setting must be stored as an
                // integer.
                int totalGasLines = (int) base.ManagerBase.GetConfigValue("TOTAL_GAS_LINE");
                if (fuelLineCount < totalGasLines)
                {
                    // Adds the shortfall as blank rows. For example, with TOTAL_GAS_LINE 5 and 2
                    // counted rows, it adds 5 - 2 = 3 rows. With 5 or more counted rows, it adds
                    // none.
                    for (int i = 1; i <= (totalGasLines - fuelLineCount); i++)
                    {
                        // Padding rows get class "01" and zeros in the main money columns, so
                        // SumColumn adds nothing from them for those columns. FIXED_AMOUNT stays
                        // DBNull, which SumColumn skips.
                        blankRow = reportTable.NewRow();
                        blankRow["ITEM_CLASS_ID"] = "01";
                        blankRow["QUANTITY"] = 0;
                        blankRow["AMOUNT"] = 0;
                        blankRow["VAT_TAX_AMOUNT"] = 0;
                        blankRow["TOTAL_AMOUNT"] = 0;
                        blankRow["AMOUNT_ORIG"] = 0;
                        blankRow["VAT_TAX_AMOUNT_ORIG"] = 0;
                        blankRow["TOTAL_AMOUNT_ORIG"] = 0;
                        blankRow["DISCOUNT_AMOUNT"] = 0;
                        blankRow["DISCOUNT_AMOUNT_ORIG"] = 0;
                        blankRow.EndEdit();
                        reportTable.Rows.Add(blankRow);
                        reportTable.AcceptChanges();
                    }
                }
            }
            // The header row supplies PR_KEY, which links the sale to its adjustment record.
            DataRow saleHeaderRow = ((GARRERIA.POSBusiness.Sale.Pos_SaleManager) base.ManagerBase).Pos_Sale.DataTable.Rows[0];
            // The key is passed as a named parameter built by DbMain. It is sent as a trimmed
            // string taken from the header's PR_KEY.
            string cmdText = "SELECT * FROM SALE_ADJUST_INFO WHERE FR_KEY = " + base.GARRERIAMain.DbMain.BuildParameterName("FR_KEY");
            DbCommand command = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            base.GARRERIAMain.DbMain.AddInParameter(command, "FR_KEY", DbType.String, saleHeaderRow["PR_KEY"].ToString().Trim());
            // The loaded rows land in a SALE_ADJUST_INFO table beside Rpt_Sale. GetParameter's
            // COMMENTS_ADJUST and CONTENT_ADJUST cases read only its first row.
            base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, "SALE_ADJUST_INFO");
            base.DataSource = base.DataSet;
            // DataMember names the table that SumColumn, SumGas and SumShell walk when computing
            // totals.
            base.DataMember = "Rpt_Sale";
        }

        /// <summary>
        /// Merges promotion quantities into the report rows. It runs only when the header row at
        /// index 0 is valid.
        /// </summary>
        private void FillPromotion()
        {
            if (base.ManagerBase.ObjectList[0].IsValidRow(0))
            {
                // Reads warehouse rows of the promotion transaction type whose PR_KEY matches the
                // header's PR_KEY, which is passed as a Guid.
                string cmdText = "SELECT * FROM WAREHOUSE WHERE TRAN_ID=N'" + TranIDType.Promotion + "' and PR_KEY=" + base.GARRERIAMain.DbMain.BuildParameterName("PR_KEY");
                DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "PR_KEY", DbType.Guid, base.ManagerBase.ObjectList[0].DataTable.Rows[0]["PR_KEY"]);
                DataTable table1 = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "PROMOTION");
                foreach (DataRow promotionRow in table1.Rows)
                {
                    string itemId = promotionRow["ITEM_ID"].ToString();
                    // The DataSet resolves "RPT_SALE" to the "Rpt_Sale" table regardless of case.
                    // The view holds current rows whose PROMOTION_ITEM_ID equals the promotion's
                    // item.
                    DataView view = new DataView(base.DataSet.Tables["RPT_SALE"], "PROMOTION_ITEM_ID='" + itemId + "'", "", DataViewRowState.CurrentRows);
                    // Only the first matching report row is updated. Promotion rows with no match
                    // are skipped.
                    if (view.Count > 0)
                    {
                        view[0].Row["PROMOTION_ITEM_ID"] = promotionRow["ITEM_ID"];
                        view[0].Row["PROMOTION_ITEM_NAME"] = base.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_ITEM"), "DM_ITEM", promotionRow["ITEM_ID"].ToString());
                        // Adds to the existing quantity rather than replacing it, so several
                        // promotion rows for one item accumulate. For example, 2 then 3 on a row
                        // already at 0 gives 5. The cast needs the report value to be non-null.
                        view[0].Row["PROMOTION_QUANTITY"] = ((decimal) view[0].Row["PROMOTION_QUANTITY"]) + ((decimal) promotionRow["QUANTITY"]);
                        view[0].Row.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Fills JOB_NAME from DM_JOB and ORIGIN from DM_ITEM on every non-deleted report row. It
        /// leaves ORIGIN unchanged when the item is not in the catalog.
        /// </summary>
        private void FillJobName()
        {
            foreach (DataRow row in base.DataSet.Tables["RPT_SALE"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["JOB_NAME"] = base.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_JOB"), "DM_JOB", row["JOB_ID"].ToString());
                    DataRow itemRow = base.ManagerBase.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                    if (itemRow != null)
                    {
                        row["ORIGIN"] = itemRow["ORIGIN"];
                    }
                    // Each row is committed right after its edit, so the table shows no pending
                    // changes once the loop ends.
                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Before the switch runs, every call reads both decimal-place settings and looks up both
        /// the partner row and the DM_PRINTS row for the header. So any parameter name requires a
        /// header row and integer decimal settings.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            int decimalAmount = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            GARRERIA.POSBusiness.Sale.Pos_SaleManager manager = (GARRERIA.POSBusiness.Sale.Pos_SaleManager) base.ManagerBase;
            // rowByID is the DM_PR_DETAIL row for the header's partner. PHONE and FAX read from it
            // and return empty when it is missing.
            DataRow rowByID = GARRERIA.Base.Classes.ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            DataRow printsRow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", manager.ObjectList[0].DataTable.Rows[0]["PRINTS_ID"].ToString());
            switch (paraname)
            {
                // The company cases return system variables as strings, trimmed except for the two
                // address values, which keep their spacing.
                case "PARENT_COMPANY_NAME":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("PARENT_COMPANY_NAME").ToString().Trim();

                case "COMPANY_NAME":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();

                case "COMPANY_ADDRESS":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();

                case "COMPANY_PHONE":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();

                case "COMPANY_FAX":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();

                case "COMPANY_TAX_FILE_NUMBER":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                case "OFFICIAL_PARENT_COMPANY_NAME":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_PARENT_COMPANY_NAME").ToString().Trim();

                case "OFFICIAL_COMPANY_NAME":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();

                case "OFFICIAL_ADDRESS":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();

                case "OFFICIAL_PHONE":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_PHONE").ToString().Trim();

                case "OFFICIAL_CFAX":
                case "OFFICIAL_FAX":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_FAX").ToString().Trim();

                case "OFFICIAL_TAX_FILE_NUMBER":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();

                case "ORGANIZATION_ID":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();

                // Header fields come straight from row 0 of ObjectList[0], converted with
                // ToString, so DBNull prints as an empty string.
                case "TRAN_NO":
                    return manager.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();

                case "VAT_TRAN_NO":
                    return manager.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();

                case "VAT_TRAN_SERIE":
                    return manager.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString();

                case "CONTACT_PERSON":
                    return manager.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();

                case "ADDRESS":
                    return manager.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();

                case "PHONE":
                    if (rowByID != null)
                    {
                        return rowByID["PHONE"].ToString();
                    }
                    return string.Empty;

                case "FAX":
                    if (rowByID != null)
                    {
                        return rowByID["FAX"].ToString();
                    }
                    return string.Empty;

                case "TAX_FILE_NUMBER":
                    return manager.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();

                case "PAYMENT_METHOD_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString();

                // Name cases turn the stored id into text through TableManager.GetRowValue against
                // the matching lookup table.
                case "PAYMENT_METHOD_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", manager.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());

                case "PR_DETAIL_NAME":
                    return manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();

                case "PR_DETAIL_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();

                case "WAREHOUSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();

                case "WAREHOUSE_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());

                // The item operation comes from the first detail row, so these two cases need at
                // least one detail line.
                case "ITEM_OP_ID":
                    return manager.ObjectList[1].DataTable.Rows[0]["ITEM_OP_ID"].ToString();

                case "ITEM_OP_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", manager.ObjectList[1].DataTable.Rows[0]["ITEM_OP_ID"].ToString());

                case "ITEM_SOURCE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();

                case "ITEM_SOURCE_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_ITEM_SOURCE"), "DM_ITEM_SOURCE", manager.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString());

                case "WAREHOUSE_NAME_RECEIVE":
                    return base.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID_RECEIVE"].ToString());

                // Vehicle and driver values are fixed as empty strings.
                case "VEHICLE_ID":
                    return string.Empty;

                case "DRIVER_NAME":
                    return string.Empty;

                case "VEHICLE_NAME":
                    return string.Empty;

                // Casts straight to DateTime, so a DBNull date throws here.
                case "TRAN_DATE":
                    return GARRERIA.Base.Utilities.Functions.ConvertDateToString((DateTime) manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);

                case "VAT_TRAN_DATE":
                    return GARRERIA.Base.Utilities.Functions.ConvertDateToString((DateTime) manager.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]);

                // Builds the date from localized labels. Day and month are padded to two digits
                // and the year is printed as is, so day 5 and month 3 read "05" and "03" after
                // their labels.
                case "STRING_TRAN_DATE":
                {
                    DateTime time = (DateTime) manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    return (base.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + time.Day.ToString().PadLeft(2, '0') + " " + base.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + time.Month.ToString().PadLeft(2, '0') + " " + base.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + time.Year.ToString());
                }
                case "STRING_VAT_TRAN_DATE":
                {
                    DateTime time = (DateTime) manager.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                    return (base.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + time.Day.ToString().PadLeft(2, '0') + " " + base.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + time.Month.ToString().PadLeft(2, '0') + " " + base.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + time.Year.ToString());
                }
                case "COMMENTS":
                    return manager.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();

                case "CURRENCY_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();

                case "EXCHANGE_RATE":
                    return this.ConvertToString(manager.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"]);

                // Totals are summed over the Rpt_Sale rows, so negated receipt rows reduce them
                // and padding rows add zero.
                case "AMOUNT":
                    return this.ConvertToString(this.SumColumn("AMOUNT"));

                case "AMOUNT_ORIG":
                    return this.ConvertToString(this.SumColumn("AMOUNT_ORIG"));

                case "FIXED_AMOUNT":
                    return this.ConvertToString(this.SumColumn("FIXED_AMOUNT"));

                case "TOTAL_AMOUNT":
                    return this.ConvertToString(this.SumColumn("TOTAL_AMOUNT"));

                case "TOTAL_AMOUNT_ORIG":
                    return this.ConvertToString(this.SumColumn("TOTAL_AMOUNT_ORIG"));

                // The amount in words comes from GARRERIAReadNumberVN.DocRenbevan. Base-currency
                // amounts use MainCurrency with DECIMAL_AMOUNT, and original-currency amounts use
                // the header's CURRENCY_ID with DECIMAL_AMOUNT_ORIG.
                case "STRING_AMOUNT":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumColumn("AMOUNT"), base.GARRERIAMain.MainCurrency, decimalAmount);

                case "STRING_AMOUNT_ORIG":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumColumn("AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimalAmountOrig);

                case "STRING_FIXED_AMOUNT":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumColumn("FIXED_AMOUNT"), base.GARRERIAMain.MainCurrency, decimalAmount);

                case "STRING_TOTAL_AMOUNT":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumColumn("TOTAL_AMOUNT"), base.GARRERIAMain.MainCurrency, decimalAmount);

                case "STRING_TOTAL_AMOUNT_ORIG":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumColumn("TOTAL_AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimalAmountOrig);

                // These English variants convert the decimal total to double before
                // changeCurrencyToWords spells it out.
                case "STRING_AMOUNT_EN":
                    return GARRERIA.Base.Utilities.GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(this.SumColumn("AMOUNT")), base.GARRERIAMain.MainCurrency);

                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIA.Base.Utilities.GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(this.SumColumn("AMOUNT_ORIG")), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());

                case "STRING_TOTAL_AMOUNT_EN":
                    return GARRERIA.Base.Utilities.GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(this.SumColumn("TOTAL_AMOUNT")), base.GARRERIAMain.MainCurrency);

                case "STRING_TOTAL_AMOUNT_ORIG_EN":
                    return GARRERIA.Base.Utilities.GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(this.SumColumn("TOTAL_AMOUNT_ORIG")), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());

                // Shell totals cover only rows whose catalog class equals VB_ITEM_CLASS. Gas
                // totals, below, cover rows whose catalog class differs.
                case "AMOUNT_SHELL":
                    return this.ConvertToString(this.SumShell("AMOUNT"));

                case "VAT_TAX_AMOUNT_SHELL":
                    return this.ConvertToString(this.SumShell("VAT_TAX_AMOUNT"));

                case "TOTAL_AMOUNT_SHELL":
                    return this.ConvertToString(this.SumShell("TOTAL_AMOUNT"));

                case "FIXED_AMOUNT_SHELL":
                    return this.ConvertToString(this.SumShell("FIXED_AMOUNT"));

                case "AMOUNT_GAS":
                    return this.ConvertToString(this.SumGas("AMOUNT"));

                case "VAT_TAX_AMOUNT_GAS":
                    return this.ConvertToString(this.SumGas("VAT_TAX_AMOUNT"));

                case "TOTAL_AMOUNT_GAS":
                    return this.ConvertToString(this.SumGas("TOTAL_AMOUNT"));

                case "FIXED_AMOUNT_GAS":
                    return this.ConvertToString(this.SumGas("FIXED_AMOUNT"));

                case "STRING_TOTAL_AMOUNT_GAS":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumGas("TOTAL_AMOUNT"), base.GARRERIAMain.MainCurrency, decimalAmount);

                case "STRING_TOTAL_AMOUNT_SHELL":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumShell("TOTAL_AMOUNT"), base.GARRERIAMain.MainCurrency, decimalAmount);

                case "STRING_FIXED_AMOUNT_GAS":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumGas("FIXED_AMOUNT"), base.GARRERIAMain.MainCurrency, decimalAmount);

                case "STRING_FIXED_AMOUNT_SHELL":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumShell("FIXED_AMOUNT"), base.GARRERIAMain.MainCurrency, decimalAmount);

                // Returns the first adjustment row's comments, or empty when the sale has no
                // adjustment record.
                case "COMMENTS_ADJUST":
                {
                    string adjustComments = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        adjustComments = base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["COMMENTS"].ToString();
                    }
                    return adjustComments;
                }
                // For each non-empty field in the adjustment row, adds two lines of fixed label
                // text: the header's old value, then the adjusted value. For example, a changed
                // address alone yields two lines, and no adjustment yields an empty string.
                case "CONTENT_ADJUST":
                {
                    string adjustContent = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PR_DETAIL_NAME"].ToString() != string.Empty)
                        {
                            adjustContent = adjustContent + "- Tên đơn vị trước ghi là : " + manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString() + Environment.NewLine;
                            adjustContent = adjustContent + "  Nay điều chỉnh là : " + base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PR_DETAIL_NAME"].ToString() + Environment.NewLine;
                        }
                        if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["ADDRESS"].ToString() != string.Empty)
                        {
                            adjustContent = adjustContent + "- Địa chỉ trước ghi là : " + manager.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString() + Environment.NewLine;
                            adjustContent = adjustContent + "  Nay điều chỉnh là : " + base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["ADDRESS"].ToString() + Environment.NewLine;
                        }
                        if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["CONTACT_PERSON"].ToString() != string.Empty)
                        {
                            adjustContent = adjustContent + "- Người nhận trước ghi là : " + manager.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString() + Environment.NewLine;
                            adjustContent = adjustContent + "  Nay điều chỉnh là : " + base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["CONTACT_PERSON"].ToString() + Environment.NewLine;
                        }
                        // Both sides of this pair print the raw payment method ids, not their
                        // names.
                        if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PAYMENT_METHOD_ID"].ToString() != string.Empty)
                        {
                            adjustContent = adjustContent + "- Phương thức thanh toán trước là : " + manager.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString() + Environment.NewLine;
                            adjustContent = adjustContent + "  Nay điều chỉnh là : " + base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PAYMENT_METHOD_ID"].ToString() + Environment.NewLine;
                        }
                    }
                    return adjustContent;
                }
                // PRINTS_ values come from the DM_PRINTS row named by the header's PRINTS_ID and
                // are empty when no such row exists.
                case "PRINTS_PR_DETAIL_NAME":
                    if (printsRow != null)
                    {
                        return printsRow["PR_DETAIL_NAME"].ToString();
                    }
                    return string.Empty;

                case "PRINTS_PR_DETAIL_NAME2":
                    if (printsRow != null)
                    {
                        return printsRow["PR_DETAIL_NAME2"].ToString();
                    }
                    return string.Empty;

                case "PRINTS_ADDRESS":
                    if (printsRow != null)
                    {
                        return printsRow["ADDRESS"].ToString();
                    }
                    return string.Empty;

                case "PRINTS_PHONE":
                    if (printsRow != null)
                    {
                        return printsRow["PHONE"].ToString();
                    }
                    return string.Empty;

                case "PRINTS_FAX":
                    if (printsRow != null)
                    {
                        return printsRow["FAX"].ToString();
                    }
                    return string.Empty;

                case "TEMPLATE_SERIE":
                    return ((GARRERIA.POSBusiness.Sale.Pos_Sale) manager.ObjectList[0]).DataTable.Rows[0]["TEMPLATE_SERIE"].ToString();

                // Reads one VERIFICATION_CODE from PDF_FILE for the header's PR_KEY. It returns
                // empty when no row or a null value comes back.
                case "VERIFICATION_CODE":
                {
                    string verificationCode = string.Empty;
                    string cmdText = "SELECT TOP 1 VERIFICATION_CODE FROM PDF_FILE WHERE PR_KEY = " + base.GARRERIAMain.DbMain.BuildParameterName("PR_KEY");
                    DbCommand command = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                    base.GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY", DbType.String, ((GARRERIA.POSBusiness.Sale.Pos_Sale) manager.ObjectList[0]).DataTable.Rows[0]["PR_KEY"].ToString());
                    object verificationCodeValue = base.GARRERIAMain.DbMain.ExecuteScalar(command);
                    if ((verificationCodeValue != null) && (verificationCodeValue != DBNull.Value))
                    {
                        verificationCode = verificationCodeValue.ToString();
                    }
                    return verificationCode;
                }
            }
            // Names with no case above are taken from hashexpara. This includes list entries such
            // as EMPLOYEE_NAME, GET_AMOUNT and the MEMBERSHIP_ names.
            if (!this.hashexpara.ContainsKey(paraname))
            {
                return string.Empty;
            }
            // ConvertToString is tried first. If it throws, the raw value's ToString is used
            // instead.
            try
            {
                return this.ConvertToString(this.hashexpara[paraname]);
            }
            catch
            {
                return this.hashexpara[paraname].ToString();
            }
        }

        /// <summary>
        /// Adds the field across all rows of the DataMember table, skipping DBNull values. It
        /// returns 0 when the column does not exist. For example, AMOUNT values 100, DBNull and -40
        /// sum to 60.
        /// </summary>
        private decimal SumColumn(string fieldname)
        {
            decimal total = 0M;
            foreach (DataRow row in base.DataSet.Tables[base.DataMember].Rows)
            {
                if ((row.Table.Columns.IndexOf(fieldname) >= 0) && (row[fieldname] != DBNull.Value))
                {
                    total += (decimal) row[fieldname];
                }
            }
            return total;
        }

        /// <summary>
        /// Parameter names the report may request. A few, such as EMPLOYEE_ and MEMBERSHIP_
        /// entries, are answered only through the extra-parameter table.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList { 
                "OFFICIAL_PARENT_COMPANY_NAME", "OFFICIAL_COMPANY_NAME", "OFFICIAL_ADDRESS", "OFFICIAL_PHONE", "OFFICIAL_FAX", "OFFICIAL_TAX_FILE_NUMBER", "PARENT_COMPANY_NAME", "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", 
                "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER", "EMPLOYEE_NAME", "EMPLOYEE_PHONE", "EMPLOYEE_FAX", "EMPLOYEE_EMAIL", "ORGANIZATION_ID", "TRAN_NO", "VAT_TRAN_NO", "VAT_TRAN_SERIE", 
                "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", "CONTACT_PERSON", "ADDRESS", "PHONE", "FAX", "TAX_FILE_NUMBER", "PR_DETAIL_NAME", "PR_DETAIL_ID", "TRAN_DATE", 
                "VAT_TRAN_DATE", "STRING_TRAN_DATE", "STRING_VAT_TRAN_DATE", "WAREHOUSE_ID", "WAREHOUSE_NAME", "ITEM_OP_ID", "ITEM_OP_NAME", "ITEM_SOURCE_ID", "ITEM_SOURCE_NAME", "WAREHOUSE_NAME_RECEIVE", 
                "VEHICLE_ID", "VEHICLE_NAME", "DRIVER_NAME", "COMMENTS", "CURRENCY_ID", "EXCHANGE_RATE", "AMOUNT", "AMOUNT_ORIG", "TOTAL_AMOUNT", "TOTAL_AMOUNT_ORIG", 
                "STRING_AMOUNT", "STRING_AMOUNT_ORIG", "STRING_TOTAL_AMOUNT", "STRING_TOTAL_AMOUNT_ORIG", "STRING_AMOUNT_EN", "STRING_AMOUNT_ORIG_EN", "STRING_TOTAL_AMOUNT_EN", "STRING_TOTAL_AMOUNT_ORIG_EN", "AMOUNT_SHELL", "VAT_TAX_AMOUNT_SHELL", 
                "TOTAL_AMOUNT_SHELL", "AMOUNT_GAS", "VAT_TAX_AMOUNT_GAS", "TOTAL_AMOUNT_GAS", "STRING_TOTAL_AMOUNT_SHELL", "STRING_TOTAL_AMOUNT_GAS", "GET_AMOUNT", "RETURN_AMOUNT", "DISCOUNT_AMOUNT_EXTRA", "MEMBERSHIP_ID", 
                "MEMBERSHIP_NAME", "MEMBERSHIP_PHONE", "MEMBERSHIP_ADDRESS", "MEMBERSHIP_NOTE", "MEMBERSHIP_EMAIL", "MEMBERSHIP_TYPE_NAME", "FIXED_AMOUNT_GAS", "STRING_FIXED_AMOUNT_GAS", "FIXED_AMOUNT_SHELL", "STRING_FIXED_AMOUNT_SHELL", 
                "COMMENTS_ADJUST", "CONTENT_ADJUST", "PRINTS_PR_DETAIL_NAME", "PRINTS_PR_DETAIL_NAME2", "PRINTS_ADDRESS", "PRINTS_PHONE", "PRINTS_FAX", "TEMPLATE_SERIE", "VERIFICATION_CODE"
             };
        }

        /// <summary>
        /// Sums rows whose catalog class differs from VB_ITEM_CLASS. This reads the class from
        /// DM_ITEM, not the normalized value on the report row. Rows whose item is not found in
        /// DM_ITEM count toward neither this total nor SumShell.
        /// </summary>
        private decimal SumGas(string fieldname)
        {
            decimal total = 0M;
            foreach (DataRow row in base.DataSet.Tables[base.DataMember].Rows)
            {
                DataRow itemRow = base.ManagerBase.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                if ((itemRow != null) && (itemRow["ITEM_CLASS_ID"].ToString() != base.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString()))
                {
                    if (row[fieldname] != DBNull.Value)
                    {
                        total += (decimal) row[fieldname];
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// The counterpart of SumGas: it sums only rows whose catalog class equals VB_ITEM_CLASS.
        /// Together the two split every row whose item is found in DM_ITEM.
        /// </summary>
        private decimal SumShell(string fieldname)
        {
            decimal total = 0M;
            foreach (DataRow row in base.DataSet.Tables[base.DataMember].Rows)
            {
                DataRow itemRow = base.ManagerBase.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                if ((itemRow != null) && (itemRow["ITEM_CLASS_ID"].ToString() == base.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString()))
                {
                    if (row[fieldname] != DBNull.Value)
                    {
                        total += (decimal) row[fieldname];
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Pairs BeginInit with EndInit and sets nothing in between.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize) this).BeginInit();
            ((ISupportInitialize) this).EndInit();
        }

        /// <summary>
        /// Walks up PARENT_ORGANIZATION_ID from the given organization until it finds one with a
        /// non-blank TAX_FILE_NUMBER. For example, a branch with a blank number whose parent has a
        /// number returns the parent's row. It returns null once an id is not found in the table.
        /// </summary>
        private DataRow GetTaxParent(DataTable dmorganization, string organizationid)
        {
            DataRow row = dmorganization.Rows.Find(organizationid);
            if (row != null)
            {
                if (row["TAX_FILE_NUMBER"].ToString().Trim() != string.Empty)
                {
                    return row;
                }
                string str = row["PARENT_ORGANIZATION_ID"].ToString();
                return this.GetTaxParent(dmorganization, str);
            }
            return null;
        }
    }
}
