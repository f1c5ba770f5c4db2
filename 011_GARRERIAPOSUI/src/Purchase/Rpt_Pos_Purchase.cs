/*
 * Builds the printable data and header values for a purchase transaction report. The constructor
 * hands the manager and the detail table name to the base report, stores the cash flag and
 * attachment text, then calls SetDataSource and SetParameter in that order. SetDataSource copies
 * the detail rows into a new "Rpt_Purchase" table, replaces each unit ID with a looked-up value,
 * adds a computed unit price column, and then has GetCashData add a "Rpt_Cash" table of net
 * amounts. GetParameter answers each named report parameter from system variables, the header row
 * at ObjectList[0] or column sums over the detail object at ObjectList[1]. Two private helpers
 * join the distinct account IDs found on the detail rows into comma-separated lists.
 */
#region << File Description >>

#endregion

#region << Using >>

using System;
using System.IO;
using GARRERIA.Tools;
using System.Data;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Purchase;
using GARRERIA.ShareBusiness.Acc;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;

using GARRERIA.ShareUI;

using GARRERIA.AccBusiness.Purchase;

#endregion

namespace GARRERIA.POSUI.Purchase
{
    public sealed class Rpt_Pos_Purchase : GARRERIA.Base.Forms.TransactionOutput
    {
        #region << Constructor >>
        /// <summary>
        /// Builds only the designer state; no data source or parameters are set, so a report made
        /// this way has no data until SetDataSource and SetParameter are called.
        /// </summary>
        public Rpt_Pos_Purchase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The manager's ObjectList[1] is cast to Pos_Purchase_Detail so its table name can be
        /// passed to the base; if that slot holds another type or is missing, construction throws
        /// before any data is loaded.
        /// </summary>
        public Rpt_Pos_Purchase(
            GARRERIAMain ftsmain
            , GARRERIA.POSBusiness.Purchase.Pos_PurchaseManager manager
            , string filename
            , int numberblank
            , bool cash
            , string attachments
            )
            : base(ftsmain
            , manager
            , null
            , ((Pos_Purchase_Detail)manager.ObjectList[1]).TableName
            , filename
            , numberblank)
        {
            InitializeComponent();

            // Both fields must be set before the two calls below, because SetDataSource reads
            // mCash to pick the data member and GetParameter returns mAttachments.
            mCash = cash;
            mAttachments = attachments;

            this.SetDataSource();
            this.SetParameter();
        }
        #endregion

        #region << Constanst >>
        #endregion

        #region << Private members >>
        /// <summary>
        /// Designer container released in Dispose; it stays null here because InitializeComponent
        /// adds nothing to it.
        /// </summary>
        System.ComponentModel.Container components = null;

        /// <summary>
        /// Chooses the data member in SetDataSource: true binds the report to "Rpt_Pos_Cash", false
        /// to "Rpt_Pos_Purchase".
        /// </summary>
        bool mCash = false;

        /// <summary>
        /// Text returned as the ATTACHED_DOCUMENTS parameter.
        /// </summary>
        string mAttachments = string.Empty;

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from the finalizer
            // path, before the base releases its own resources.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion 

        #region << Component Designer generated code >>
        /// <summary>
        /// Brackets the report's initialization with BeginInit and EndInit and sets nothing in
        /// between.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        #region << Object Overrides >>

        public override void SetDataSource()
        {
            // A new DataSet is made on each call, so calling SetDataSource again replaces the
            // earlier tables instead of adding a second "Rpt_Purchase" table.
            DataSet = new DataSet();

            DataTable detailSrc = ((Pos_Purchase_Detail)base.ManagerBase.ObjectList[1]).DataTable;

            // Clone copies the schema but no rows, so the source detail table is not changed when
            // UNIT_ID is replaced below.
            DataTable detail = detailSrc.Clone();
            detail.TableName = "Rpt_Purchase";
            DataSet.Tables.Add(detail);

            foreach (DataRow rowSrc in detailSrc.Rows)
            {
                DataRow row = detail.NewRow();

                // The item array is cloned, and the copy is assigned to the new row, so the new
                // row does not share the source row's values.
                object[] items = (object[])rowSrc.ItemArray.Clone();

                row.ItemArray = items;

                // UNIT_ID is replaced with the value GetRowValue returns from the DM_UNIT table
                // for that ID; the column keeps the type it had in the clone, so the returned
                // value must fit that type.
                row["UNIT_ID"] = base.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_UNIT"), "DM_UNIT", row["UNIT_ID"].ToString());

                detail.Rows.Add(row);
            }

            // The expression column is added only after the rows are copied, so each copied item
            // array maps one to one onto the cloned columns. IIF keeps a zero quantity from
            // dividing: AMOUNT 150000 with QUANTITY 3 gives 50000, and QUANTITY 0 gives 0.
            DataColumn col = new DataColumn("UNIT_PRICE_NO_VAT", Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
            detail.Columns.Add(col);

            // Marks the added rows as Unchanged so the report sees them as loaded data.
            detail.AcceptChanges();
            
            DataSource = DataSet;

            // Must run after DataSet is created above, because GetCashData adds its table to this
            // same DataSet.
            this.GetCashData();

            if(mCash)
                DataMember = "Rpt_Pos_Cash";
            else
                DataMember = "Rpt_Pos_Purchase";
        }

        private void GetCashData()
        {
            // Holds one row per detail row, with a single decimal AMOUNT column.
            DataTable cash = new DataTable("Rpt_Cash");

            DataColumn col = new DataColumn("AMOUNT", Type.GetType("System.Decimal"));
            cash.Columns.Add(col);

            // Reads the manager's purchase_detail member rather than ObjectList[1]; the as-cast
            // yields null when the manager is not a Pos_PurchaseManager, and the member access
            // then throws.
            foreach (DataRow r in ((Pos_Purchase_Detail)(base.ManagerBase as Pos_PurchaseManager).purchase_detail).DataTable.Rows)
            {
                DataRow row = cash.NewRow();

                // The net amount is AMOUNT minus DISCOUNT_AMOUNT; for example, 200000 minus 20000
                // gives 180000. The unboxing casts need both values to be non-null decimals, and a
                // DBNull value throws InvalidCastException.
                row["AMOUNT"] = ((decimal)r["AMOUNT"] - (decimal)r["DISCOUNT_AMOUNT"]);

                cash.Rows.Add(row);
            }

            cash.AcceptChanges();

            // The table is added to DataSet only after it is filled and its changes are accepted.
            DataSet.Tables.Add(cash);
        }

        protected override string GetParameter(string paraname)
        {
            // Both decimal-place counts are read on every call, whatever paraname is, and the
            // unboxing cast needs each system variable to be stored as an int.
            int decimal_amount = (int)base.GARRERIAMain.SystemVars.GetSystemVar(@"DECIMAL_AMOUNT");
            int decimal_amount_orig = (int)base.GARRERIAMain.SystemVars.GetSystemVar(@"DECIMAL_AMOUNT_ORIG");

            Pos_PurchaseManager manager = (Pos_PurchaseManager)base.ManagerBase;
            // The partner row is looked up by the header's PR_DETAIL_ID on every call. Rows[0]
            // throws when the header table is empty, and dmPr is null when no partner matches;
            // only the PHONE and FAX branches check for that.
            DataRow dmPr = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());

            switch (paraname)
            {
                case "COMPANY_NAME":
                    // The company name, phone, fax, tax number and organization values are
                    // trimmed; the address is returned as stored.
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
                case "TRAN_NO":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"].ToString();
                case "REFERENCE_NO":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["REFERENCE_NO"].ToString();
                case "VAT_TRAN_NO":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                case "CONTACT_PERSON":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                case "ADDRESS":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["ADDRESS"].ToString();
                case "PHONE":
                    // PHONE and FAX come from the partner row, and are an empty string when the
                    // lookup found no partner.
                    if (dmPr != null)
                        return dmPr["PHONE"].ToString();
                    else
                        return string.Empty;
                case "FAX":
                    if (dmPr != null)
                        return dmPr["FAX"].ToString();
                    else
                        return string.Empty;
                case "PAYMENT_METHOD_ID":
                case "EMPLOYEE_PHONE":
                case "EMPLOYEE_EMAIL":
                case "EMPLOYEE_FAX":
                case "EMPLOYEE_NAME":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString();
                case "TAX_FILE_NUMBER":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                case "PR_DETAIL_ID":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "PR_DETAIL_NAME":
                    return ((Pos_Purchase)base.ManagerBase.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                case "WAREHOUSE_NAME":
                    // Turns the header's WAREHOUSE_ID into the value GetRowValue returns from the
                    // DM_WAREHOUSE table.
                    return base.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", ((Pos_Purchase)manager.ObjectList[0]).DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                case "TRAN_DATE":
                    // The direct DateTime cast throws if the header date is DBNull.
                    return GARRERIA.Base.Utilities.Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
                case "VAT_TRAN_DATE":
                    return GARRERIA.Base.Utilities.Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]);
                case "STRING_TRAN_DATE":
                    DateTime tran_date = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    // Joins the localized day, month and year words with the date parts. Day and
                    // month are padded to two digits, so day 5 and month 3 give "05" and "03", and
                    // the year is written in full.
                    return base.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + tran_date.Day.ToString().PadLeft(2, '0') + " " +
                    base.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + tran_date.Month.ToString().PadLeft(2, '0') + " " +
                    base.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + tran_date.Year.ToString();
                case "STRING_VAT_TRAN_DATE":
                    DateTime vat_tran_date = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                    return base.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + vat_tran_date.Day.ToString().PadLeft(2, '0') + " " +
                    base.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + vat_tran_date.Month.ToString().PadLeft(2, '0') + " " +
                    base.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + vat_tran_date.Year.ToString();
                case "COMMENTS":
                    return ((GARRERIA.AccBusiness.Purchase.Purchase)manager.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString();
                case "CURRENCY_ID":
                    return ((GARRERIA.AccBusiness.Purchase.Purchase)manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "EXCHANGE_RATE":
                    // The exchange rate is the purchase header's.
                    return this.ConvertToString(((Pos_Purchase)manager.ObjectList[0]).DataTable.Rows[0]["EXCHANGE_RATE"]);
                case "AMOUNT":
                    // Each amount parameter is the SumColumn total of that column over every
                    // detail row, formatted by ConvertToString.
                    return this.ConvertToString(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT"));
                case "AMOUNT_ORIG":
                    return this.ConvertToString(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_ORIG"));
                case "AMOUNT_EXTRA":
                    return this.ConvertToString(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA"));
                case "FIXED_AMOUNT":
                    return this.ConvertToString(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("FIXED_AMOUNT"));
                case "TOTAL_AMOUNT":
                    return this.ConvertToString(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT"));
                case "TOTAL_AMOUNT_ORIG":
                    return this.ConvertToString(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"));
                case "STRING_AMOUNT":
                    // Amounts in words use DocRenbevan. The base amounts use the main currency and
                    // DECIMAL_AMOUNT; the ORIG sums use the header's CURRENCY_ID; the EXTRA sums
                    // use the second currency. Both of these take DECIMAL_AMOUNT_ORIG.
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT"), base.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_AMOUNT_ORIG":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimal_amount_orig);
                case "STRING_AMOUNT_EXTRA":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA"), base.GARRERIAMain.SecondCurrency, decimal_amount_orig);
                case "STRING_FIXED_AMOUNT":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("FIXED_AMOUNT"), base.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_COG_AMOUNT":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("COG_AMOUNT"), base.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_COG_AMOUNT_ORIG":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("COG_AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimal_amount_orig);
                case "STRING_COG_AMOUNT_EXTRA":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("COG_AMOUNT_EXTRA"), base.GARRERIAMain.SecondCurrency, decimal_amount_orig);
                case "STRING_TOTAL_AMOUNT":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT"), base.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_TOTAL_AMOUNT_ORIG":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimal_amount_orig);
                case "STRING_TOTAL_AMOUNT_EXTRA":
                    return new GARRERIAReadNumberVN().DocRenbevan(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"), base.GARRERIAMain.SecondCurrency, decimal_amount_orig);
                case "STRING_AMOUNT_EN":
                    // The English word forms convert the decimal sum to double and pass no decimal
                    // count; the currency is chosen the same way as in the DocRenbevan branches
                    // above.
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT")), base.GARRERIAMain.MainCurrency);
                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_ORIG")), ((GARRERIA.AccBusiness.Purchase.Purchase)manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA")), base.GARRERIAMain.SecondCurrency);
                case "STRING_COG_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("COG_AMOUNT")), base.GARRERIAMain.MainCurrency);
                case "STRING_COG_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("COG_AMOUNT_ORIG")), ((GARRERIA.AccBusiness.Purchase.Purchase)manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_COG_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("COG_AMOUNT_EXTRA")), base.GARRERIAMain.SecondCurrency);
                case "STRING_TOTAL_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT")), base.GARRERIAMain.MainCurrency);
                case "STRING_TOTAL_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG")), ((GARRERIA.AccBusiness.Purchase.Purchase)manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_TOTAL_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Pos_Purchase_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA")), base.GARRERIAMain.SecondCurrency);
                case "ATTACHED_DOCUMENTS":
                    // Returns the attachment text given to the constructor.
                    return mAttachments;
                default:
                    // Any name without a case returns an empty string; this includes ACCOUNT_ID,
                    // ACCOUNT_ID_DEBIT and TOTAL_AMOUNT_EXTRA from the parameter list.
                    return "";
            }
        }

        public override ArrayList GetPrarameterList()
        {
            // Names the parameters the report exposes, each of which is resolved through
            // GetParameter.
            return new ArrayList{
				"COMPANY_NAME"
				, "COMPANY_ADDRESS"
				, "COMPANY_PHONE"
				, "COMPANY_FAX"
                , "COMPANY_TAX_FILE_NUMBER"
				, "ORGANIZATION_ID"
				, "TRAN_NO"
                , "REFERENCE_NO"
                , "VAT_TRAN_NO"
                , "PAYMENT_METHOD_ID"
                , "CONTACT_PERSON"
                , "ADDRESS"
                , "PHONE"
                , "FAX"
                , "EMPLOYEE_NAME"
                , "EMPLOYEE_PHONE"
                , "EMPLOYEE_FAX"
                , "EMPLOYEE_EMAIL"
                , "TAX_FILE_NUMBER"
                , "PR_DETAIL_NAME"
                , "PR_DETAIL_ID"
                , "TRAN_DATE"
                , "VAT_TRAN_DATE"
                , "STRING_TRAN_DATE"
                , "STRING_VAT_TRAN_DATE"
                , "WAREHOUSE_NAME"
                , "COMMENTS"
                , "ACCOUNT_ID"
				, "ACCOUNT_ID_DEBIT"
				, "CURRENCY_ID"
				, "EXCHANGE_RATE"
				, "AMOUNT"
				, "AMOUNT_ORIG"
				, "AMOUNT_EXTRA"
				, "FIXED_AMOUNT"
				, "TOTAL_AMOUNT"
				, "TOTAL_AMOUNT_ORIG"
				, "TOTAL_AMOUNT_EXTRA"
				, "STRING_AMOUNT"
				, "STRING_AMOUNT_ORIG"
				, "STRING_AMOUNT_EXTRA"
				, "STRING_FIXED_AMOUNT"
				, "STRING_TOTAL_AMOUNT"
				, "STRING_TOTAL_AMOUNT_ORIG"
				, "STRING_TOTAL_AMOUNT_EXTRA"
				, "STRING_COG_AMOUNT"
				, "STRING_COG_AMOUNT_ORIG"
				, "STRING_COG_AMOUNT_EXTRA"
				, "STRING_AMOUNT_EN"
				, "STRING_AMOUNT_ORIG_EN"
				, "STRING_AMOUNT_EXTRA_EN"
				, "STRING_TOTAL_AMOUNT_EN"
				, "STRING_TOTAL_AMOUNT_ORIG_EN"
				, "STRING_TOTAL_AMOUNT_EXTRA_EN"
				, "STRING_COG_AMOUNT_EN"
				, "STRING_COG_AMOUNT_ORIG_EN"
				, "STRING_COG_AMOUNT_EXTRA_EN"
            };
        }

        /// <summary>
        /// Collects the distinct ACCOUNT_ID values of the detail rows in order of first appearance.
        /// When tran_id equals TranIDType.Ntl, ACCOUNT_ID_COGS is collected instead. For example,
        /// rows with 511, 511 and 331 give "511,331".
        /// </summary>
        private string GetCreditAccountList(string tran_id)
        {
            List<string> accountIds = new List<string>();

            foreach (DataRow r in ((Pos_Purchase_Detail)(base.ManagerBase as Pos_PurchaseManager).purchase_detail).DataTable.Rows)
            {
                string account_id = r["ACCOUNT_ID"].ToString();
                if (tran_id == TranIDType.Ntl)
                    account_id = r["ACCOUNT_ID_COGS"].ToString();

                // The Contains check keeps each account once; a repeated ID does not move from its
                // first position.
                if (!accountIds.Contains(account_id))
                    accountIds.Add(account_id);
            }

            string accountList = string.Empty;

            foreach (string a in accountIds)
                accountList += a + ",";

            // Removes the trailing comma; when there are no detail rows, the result stays an empty
            // string.
            if (accountList != string.Empty)
                accountList = accountList.Substring(0, accountList.Length - 1);

            return accountList;
        }

        /// <summary>
        /// Same joining as GetCreditAccountList, but always over ACCOUNT_ID_COST, with no
        /// transaction-type switch.
        /// </summary>
        private string GetDebitAccountList()
        {
            List<string> accountIds = new List<string>();

            foreach (DataRow r in ((Pos_Purchase_Detail)(base.ManagerBase as Pos_PurchaseManager).purchase_detail).DataTable.Rows)
            {
                // ACCOUNT_ID_COST is read as a string; a DBNull value becomes an empty string and
                // is kept once like any other ID.
                string account_id = r["ACCOUNT_ID_COST"].ToString();
                if (!accountIds.Contains(account_id))
                    accountIds.Add(account_id);
            }

            string accountList = string.Empty;

            foreach (string a in accountIds)
                accountList += a + ",";

            // Strips the final comma; an empty detail table yields an empty string.
            if (accountList != string.Empty)
                accountList = accountList.Substring(0, accountList.Length - 1);

            return accountList;
        }
        #endregion
    }
}
