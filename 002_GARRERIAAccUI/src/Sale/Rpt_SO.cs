/*
 * Builds the rows and named header values for a printed sales order from an SOManager, whose
 * object list holds the header at index 0 and the detail lines at index 1. The constructor hands
 * the detail table's name to TransactionOutput, then calls SetDataSource before SetParameter.
 * SetDataSource copies the detail lines into a table named "Rpt_SO", optionally grouping them
 * first. It resolves lookup codes, lets FillJobName fill the extra columns, adds a computed
 * discounted amount and pads the table with blank rows. GetParameter answers one header-level
 * value per name from system variables, the first header row, lookup tables and detail sums, and
 * GetPrarameterList returns the names.
 */
namespace GARRERIA.AccUI.Sale
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.AccBusiness.Sale;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Sealed report output for one sales order; the data set it binds and the parameter values it
    /// returns both read from the manager passed to the full constructor.
    /// </summary>
    public sealed class Rpt_SO : TransactionOutput
    {
        /// <summary>
        /// Released by Dispose only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Holds the constructor's attachments argument; stays empty when the parameterless
        /// constructor is used.
        /// </summary>
        private string mAttachments = string.Empty;

        /// <summary>
        /// Only initializes the component, so no data source or parameters are set up.
        /// </summary>
        public Rpt_SO()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Casts manager.ObjectList[1] to SO_Detail before the body runs, so an object list without
        /// an SO_Detail at index 1 throws here. The attachments string is stored, then the data
        /// source is built before the parameters are set.
        /// </summary>
        public Rpt_SO(GARRERIAMain ftsmain, SOManager manager, string filename, int numberblank, string attachments) : base(ftsmain, manager, null, ((SO_Detail) manager.ObjectList[1]).TableName, filename, numberblank)
        {
            this.InitializeComponent();
            this.mAttachments = attachments;
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Standard dispose pattern: components are released only on an explicit dispose, then the
        /// base class cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit and EndInit pair wraps no property assignments.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize) this).BeginInit();
            ((ISupportInitialize) this).EndInit();
        }

        /// <summary>
        /// Rebuilds the report table from the manager's detail lines each time it is called, then
        /// binds the data set and names "Rpt_SO" as the data member.
        /// </summary>
        public override void SetDataSource()
        {
            // A new DataSet replaces any earlier one, so a second call starts from an empty set.
            base.DataSet = new DataSet();
            DataTable table = ((SO_Detail) base.ManagerBase.ObjectList[1]).DataTable;
            // Works on a copy so that grouping and lookups never change the manager's own detail
            // table.
            DataTable source = table.Copy();
            // GroupTable is addressed through a data set and a table name, so the copy is placed
            // in a set of its own.
            DataSet groupDataSet = new DataSet();
            groupDataSet.Tables.Add(source);
            // The system variable is cast straight to bool, so it must hold a boolean value.
            if ((bool) base.GARRERIAMain.SystemVars.GetSystemVar("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
            {
                // Passes the same table name as source and result, with a list of identifying
                // columns and a list of quantity, amount, VAT, total and discount columns. The
                // table is read back from the set by name afterwards because the call may put a
                // different table there.
                Functions.GroupTable(groupDataSet, source.TableName, source.TableName, "ITEM_ID,WAREHOUSE_ID,ITEM_OP_ID,PR_DETAIL_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,UNIT_PRICE,COG_UNIT_PRICE", "QUANTITY,QUANTITY_EXTRA,AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_EXTRA,VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_EXTRA,DISCOUNT_AMOUNT_ORIG");
                source = groupDataSet.Tables[source.TableName];
            }
            // Clone copies only the detail schema. The positional ItemArray copy below therefore
            // needs the source, grouped or not, to have the same columns in the same order.
            DataTable target = table.Clone();
            // FillJobName later asks for "RPT_SO"; DataTableCollection falls back to a
            // case-insensitive match when the name is unique, so both spellings reach this table.
            target.TableName = "Rpt_SO";
            base.DataSet.Tables.Add(target);
            foreach (DataRow sourceRow in source.Rows)
            {
                DataRow reportRow = target.NewRow();
                // The source values are copied into a new array, so the report row never shares an
                // array with the source row.
                reportRow.ItemArray = (object[]) sourceRow.ItemArray.Clone();
                // The unit code is overwritten with what GetRowValue returns from DM_UNIT, so the
                // printed column no longer holds the raw code.
                reportRow["UNIT_ID"] = base.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_UNIT"), "DM_UNIT", reportRow["UNIT_ID"].ToString());
                // Joins the code and its DM_ITEM_OP lookup with a hyphen. For example, code "A1"
                // with lookup "Cut" gives "A1-Cut", and a lookup returning empty gives "A1-".
                reportRow["ITEM_OP_ID"] = reportRow["ITEM_OP_ID"]?.ToString() + "-" + base.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", reportRow["ITEM_OP_ID"].ToString());
                target.Rows.Add(reportRow);
            }
            // Both extra columns are added after the rows are copied; their empty-string default
            // fills the existing rows, so ORIGIN stays empty where FillJobName finds no item.
            DataColumn column = new DataColumn("JOB_NAME", Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            target.Columns.Add(column);
            column = new DataColumn("ORIGIN", Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            target.Columns.Add(column);
            // Runs only after JOB_NAME and ORIGIN exist and before the blank padding rows are
            // added, so only real lines are looked up.
            this.FillJobName();
            target.AcceptChanges();
            // Expression column computed on read. AMOUNT 200 with DISCOUNT_RATE 10 gives 200 -
            // (200*10)/100 = 180, and a zero AMOUNT gives 0.
            DataColumn amountAfterDiscountColumn = new DataColumn("AMOUNT_AFTER_DISCOUNT", Type.GetType("System.Decimal"), "IIF(AMOUNT <> 0, AMOUNT - ((AMOUNT*DISCOUNT_RATE)/100),0)");
            target.Columns.Add(amountAfterDiscountColumn);
            // TOTAL_PRINT_OUTPUT_LINE is cast to int; padding happens only when it is positive.
            if (((int) base.ManagerBase.GetConfigValue("TOTAL_PRINT_OUTPUT_LINE")) > 0)
            {
                // Adds rows until the count reaches the configured total. For example, 7 lines
                // with a setting of 15 add 8 blank rows, while 20 lines with a setting of 15 add
                // none and nothing is removed.
                for (int i = target.Rows.Count; i < ((int) base.ManagerBase.GetConfigValue("TOTAL_PRINT_OUTPUT_LINE")); i++)
                {
                    // Padding rows carry the cloned schema's defaults: empty JOB_NAME and ORIGIN,
                    // with the other columns at their own defaults.
                    DataRow blankRow = target.NewRow();
                    target.Rows.Add(blankRow);
                }
            }
            target.AcceptChanges();
            // Binding happens last, after every column and padding row is in place.
            base.DataSource = base.DataSet;
            base.DataMember = "Rpt_SO";
        }

        /// <summary>
        /// Fills JOB_NAME, PR_DETAIL_NAME and ORIGIN for each row of the report table built by
        /// SetDataSource; it needs those columns and the table to exist already.
        /// </summary>
        private void FillJobName()
        {
            foreach (DataRow reportRow in base.DataSet.Tables["RPT_SO"].Rows)
            {
                // Values of a deleted row cannot be read, so such rows are passed over.
                if (reportRow.RowState != DataRowState.Deleted)
                {
                    // JOB_NAME comes from the DM_JOB lookup keyed by the row's JOB_ID.
                    reportRow["JOB_NAME"] = base.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_JOB"), "DM_JOB", reportRow["JOB_ID"].ToString());
                    // Overwrites PR_DETAIL_NAME with the DM_PR_DETAIL value whose PR_DETAIL_ID
                    // matches the row's.
                    reportRow["PR_DETAIL_NAME"] = base.GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", reportRow["PR_DETAIL_ID"].ToString());
                    // Rows.Find needs a primary key on the DM_ITEM table and returns null when no
                    // item matches.
                    DataRow itemRow = base.ManagerBase.GetDm("DM_ITEM").Rows.Find(reportRow["ITEM_ID"]);
                    if (itemRow != null)
                    {
                        reportRow["ORIGIN"] = itemRow["ORIGIN"];
                    }
                    // Accepting each row leaves it unchanged, matching the AcceptChanges that
                    // SetDataSource calls next.
                    reportRow.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Maps one parameter name to its printed text. The decimals and the three lookup rows
        /// below are computed on every call, whatever the name, so the header and detail tables
        /// each need at least one row.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            // DECIMAL_AMOUNT governs main-currency spelled amounts; DECIMAL_AMOUNT_ORIG is used
            // for both the original-currency and the second-currency spelled amounts.
            int amountDecimals = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int origAmountDecimals = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            SOManager managerBase = (SOManager) base.ManagerBase;
            // Partner row found from the header's PR_DETAIL_ID; the detail partner row below uses
            // only the first detail line.
            DataRow headerPartnerRow = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", managerBase.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            DataRow detailPartnerRow = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", managerBase.ObjectList[1].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            // Employee found by the header's EMPLOYEE_ID; when none is found, every EMPLOYEE_
            // parameter returns an empty string.
            DataRow employeeRow = managerBase.GetDm("HR_EMPLOYEE_INFO").Rows.Find(((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["EMPLOYEE_ID"]);
            GARRERIAReadNumberVN ktien;
            switch (paraname)
            {
                // Company values come from system variables; COMPANY_ADDRESS is returned untrimmed
                // while the others are trimmed.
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

                case "ORGANIZATION_ID":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();

                // The header-field cases return the first header row's column as text, and a
                // DBNull value gives an empty string.
                case "TRAN_NO":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"].ToString();

                case "CONTACT_PERSON":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["CONTACT_PERSON"].ToString();

                case "ADDRESS":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["ADDRESS"].ToString();

                // PHONE and FAX come from the header's partner row and are empty when that partner
                // is not found.
                case "PHONE":
                    if (headerPartnerRow == null)
                    {
                        return string.Empty;
                    }
                    return headerPartnerRow["PHONE"].ToString();

                case "EMPLOYEE_PHONE":
                    if (employeeRow == null)
                    {
                        return string.Empty;
                    }
                    return employeeRow["PHONE"].ToString();

                case "EMPLOYEE_EMAIL":
                    if (employeeRow == null)
                    {
                        return string.Empty;
                    }
                    return employeeRow["EMAIL"].ToString();

                case "EMPLOYEE_FAX":
                    if (employeeRow == null)
                    {
                        return string.Empty;
                    }
                    return employeeRow["FAX"].ToString();

                case "EMPLOYEE_NAME":
                    if (employeeRow == null)
                    {
                        return string.Empty;
                    }
                    return employeeRow["EMPLOYEE_NAME"].ToString();

                case "FAX":
                    if (headerPartnerRow == null)
                    {
                        return string.Empty;
                    }
                    return headerPartnerRow["FAX"].ToString();

                // With PR_DETAIL_ID_ON_HEADER false, the value comes from the partner of the first
                // detail line; with it true, it comes from the header row. The same choice applies
                // to PR_DETAIL_NAME and PR_DETAIL_ID.
                case "TAX_FILE_NUMBER":
                    if (!((bool) managerBase.GetConfigValue("PR_DETAIL_ID_ON_HEADER")))
                    {
                        if (detailPartnerRow == null)
                        {
                            return string.Empty;
                        }
                        return detailPartnerRow["TAX_FILE_NUMBER"].ToString();
                    }
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();

                case "PAYMENT_METHOD_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString();

                case "PAYMENT_METHOD_NAME":
                    // The _NAME cases pass the header's code to GetRowValue on the matching lookup
                    // table, as SetDataSource does for units.
                    return base.GARRERIAMain.TableManager.GetRowValue(managerBase.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());

                case "PAYMENT_TERM_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["PAYMENT_TERM_ID"].ToString();

                case "PAYMENT_TERM_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(managerBase.GetDm("DM_PAYMENT_TERM"), "DM_PAYMENT_TERM", ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["PAYMENT_TERM_ID"].ToString());

                case "SHIPPING_METHOD_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString();

                case "SHIPPING_METHOD_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(managerBase.GetDm("DM_SHIPPING_METHOD"), "DM_SHIPPING_METHOD", ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString());

                case "VEHICLE_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["VEHICLE_ID"].ToString();

                case "DRIVER_NAME":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["DRIVER_NAME"].ToString();

                case "VEHICLE_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(managerBase.GetDm("DM_VEHICLE"), "DM_VEHICLE", ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["VEHICLE_ID"].ToString());

                case "APPROVER_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["APPROVER_ID"].ToString();

                case "APPROVER_NAME":
                    // The approver's name is looked up in SYS_USER rather than in a DM_ catalog.
                    return base.GARRERIAMain.TableManager.GetRowValue(managerBase.GetDm("SYS_USER"), "SYS_USER", ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["APPROVER_ID"].ToString());

                case "ITEM_SOURCE_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();

                case "ITEM_SOURCE_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(managerBase.GetDm("DM_ITEM_SOURCE"), "DM_ITEM_SOURCE", ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString());

                case "ITEM_OP_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["ITEM_OP_ID"].ToString();

                case "ITEM_OP_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(managerBase.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["ITEM_OP_ID"].ToString());

                case "PR_DETAIL_NAME":
                    if (!((bool) managerBase.GetConfigValue("PR_DETAIL_ID_ON_HEADER")))
                    {
                        if (detailPartnerRow == null)
                        {
                            return string.Empty;
                        }
                        return detailPartnerRow["PR_DETAIL_NAME"].ToString();
                    }
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();

                case "PR_DETAIL_ID":
                    if (!((bool) managerBase.GetConfigValue("PR_DETAIL_ID_ON_HEADER")))
                    {
                        if (detailPartnerRow == null)
                        {
                            return string.Empty;
                        }
                        return detailPartnerRow["PR_DETAIL_ID"].ToString();
                    }
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString();

                case "WAREHOUSE_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["WAREHOUSE_ID"].ToString();

                case "WAREHOUSE_NAME":
                    return base.GARRERIAMain.TableManager.GetRowValue(managerBase.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["WAREHOUSE_ID"].ToString());

                case "TRAN_DATE":
                    // This direct DateTime cast assumes the header column holds a value. A DBNull
                    // date makes the cast throw.
                    return Functions.ConvertDateToString((DateTime) managerBase.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);

                case "PAYMENT_DATE":
                    return Functions.ConvertDateToString(managerBase.GetPaymentDate());

                // Optional dates print as an empty string when the header column is DBNull instead
                // of throwing on the cast.
                case "APPROVE_DATE":
                    return (managerBase.ObjectList[0].DataTable.Rows[0]["APPROVE_DATE"] == DBNull.Value) ? string.Empty : Functions.ConvertDateToString((DateTime) managerBase.ObjectList[0].DataTable.Rows[0]["APPROVE_DATE"]);

                case "RELEASE_DATE":
                    return (managerBase.ObjectList[0].DataTable.Rows[0]["RELEASE_DATE"] == DBNull.Value) ? string.Empty : Functions.ConvertDateToString((DateTime) managerBase.ObjectList[0].DataTable.Rows[0]["RELEASE_DATE"]);

                case "DELIVERY_DATE":
                    return (managerBase.ObjectList[0].DataTable.Rows[0]["DELIVERY_DATE"] == DBNull.Value) ? string.Empty : Functions.ConvertDateToString((DateTime) managerBase.ObjectList[0].DataTable.Rows[0]["DELIVERY_DATE"]);

                // Builds localized words with two-digit parts; a day of 5 and a month of 3 print
                // as "05" and "03", and the year is printed unpadded.
                case "STRING_TRAN_DATE":
                {
                    DateTime tranDate = (DateTime) managerBase.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    string tranDay = tranDate.Day.ToString().PadLeft(2, '0');
                    string tranMonth = tranDate.Month.ToString().PadLeft(2, '0');
                    return base.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + tranDay + " " + base.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + tranMonth + " " + base.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + tranDate.Year.ToString();
                }
                case "STRING_PAYMENT_DATE":
                {
                    // The payment date comes from the manager rather than from a header column.
                    DateTime time = managerBase.GetPaymentDate();
                    string paymentDay = time.Day.ToString().PadLeft(2, '0');
                    string paymentMonth = time.Month.ToString().PadLeft(2, '0');
                    return base.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + paymentDay + " " + base.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + paymentMonth + " " + base.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + time.Year.ToString();
                }
                case "COMMENTS":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString();

                case "STATUS":
                    // Builds a message key from the status value; status 2 is looked up as
                    // "SO_STATUS_2".
                    return base.GARRERIAMain.MsgManager.Localize("SO_STATUS_" + ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["STATUS"].ToString());

                case "CURRENCY_ID":
                    return ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString();

                case "EXCHANGE_RATE":
                    // Totals EXCHANGE_RATE over the header rows.
                    return ConvertToString(((SO) managerBase.ObjectList[0]).SumColumn("EXCHANGE_RATE"));

                case "AMOUNT":
                    // The amount cases sum the manager's detail table, so they are unaffected by
                    // the grouping and blank rows of the report table.
                    return ConvertToString(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT"));

                case "AMOUNT_ORIG":
                    return ConvertToString(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT_ORIG"));

                case "AMOUNT_EXTRA":
                    return ConvertToString(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT_EXTRA"));

                case "TOTAL_AMOUNT":
                    return ConvertToString(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT"));

                case "TOTAL_AMOUNT_ORIG":
                    return ConvertToString(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"));

                case "TOTAL_AMOUNT_EXTRA":
                    return ConvertToString(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"));

                case "STRING_AMOUNT":
                    // Spells the amount through DocRenbevan with the main currency and
                    // DECIMAL_AMOUNT.
                    ktien = new GARRERIAReadNumberVN();
                    return ktien.DocRenbevan(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT"), base.GARRERIAMain.MainCurrency, amountDecimals);

                case "STRING_AMOUNT_ORIG":
                    ktien = new GARRERIAReadNumberVN();
                    // Original-currency amounts are spelled with the header's CURRENCY_ID and
                    // DECIMAL_AMOUNT_ORIG.
                    return ktien.DocRenbevan(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT_ORIG"), managerBase.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), origAmountDecimals);

                case "STRING_AMOUNT_EXTRA":
                    ktien = new GARRERIAReadNumberVN();
                    // Second-currency amounts also use DECIMAL_AMOUNT_ORIG, not DECIMAL_AMOUNT.
                    return ktien.DocRenbevan(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT_EXTRA"), base.GARRERIAMain.SecondCurrency, origAmountDecimals);

                case "STRING_TOTAL_AMOUNT":
                    ktien = new GARRERIAReadNumberVN();
                    return ktien.DocRenbevan(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT"), base.GARRERIAMain.MainCurrency, amountDecimals);

                case "STRING_TOTAL_AMOUNT_ORIG":
                    ktien = new GARRERIAReadNumberVN();
                    return ktien.DocRenbevan(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"), managerBase.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), origAmountDecimals);

                case "STRING_TOTAL_AMOUNT_EXTRA":
                    ktien = new GARRERIAReadNumberVN();
                    return ktien.DocRenbevan(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"), base.GARRERIAMain.SecondCurrency, origAmountDecimals);

                case "STRING_AMOUNT_EN":
                    // The _EN cases convert the summed amount to double before
                    // changeCurrencyToWords, pairing it with the same currency that the matching
                    // Vietnamese case uses.
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT")), base.GARRERIAMain.MainCurrency);

                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT_ORIG")), ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());

                case "STRING_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((SO_Detail) managerBase.ObjectList[1]).SumColumn("AMOUNT_EXTRA")), base.GARRERIAMain.SecondCurrency);

                case "STRING_TOTAL_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT")), base.GARRERIAMain.MainCurrency);

                case "STRING_TOTAL_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG")), ((SO) managerBase.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());

                case "STRING_TOTAL_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((SO_Detail) managerBase.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA")), base.GARRERIAMain.SecondCurrency);
            }
            // An unrecognized name yields an empty string rather than an error.
            return "";
        }

        /// <summary>
        /// Names the parameters the report can request; a parameter added here also needs a
        /// matching case in GetParameter, or it prints empty.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList { 
                "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER", "EMPLOYEE_NAME", "EMPLOYEE_PHONE", "EMPLOYEE_FAX", "EMPLOYEE_EMAIL", "ORGANIZATION_ID", "TRAN_NO", "VEHICLE_ID", "VEHICLE_NAME", "DRIVER_NAME", "SHIPPING_METHOD_ID", "SHIPPING_METHOD_NAME", 
                "PAYMENT_TERM_ID", "PAYMENT_TERM_NAME", "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", "CONTACT_PERSON", "ADDRESS", "PHONE", "FAX", "TAX_FILE_NUMBER", "PR_DETAIL_NAME", "PR_DETAIL_ID", "TRAN_DATE", "PAYMENT_DATE", "STRING_TRAN_DATE", 
                "STRING_PAYMENT_DATE", "WAREHOUSE_ID", "WAREHOUSE_NAME", "COMMENTS", "ITEM_OP_ID", "ITEM_OP_NAME", "ITEM_SOURCE_ID", "ITEM_SOURCE_NAME", "CURRENCY_ID", "EXCHANGE_RATE", "APPROVER_ID", "APPROVER_NAME", "APPROVE_DATE", "DELIVERY_DATE", "RELEASE_DATE", 
                "AMOUNT", "AMOUNT_ORIG", "AMOUNT_EXTRA", "TOTAL_AMOUNT", "TOTAL_AMOUNT_ORIG", "TOTAL_AMOUNT_EXTRA", "STRING_AMOUNT", "STRING_AMOUNT_ORIG", "STRING_AMOUNT_EXTRA", "STRING_TOTAL_AMOUNT", "STRING_TOTAL_AMOUNT_ORIG", "STRING_TOTAL_AMOUNT_EXTRA", "STRING_AMOUNT_EN", "STRING_AMOUNT_ORIG_EN", "STRING_AMOUNT_EXTRA_EN", 
                "STRING_TOTAL_AMOUNT_EN", "STRING_TOTAL_AMOUNT_ORIG_EN", "STRING_TOTAL_AMOUNT_EXTRA_EN"
             };
        }
    }
}
