/*
 * Builds the printed sales document for an SBO transaction as a DevExpress report. The detail rows
 * become the report's data table, and header fields, company settings and totals are served as
 * named text parameters. The full constructor wires in the manager, fills the data set through
 * SetDataSource and then calls SetParameter. SetDataSource copies the detail table, can regroup it
 * through Functions.GroupTable when a system setting is on, and adds looked-up unit, job and
 * origin text plus a discounted amount column. GetParameter answers one parameter name at a time
 * from the header row, lookup tables and detail sums, and GetPrarameterList gives the names it
 * offers.
 */
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Report over an SBO manager whose ObjectList holds the header object at index 0 and the
    /// detail object at index 1; every cast in this class relies on that order.
    /// </summary>
    public sealed class Rpt_SBO : TransactionOutput
    {
        #region + Private & Protected Fields +

        /// <summary>
        /// Designer component container, disposed with the report when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Attachment text handed in by the full constructor; it stays empty when the parameterless
        /// constructor is used.
        /// </summary>
        private string mAttachments = string.Empty;

        #endregion

        #region + Constructors +

        /// <summary>
        /// Only initializes the component. No manager is set and SetDataSource is not called, so
        /// the data and parameter methods, which read ManagerBase, have nothing to work on.
        /// </summary>
        public Rpt_SBO()
        {
            this.InitializeComponent();    
        }

        /// <summary>
        /// The detail object's table name is passed to the base, so the manager's ObjectList must
        /// already hold an SBO_Detail at index 1 when this runs; otherwise the cast or index throws
        /// before any report code runs.
        /// </summary>
        public Rpt_SBO(GARRERIAMain ftsmain, SBOManager manager, string filename, int numberblank, string attachments)
            : base(ftsmain, manager, null, ((SBO_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            this.InitializeComponent();
            this.mAttachments = attachments;

            // Data is loaded first, then parameters; both read the manager handed to the base
            // constructor above.
            this.SetDataSource();
            this.SetParameter();
        }

        #endregion

        #region + Dispose +

        /// <summary>
        /// Standard dispose pattern: the container is released only on an explicit dispose, then
        /// the base report releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region + MenuBasic +

        /// <summary>
        /// Nothing is placed between BeginInit and EndInit, so the report still passes through one
        /// initialization cycle from the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        #region + GetData +

        /// <summary>
        /// Builds the data set bound to the report. oData is copied so that grouping never changes
        /// the manager's own detail table. The printed table takes oData's schema under the name
        /// Rpt_SBO, receives each row's values from the possibly grouped copy, and then gains
        /// lookup and computed columns.
        /// </summary>
        public override void SetDataSource()
        {          
            this.DataSet = new DataSet();
            DataTable oData = ((SBO_Detail)this.ManagerBase.ObjectList[1]).DataTable;
            DataTable oDataGroup = oData.Copy();
       
            #region + Gom lai TABLE
            // GroupTable works on a data set and a table name, so the copy is put in a temporary
            // set. Reading the table back by name after the call picks up whatever table that set
            // then holds under the name.
            DataSet result = new DataSet();
            result.Tables.Add(oDataGroup);

            // The system variable is cast straight to bool, so it must exist and hold a boolean;
            // when it is false, the copy is printed line by line as entered.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
            {
                // Key columns are item, description, both units and both unit prices; the second
                // list holds the quantity, amount, VAT, total and discount columns in their base,
                // extra and original forms.
                Functions.GroupTable(result, oDataGroup.TableName, oDataGroup.TableName, "ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,UNIT_PRICE,COG_UNIT_PRICE", "QUANTITY,QUANTITY_EXTRA,AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_EXTRA,VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_EXTRA,DISCOUNT_AMOUNT_ORIG");
                
                oDataGroup = result.Tables[oDataGroup.TableName];
            }
            #endregion

            // Clone copies columns and constraints but no rows, so the report table starts empty
            // with the detail schema.
            DataTable oTable = oData.Clone();
            oTable.TableName = "Rpt_SBO";
            this.DataSet.Tables.Add(oTable);

            foreach (DataRow row in oDataGroup.Rows)
            {
                DataRow nRow = oTable.NewRow();
                // Cloning the source ItemArray assigns all values at once, which relies on the
                // source rows having the same column order as oData.
                nRow.ItemArray = (object[])row.ItemArray.Clone();
                // UNIT_ID is overwritten with the value TableManager.GetRowValue returns from
                // DM_UNIT for that id, so the printed column no longer holds the raw id.
                nRow["UNIT_ID"] = this.GARRERIAMain.TableManager.GetRowValue(this.ManagerBase.GetDm("DM_UNIT"), "DM_UNIT", nRow["UNIT_ID"].ToString());
                oTable.Rows.Add(nRow);
            }

            // JOB_NAME and ORIGIN are added after the rows exist. The empty-string default fills
            // them for existing rows, so a row with no match in the lookups prints blank rather
            // than null.
            DataColumn oColumn1 = new DataColumn("JOB_NAME", Type.GetType("System.String"));
            oColumn1.DefaultValue = string.Empty;
            oTable.Columns.Add(oColumn1);

            DataColumn oColumn2 = new DataColumn("ORIGIN", Type.GetType("System.String"));
            oColumn2.DefaultValue = string.Empty;
            oTable.Columns.Add(oColumn2);
            #region + Set Têm Công Trình +
            // This must run after both columns are added and the table is in this.DataSet, because
            // FillJobName finds the table through the data set.
            this.FillJobName();
            #endregion

            // Commits the added rows so that every row is Unchanged before the computed column is
            // added.
            oTable.AcceptChanges();

            // Expression column evaluated per row: AMOUNT 200 with DISCOUNT_RATE 10 gives 200 -
            // 2000/100 = 180, and AMOUNT 0 gives 0 whatever the rate. DISCOUNT_RATE must be a
            // column of the detail schema, or adding the column throws.
            DataColumn oColumn = new DataColumn("AMOUNT_AFTER_DISCOUNT", Type.GetType("System.Decimal"), "IIF(AMOUNT <> 0, AMOUNT - ((AMOUNT*DISCOUNT_RATE)/100),0)");
            oTable.Columns.Add(oColumn);

            oTable.AcceptChanges();

            // The report binds to the table through DataMember, which must match the name set on
            // oTable.
            this.DataSource = this.DataSet;
            this.DataMember = "Rpt_SBO";
        }

        /// <summary>
        /// Fills JOB_NAME from the DM_JOB lookup and ORIGIN from the DM_ITEM row with the same
        /// ITEM_ID. The table is requested as RPT_SBO though it is named Rpt_SBO;
        /// DataTableCollection matches names case-insensitively when only one table fits, which
        /// holds here.
        /// </summary>
        private void FillJobName()
        {
            foreach (DataRow row in this.DataSet.Tables["RPT_SBO"].Rows)
            {
                // Deleted rows have no readable current values, so they are skipped.
                if (row.RowState != DataRowState.Deleted)
                {
                    row["JOB_NAME"] = this.GARRERIAMain.TableManager.GetRowValue(
                        this.ManagerBase.GetDm("DM_JOB"), "DM_JOB", row["JOB_ID"].ToString());
                    // Rows.Find searches by the primary key of DM_ITEM, which that table must
                    // have. A missing item leaves ORIGIN at its empty default.
                    DataRow row1 = this.ManagerBase.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                    if (row1 != null)
                    {
                        row["ORIGIN"] = row1["ORIGIN"];
                    }
                    // Each row is committed right after its edits so that it stays Unchanged.
                    row.AcceptChanges();
                }
            }
        }
        #endregion

        #region + Parameter+
        /// <summary>
        /// Resolves one report parameter to text. Before the switch it always reads both decimal
        /// scales and looks up the partner detail row and the employee row from header row 0. The
        /// header table must therefore hold at least one row even for company-only names, and both
        /// lookups run on every call.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            #region + Get data Decimal(round) +
            // The scales are used only by the STRING_ cases that call DocRenbevan: the main
            // currency uses DECIMAL_AMOUNT, while the original and second currencies use
            // DECIMAL_AMOUNT_ORIG.
            int scaleAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int scaleAmountOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            #endregion

            SBOManager manager = (SBOManager)this.ManagerBase;
            // Partner detail row for the header's PR_DETAIL_ID; PHONE and FAX fall back to an
            // empty string when it is not found.
            DataRow prDetailRow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID",
                                                        manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());

            // Find on HR_EMPLOYEE_INFO is keyed by the header's EMPLOYEE_ID; a null result makes
            // every EMPLOYEE_ case return an empty string.
            DataRow emloyeeRow = manager.GetDm("HR_EMPLOYEE_INFO").Rows.Find(((SBO)manager.ObjectList[0]).DataTable.Rows[0]["EMPLOYEE_ID"]);
            switch (paraname)
            {
                // Company fields come from system variables; all of them except COMPANY_ADDRESS
                // are trimmed.
                case "COMPANY_NAME":                                
                    return  this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();

                case "COMPANY_ADDRESS":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();

                case "COMPANY_PHONE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();

                case "COMPANY_FAX":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();

                case "COMPANY_TAX_FILE_NUMBER":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                case "ORGANIZATION_ID":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();

                // Header fields are read from row 0 of the header table and printed with ToString,
                // so a DBNull value prints as an empty string.
                case "TRAN_NO":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"].ToString();

                case "CONTACT_PERSON":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["CONTACT_PERSON"].ToString();

                case "ADDRESS":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["ADDRESS"].ToString();

                case "PHONE":
                    if (prDetailRow != null)
                    {
                        return prDetailRow["PHONE"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "EMPLOYEE_PHONE":
                    if (emloyeeRow != null)
                    {
                        return emloyeeRow["PHONE"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "EMPLOYEE_EMAIL":
                    if (emloyeeRow != null)
                    {
                        return emloyeeRow["EMAIL"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "EMPLOYEE_FAX":
                    if (emloyeeRow != null)
                    {
                        return emloyeeRow["FAX"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "EMPLOYEE_NAME":
                    if (emloyeeRow != null)
                    {
                        // The employee's name is read from the PR_DETAIL_NAME column of the
                        // employee row.
                        return emloyeeRow["PR_DETAIL_NAME"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "FAX":
                    if (prDetailRow != null)
                    {
                        return prDetailRow["FAX"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "TAX_FILE_NUMBER":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();

                case "PAYMENT_METHOD_ID":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString();

                case "PAYMENT_METHOD_NAME":
                    // Names are looked up through TableManager.GetRowValue on the matching list,
                    // keyed by the id stored on the header.
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());

                case "PAYMENT_TERM_ID":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["PAYMENT_TERM_ID"].ToString();

                case "PAYMENT_TERM_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_PAYMENT_TERM"), "DM_PAYMENT_TERM", ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["PAYMENT_TERM_ID"].ToString());

                case "APPROVER_ID":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["APPROVER_ID"].ToString();

                case "APPROVER_NAME":
                    // The approver name comes from the SYS_USER list, keyed by APPROVER_ID.
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("SYS_USER"), "SYS_USER", ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["APPROVER_ID"].ToString());

                case "PR_DETAIL_NAME":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();

                case "PR_DETAIL_ID":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString();

                case "TRAN_DATE":
                    // The TRAN_DATE casts throw on DBNull, so that date must be set on the header
                    // before it is printed. Empty approve and release dates print as empty strings.
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);

                case "APPROVE_DATE":
                    if (manager.ObjectList[0].DataTable.Rows[0]["APPROVE_DATE"] == DBNull.Value)
                    {
                        return string.Empty;
                    }
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["APPROVE_DATE"]);
                
                case "RELEASE_DATE":
                    if (manager.ObjectList[0].DataTable.Rows[0]["RELEASE_DATE"] == DBNull.Value)
                    {
                        return string.Empty;
                    }
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["RELEASE_DATE"]);

                case "STRING_TRAN_DATE":
                    // Builds the long form with localized labels and a zero-padded day and month:
                    // day 5 and month 3 print as the MSG_DAY text, 05, the MSG_MONTH text, 03,
                    // then the MSG_YEAR text and the year.
                    DateTime date = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + date.Day.ToString().PadLeft(2, '0') + " " +
                           this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + date.Month.ToString().PadLeft(2, '0') + " " +
                           this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date.Year.ToString();
                case "COMMENTS":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString();

                case "STATUS":
                    // Localizes a key built from the status value; for example, status 2 looks up
                    // SO_STATUS_2.
                    return this.GARRERIAMain.MsgManager.Localize("SO_STATUS_" + ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["STATUS"].ToString());

                case "CURRENCY_ID":
                    return ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString();

                case "EXCHANGE_RATE":
                    // Uses the header object's SumColumn rather than row 0, unlike the other
                    // header fields.
                    return this.ConvertToString(((SBO)manager.ObjectList[0]).SumColumn("EXCHANGE_RATE"));

                case "AMOUNT":
                    // Totals come from SumColumn on the manager's detail object, not from the
                    // printed table, so grouping in SetDataSource does not change them.
                    return ConvertToString(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT"));

                case "AMOUNT_ORIG":
                    return ConvertToString(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_ORIG"));

                case "AMOUNT_EXTRA":
                    return ConvertToString(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA"));

                case "TOTAL_AMOUNT":
                    return ConvertToString(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT"));

                case "TOTAL_AMOUNT_ORIG":
                    return ConvertToString(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"));

                case "TOTAL_AMOUNT_EXTRA":
                    return ConvertToString(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"));

                case "STRING_AMOUNT":
                    // Spelled-out amounts in the main currency use DECIMAL_AMOUNT as the scale.
                    // The ORIG variants pass the header CURRENCY_ID and the EXTRA variants pass
                    // the second currency, both with DECIMAL_AMOUNT_ORIG.
                    return new GARRERIAReadNumberVN().DocRenbevan(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT"), this.GARRERIAMain.MainCurrency, scaleAmount);                

                case "STRING_AMOUNT_ORIG":
                    return new GARRERIAReadNumberVN().DocRenbevan(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), scaleAmountOrig);

                case "STRING_AMOUNT_EXTRA":
                    return new GARRERIAReadNumberVN().DocRenbevan(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA"), this.GARRERIAMain.SecondCurrency, scaleAmountOrig);

                case "STRING_TOTAL_AMOUNT":
                    return new GARRERIAReadNumberVN().DocRenbevan(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT"), this.GARRERIAMain.MainCurrency, scaleAmount);

                case "STRING_TOTAL_AMOUNT_ORIG":
                    return new GARRERIAReadNumberVN().DocRenbevan(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), scaleAmountOrig);

                case "STRING_TOTAL_AMOUNT_EXTRA":
                    return new GARRERIAReadNumberVN().DocRenbevan(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"), this.GARRERIAMain.SecondCurrency, scaleAmountOrig);

                case "STRING_AMOUNT_EN":
                    // The English wording converts the sum to double and passes only the currency,
                    // so no configured scale applies here.
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT")), this.GARRERIAMain.MainCurrency);

                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_ORIG")), ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());

                case "STRING_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(((SBO_Detail)manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA")), this.GARRERIAMain.SecondCurrency);

                case "STRING_TOTAL_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT")), this.GARRERIAMain.MainCurrency);

                case "STRING_TOTAL_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG")), ((SBO)manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());

                case "STRING_TOTAL_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(((SBO_Detail)manager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA")), this.GARRERIAMain.SecondCurrency);
             
                // Names without a case print as an empty string.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Parameter names offered by the report. Each should match a case label in GetParameter,
        /// since an unmatched name falls to the default and prints empty.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList() { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER",
                                    "EMPLOYEE_NAME","EMPLOYEE_PHONE", "EMPLOYEE_FAX", "EMPLOYEE_EMAIL",
                                     "ORGANIZATION_ID",  "TRAN_NO", "PAYMENT_TERM_ID", "PAYMENT_TERM_NAME", "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME",	
                                     "CONTACT_PERSON", "ADDRESS", "PHONE", "FAX", "TAX_FILE_NUMBER", "PR_DETAIL_NAME", "PR_DETAIL_ID", "TRAN_DATE", 
                                      "STRING_TRAN_DATE", "COMMENTS", "CURRENCY_ID", "EXCHANGE_RATE", "APPROVER_ID", "APPROVER_NAME",	
                                      "APPROVE_DATE", "RELEASE_DATE","AMOUNT", "AMOUNT_ORIG", "AMOUNT_EXTRA", "TOTAL_AMOUNT", "TOTAL_AMOUNT_ORIG", "TOTAL_AMOUNT_EXTRA", 
                                      "STRING_AMOUNT", "STRING_AMOUNT_ORIG", "STRING_AMOUNT_EXTRA", "STRING_TOTAL_AMOUNT", "STRING_TOTAL_AMOUNT_ORIG", "STRING_TOTAL_AMOUNT_EXTRA",
                                      "STRING_AMOUNT_EN", "STRING_AMOUNT_ORIG_EN", "STRING_AMOUNT_EXTRA_EN", "STRING_TOTAL_AMOUNT_EN", 
                                      "STRING_TOTAL_AMOUNT_ORIG_EN", "STRING_TOTAL_AMOUNT_EXTRA_EN"};
        }
        #endregion
    }
}
