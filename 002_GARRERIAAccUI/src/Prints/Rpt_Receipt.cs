/*
 * Builds the data and header values for a printed receipt from a receipt manager. The constructor
 * passes the manager to the TransactionOutput base. SetDataSource then fills a new DataSet: it
 * copies the detail rows into a "Rpt_Receipt" table with resolved unit and employee values, and
 * adds a copy of the cert table. While copying, it builds three comma-joined localized lists and
 * keeps them in public fields. GetParameter answers named header values from system variables, the
 * first row of the manager's first object, sums over the detail table and those three fields. The
 * fields stay empty until SetDataSource has run.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccUI.Prints
{
    public class Rpt_Receipt : TransactionOutput
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Comma-joined localized EINV_FORM labels built by SetDataSource and returned for the
        /// EINV_FORM parameter; printstype and methodform below are built and returned the same
        /// way.
        /// </summary>
        public string einv_form = string.Empty;
        public string printstype = string.Empty;
        public string methodform = string.Empty;

        /// <summary>
        /// Only creates the component container; no data source or parameters are set.
        /// </summary>
        public Rpt_Receipt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectList[1] must be a Prints_Receipt_Detail, or the cast in the base call throws
        /// InvalidCastException; its TableName becomes the base's table name. SetDataSource runs
        /// before SetParameter, so the three list fields are filled by then.
        /// </summary>
        public Rpt_Receipt(GARRERIAMain ftsmain, Prints_ReceiptManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, ((Prints_Receipt_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            InitializeComponent();
            SetDataSource();
            SetParameter();
        }

        public override void SetDataSource()
        {
            // A fresh DataSet replaces any earlier one, so the report binds only to the tables
            // built here.
            DataSet = new System.Data.DataSet();

            System.Data.DataTable dmCust = ((Prints_Receipt_Detail)ManagerBase.ObjectList[1]).DataTable;
            // Clone copies the schema without rows, so each row can be added below after its
            // UNIT_ID is replaced.
            System.Data.DataTable dt = dmCust.Clone();
            dt.TableName = "Rpt_Receipt";
            DataSet.Tables.Add(dt);

            // Copy brings both structure and rows, so the cert table appears in the report
            // unchanged, only renamed.
            System.Data.DataTable dtCert = ((Prints_Receipt_Cert)ManagerBase.ObjectList[2]).DataTable.Copy();
            dtCert.TableName = "Rpt_Receipt_Cert";
            DataSet.Tables.Add(dtCert);

            // The column is added after the clone and sits last. The copied ItemArray has one
            // value fewer, so the new column starts at its empty-string default until it is set
            // below.
            System.Data.DataColumn col = new System.Data.DataColumn("EMPLOYEE_NAME", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);

            string einv = string.Empty;
            string printstypeTemp = string.Empty;
            string methodformTemp = string.Empty;
            foreach (System.Data.DataRow dr in dmCust.Rows)
            {
                System.Data.DataRow newRow = dt.NewRow();
                newRow.ItemArray = (object[])dr.ItemArray.Clone();
                // UNIT_ID is overwritten with what GetRowValue returns for that id from the
                // manager's DM_UNIT table; EMPLOYEE_NAME is filled the same way from
                // HR_EMPLOYEE_INFO.
                newRow["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(ManagerBase.DataSet.Tables["DM_UNIT"], "DM_UNIT", newRow["UNIT_ID"].ToString());
                newRow["EMPLOYEE_NAME"] = GARRERIAMain.TableManager.GetRowValue(ManagerBase.GetDm("HR_EMPLOYEE_INFO"), "HR_EMPLOYEE_INFO", newRow["EMPLOYEE_ID"].ToString());
                dt.Rows.Add(newRow);
                // Each value is compared only with the previous row's, so a label is added
                // whenever the value changes, not once per distinct value. For forms A, A, B, A
                // the field grows "LA," then "LB,LA," then "LA,LB,LA,", because new labels are
                // prepended. If the first row's value is empty, it matches the initial empty
                // string and adds nothing.
                if (einv != dr["EINV_FORM"].ToString())
                {
                    einv_form = GARRERIAMain.MsgManager.Localize("EINV_FORM_" + dr["EINV_FORM"].ToString()) + "," + einv_form;
                    einv = dr["EINV_FORM"].ToString();
                }
                if (printstypeTemp != dr["PRINTS_TYPE_ID"].ToString())
                {
                    printstype = GARRERIAMain.MsgManager.Localize("TEMPLATE_PRINTS_" + dr["PRINTS_TYPE_ID"].ToString()) + "," + printstype;
                    printstypeTemp = dr["PRINTS_TYPE_ID"].ToString();
                }
                if (methodformTemp != dr["METHOD_FORM"].ToString())
                {
                    methodform = GARRERIAMain.MsgManager.Localize("METHOD_FORM_" + dr["METHOD_FORM"].ToString()) + "," + methodform;
                    methodformTemp = dr["METHOD_FORM"].ToString();
                }
           }
            // Every prepend leaves a trailing comma, so the last character is cut: "LA,LB,LA,"
            // becomes "LA,LB,LA". With no rows the field stays empty and is left alone.
            if (einv_form.Length > 0)
                einv_form = einv_form.Substring(0, einv_form.Length - 1);
            if (printstype.Length > 0)
                printstype = printstype.Substring(0, printstype.Length - 1);
            if (methodform.Length > 0)
                methodform = methodform.Substring(0, methodform.Length - 1);
            // Marks the added rows unchanged, so the table carries no pending row state.
            dt.AcceptChanges();
            // The report binds to the copied detail table; the cert table sits in the same DataSet
            // under its own name.
            DataSource = DataSet;
            DataMember = "Rpt_Receipt";
        }

        /// <summary>
        /// Most values come from Rows[0] of ObjectList[0], so that table must have at least one row
        /// or indexing throws. Names without a case return an empty string. The decimal system
        /// variables are read and cast to int on every call, whatever the name.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            int dectail = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            Prints_ReceiptManager manager = (Prints_ReceiptManager)ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    // Parts are joined with a bare comma and trimmed one by one, e.g. "12
                    // Main,District 1,City"; an empty part still leaves its comma.
                    return GARRERIAMain.SystemVars.GetSystemVar("ADDRESS").ToString().Trim()
                        + "," + GARRERIAMain.SystemVars.GetSystemVar("DISTRICT").ToString().Trim()
                        + "," + GARRERIAMain.SystemVars.GetSystemVar("CITY").ToString().Trim();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "TRAN_NO":
                    return manager.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_DATE":
                    // The cast needs a real DateTime; a DBNull in TRAN_DATE throws
                    // InvalidCastException.
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
                case "WAREHOUSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                case "ORGANIZATION_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString();
                case "EMPLOYEE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString();
                case "COMMENTS":
                    return manager.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                case "WAREHOUSE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                case "ORGANIZATION_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ORGANIZATION"], "DM_ORGANIZATION", manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString());
                case "EMPLOYEE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["HR_EMPLOYEE_INFO"], "HR_EMPLOYEE_INFO", manager.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString());
                case "ITEM_OP_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                case "ITEM_OP_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ITEM_OP"], "DM_ITEM_OP", manager.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString());
                case "PR_DETAIL_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "PR_DETAIL_NAME":
                    // Unlike the other name lookups, this one goes through QueryValue with
                    // explicit name and id columns instead of a table loaded in the manager's
                    // DataSet.
                    return GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                case "EXPENSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["EXPENSE_ID"].ToString();
                case "EXPENSE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_EXPENSE"], "DM_EXPENSE", manager.ObjectList[0].DataTable.Rows[0]["EXPENSE_ID"].ToString());
                case "JOB_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["JOB_ID"].ToString();
                case "JOB_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_JOB"], "DM_JOB", manager.ObjectList[0].DataTable.Rows[0]["JOB_ID"].ToString());
                case "ACCOUNT_ID_DEBIT":
                    return manager.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_DEBIT"].ToString();
                case "ACCOUNT_NAME_DEBIT":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ACCOUNT"], "DM_ACCOUNT", manager.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_DEBIT"].ToString());
                case "ACCOUNT_ID_CREDIT":
                    return manager.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_CREDIT"].ToString();
                case "ACCOUNT_NAME_CREDIT":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ACCOUNT"], "DM_ACCOUNT", manager.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_CREDIT"].ToString());
                case "AMOUNT":
                    // Sums the AMOUNT column over all detail rows, not the header row, and formats
                    // the sum through the base's ConvertToString.
                    return ConvertToString(((Prints_Receipt_Detail)manager.ObjectList[1]).SumColumn("AMOUNT"));
                case "STRING_AMOUNT":
                    // Spells out the same detail sum in words with the main currency, rounded to
                    // the DECIMAL_AMOUNT system variable's decimals.
                    return new GARRERIAReadNumberVN().DocRenbevan(((Prints_Receipt_Detail)manager.ObjectList[1]).SumColumn("AMOUNT"),GARRERIAMain.MainCurrency,dectail);
                case "TK_FORM":
                    // TK_FORM gives the localized label, while TK_CODE below returns the raw
                    // TK_FORM value.
                    return GARRERIAMain.MsgManager.Localize("TK_FORM_" + manager.ObjectList[0].DataTable.Rows[0]["TK_FORM"].ToString());
                case "TK_CODE":
                    return manager.ObjectList[0].DataTable.Rows[0]["TK_FORM"].ToString();
                case "TK_NAME":
                    return manager.ObjectList[0].DataTable.Rows[0]["TK_NAME"].ToString();
                case "VAT_PR_DETAIL_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["VAT_PR_DETAIL_ID"].ToString();
                case "VAT_PR_DETAIL_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_VAT_COMPANY"], "DM_VAT_COMPANY", manager.ObjectList[0].DataTable.Rows[0]["VAT_PR_DETAIL_ID"].ToString());
                case "TAX_FILE_NUMBER":
                    return manager.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                case "PHONE":
                    return manager.ObjectList[0].DataTable.Rows[0]["PHONE"].ToString();
                case "PLACES":
                    return manager.ObjectList[0].DataTable.Rows[0]["PLACES"].ToString();
                case "EMAIL":
                    return manager.ObjectList[0].DataTable.Rows[0]["EMAIL"].ToString();
                case "CONTACT_PERSON":
                    return manager.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                case "ADDRESS":
                    return manager.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                case "METHOD_FORM":
                    // Returns the list SetDataSource built from all detail rows, not a header
                    // value; EINV_FORM and PRINTS_TYPE_ID below work the same way.
                    return methodform;
                case "TRANSFER_FORM":
                    return GARRERIAMain.MsgManager.Localize("TRANSFORM_FORM_" + manager.ObjectList[0].DataTable.Rows[0]["TRANSFER_FORM"].ToString());
                case "DESCRIPTION":
                    return manager.ObjectList[0].DataTable.Rows[0]["DESCRIPTION"].ToString();
                case "EINV_FORM":
                    return einv_form;
                case "PRINTS_TYPE_ID":
                    return printstype;
                
                default:
                    return "";
            }
        }

        /// <summary>
        /// Names the parameters the report offers. Each name here has a case in GetParameter; the
        /// order differs from the switch.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList
            {
                "COMPANY_NAME",
                "COMPANY_ADDRESS",
                "COMPANY_PHONE",
                "COMPANY_FAX",
                "COMPANY_TAX_FILE_NUMBER",
                "TRAN_NO",
                "TRAN_DATE",
                "ORGANIZATION_ID",
                "EMPLOYEE_ID",
                "COMMENTS",
                "WAREHOUSE_ID",
                "WAREHOUSE_NAME",
                "ORGANIZATION_NAME", 
                "EMPLOYEE_NAME",
                "ITEM_OP_ID",
                "ITEM_OP_NAME",
                "PR_DETAIL_ID",
                "PR_DETAIL_NAME",
                "EXPENSE_ID",
                "EXPENSE_NAME",
                "JOB_ID",
                "JOB_NAME",
                "ACCOUNT_ID_DEBIT",
                "ACCOUNT_NAME_DEBIT",
                "ACCOUNT_ID_CREDIT",
                "ACCOUNT_NAME_CREDIT",
                "AMOUNT",
                "STRING_AMOUNT",
                "TK_FORM",
                "TK_CODE",
                "TK_NAME",
                "VAT_PR_DETAIL_ID",
                "VAT_PR_DETAIL_NAME",
                "TAX_FILE_NUMBER",
                "PHONE",
                "PLACES",
                "EMAIL",
                "CONTACT_PERSON",
                "ADDRESS",
                "METHOD_FORM",
                "TRANSFER_FORM",
                "DESCRIPTION",
                
                "EINV_FORM",
                "PRINTS_TYPE_ID"
            };
        }

        /// <summary>
        /// Releases the component container, if one was created, before the base disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
