/*
 * Builds the printable issue slip from a manager whose second object holds the detail lines and
 * whose first object holds the header row. The constructor passes the detail table name to the
 * base report. SetDataSource then copies every detail row into a new DataSet table, replaces
 * UNIT_ID with its looked-up value and fills an added EMPLOYEE_NAME column by lookup. GetParameter
 * answers each report parameter by name. Company fields come from system variables, slip fields
 * from the header row, and names are resolved through the manager's lookup tables.
 * GetPrarameterList names the parameters, and each of them has a case in GetParameter.
 */
#region using directives

using System;
using System.Data;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness.Prints;
using DevExpress.XtraGrid.Views.Base;

#endregion

namespace GARRERIA.AccUI.Prints
{
    public class Rpt_Issue : TransactionOutput
    {
        private System.ComponentModel.IContainer components;

        public Rpt_Issue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectList[1] must be a Prints_Issue_Detail, or the cast throws InvalidCastException.
        /// Its TableName goes to the base constructor and its DataTable is what SetDataSource
        /// copies.
        /// </summary>
        public Rpt_Issue(GARRERIAMain ftsmain, Prints_IssueManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, ((Prints_Issue_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            InitializeComponent();
            // SetDataSource runs before SetParameter, so the report is bound to its table before
            // parameters are applied.
            SetDataSource();
            SetParameter();			
        }

        public override void SetDataSource()
        {
            DataSet = new DataSet();
            DataTable dt = ((Prints_Issue_Detail)ManagerBase.ObjectList[1]).DataTable;
            // Clone copies the schema only, with no rows. The rows are copied one by one below, so
            // the manager's detail table itself is never altered.
            DataTable dtReport = dt.Clone();
            dtReport.TableName = "Rpt_Issue";
            DataSet.Tables.Add(dtReport);

            // This column is added after Clone, so it sits after every cloned column. With an
            // empty DefaultValue, each new row starts with an empty name rather than DBNull.
            DataColumn dtcol = new DataColumn("EMPLOYEE_NAME", Type.GetType("System.String"));
            dtcol.DefaultValue = string.Empty;
            dtReport.Columns.Add(dtcol);

            foreach (DataRow row in dt.Rows)
            {
                DataRow rowReport = dtReport.NewRow();
                // The source array is one value shorter than dtReport's column list, so it fills
                // the cloned columns in order and leaves EMPLOYEE_NAME at its default. For
                // example, with 8 detail columns, values 0–7 are copied and column 8 stays empty
                // until it is set below.
                rowReport.ItemArray = (object[])row.ItemArray.Clone();
                // UNIT_ID in the report copy is overwritten with what GetRowValue returns for that
                // id from DM_UNIT in the manager's DataSet. The source row keeps its id.
                rowReport["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(
                    ManagerBase.DataSet.Tables["DM_UNIT"],
                    "DM_UNIT",
                    rowReport["UNIT_ID"].ToString());

                // The employee table comes from ManagerBase.GetDm here, not from DataSet.Tables as
                // in the UNIT_ID lookup above.
                rowReport["EMPLOYEE_NAME"] = GARRERIAMain.TableManager.GetRowValue(
                    ManagerBase.GetDm("HR_EMPLOYEE_INFO"),
                    "HR_EMPLOYEE_INFO",
                    rowReport["EMPLOYEE_ID"].ToString());

                dtReport.Rows.Add(rowReport);
            }
            // Marks the copied rows Unchanged, so the report table holds no pending Added rows
            // when it is bound.
            dtReport.AcceptChanges();

            // DataMember selects the table named Rpt_Issue inside DataSet as the rows the report
            // binds to.
            DataSource = DataSet;
            DataMember = dtReport.TableName;			
        }

        protected override string GetParameter(string paraname)
        {
            // Both casts run on every call, before the switch. Each of these system variables must
            // therefore hold a boxed int, or any parameter lookup throws InvalidCastException.
            // intCurrency is passed on to the STRING_AMOUNT conversion.
            int intCurrency = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int intCurrencyOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            Prints_IssueManager manager = (Prints_IssueManager)ManagerBase;
            
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    // Each part is trimmed and joined with bare commas. For example, "A ", " B"
                    // and "C" give "A,B,C", and an empty district gives "A,,C".
                    return GARRERIAMain.SystemVars.GetSystemVar("ADDRESS").ToString().Trim() + ","
                        + GARRERIAMain.SystemVars.GetSystemVar("DISTRICT").ToString().Trim() + ","
                        + GARRERIAMain.SystemVars.GetSystemVar("CITY").ToString().Trim();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                case "TRAN_NO":
                    // Header fields come from Rows[0] of ObjectList[0], so with no header row the
                    // indexer throws IndexOutOfRangeException. ToString turns a DBNull field into
                    // an empty string.
                    return manager.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();

                case "TRAN_DATE":
                    // Unlike the text fields, a DBNull TRAN_DATE makes the DateTime cast throw
                    // InvalidCastException, so the header row must hold a date here.
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);

                case "WAREHOUSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();

                case "RECEIVE_WAREHOUSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["RECEIVE_WAREHOUSE_ID"].ToString();

                case "ORGANIZATION_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString();

                case "EMPLOYEE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString();

                case "COMMENTS":
                    return manager.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                case "WAREHOUSE_NAME":
                    // Names are resolved from the header id using tables already loaded in the
                    // manager's DataSet, here DM_WAREHOUSE. The same table serves
                    // RECEIVE_WAREHOUSE_NAME with the receiving id.
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_WAREHOUSE"],
                                                                  "DM_WAREHOUSE",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                case "RECEIVE_WAREHOUSE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_WAREHOUSE"],
                                                                  "DM_WAREHOUSE",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["RECEIVE_WAREHOUSE_ID"].ToString());

                case "RECEIVE_ORGANIZATION_ID":
                    // Rows.Find needs a primary key on DM_WAREHOUSE. A slip without a receiving
                    // warehouse, or one not found there, prints nothing.
                    return GARRERIAMain.TableManager.GetRowValueByColumn(manager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", "ORGANIZATION_ID", manager.ObjectList[0].DataTable.Rows[0]["RECEIVE_WAREHOUSE_ID"].ToString());
                // Two chained lookups: the receiving warehouse id gives its ORGANIZATION_ID from
                // DM_WAREHOUSE, which is then looked up in DM_ORGANIZATION. This name therefore
                // follows the receiving warehouse, not the slip's own ORGANIZATION_ID.
                case "RECEIVE_ORGANIZATION_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ORGANIZATION"],
                                                                  "DM_ORGANIZATION",
                                                                  GARRERIAMain.TableManager.GetRowValueByColumn(manager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", "ORGANIZATION_ID", manager.ObjectList[0].DataTable.Rows[0]["RECEIVE_WAREHOUSE_ID"].ToString()));
                case "ORGANIZATION_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ORGANIZATION"],
                                                                  "DM_ORGANIZATION",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString());

                case "EMPLOYEE_NAME":
                    // Reads HR_EMPLOYEE_INFO from manager.DataSet.Tables, while SetDataSource
                    // fetches that table through GetDm for the per-line names.
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["HR_EMPLOYEE_INFO"],
                                                                  "HR_EMPLOYEE_INFO",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString());
                
                case "ITEM_OP_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();

                case "ITEM_OP_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ITEM_OP"],
                                                                  "DM_ITEM_OP",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString());

                case "PR_DETAIL_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();

                case "PR_DETAIL_NAME":
                    // Unlike the other name lookups, QueryValue receives the table and column
                    // names as strings rather than a loaded DataTable.
                    return GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL",
                                                                  "PR_DETAIL_NAME",
                                                                  "PR_DETAIL_ID",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());

                case "EXPENSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["EXPENSE_ID"].ToString();

                case "EXPENSE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_EXPENSE"],
                                                                  "DM_EXPENSE",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["EXPENSE_ID"].ToString());

                case "JOB_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["JOB_ID"].ToString();

                case "JOB_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_JOB"],
                                                                  "DM_JOB",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["JOB_ID"].ToString());
			
                case "EXPORT_TYPE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["EXPORT_TYPE_ID"].ToString();

                case "EXPORT_TYPE_NAME":
                    // The id becomes a message key, for example EXPORT_TYPE_ID 2 gives
                    // EXPORT_TYPE_2, and the localized text is returned.
                    return GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + manager.ObjectList[0].DataTable.Rows[0]["EXPORT_TYPE_ID"].ToString());
			
                case "ACCOUNT_ID_DEBIT":
                    return manager.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_DEBIT"].ToString();

                case "ACCOUNT_NAME_DEBIT":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ACCOUNT"],
                                                                  "DM_ACCOUNT",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_DEBIT"].ToString());

                case "ACCOUNT_ID_CREDIT":
                    return manager.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_CREDIT"].ToString();

                case "ACCOUNT_NAME_CREDIT":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ACCOUNT"],
                                                                  "DM_ACCOUNT",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_CREDIT"].ToString());

                case "AMOUNT":
                    // Total of the AMOUNT column over all detail rows, formatted by the base
                    // class's ConvertToString.
                    return ConvertToString(((Prints_Issue_Detail)manager.ObjectList[1]).SumColumn("AMOUNT"));

                case "STRING_AMOUNT":
                    // The same detail total as AMOUNT, passed to DocRenbevan together with the
                    // main currency and the DECIMAL_AMOUNT value read above.
                    return new GARRERIAReadNumberVN().DocRenbevan(((Prints_Issue_Detail)manager.ObjectList[1]).SumColumn("AMOUNT"), GARRERIAMain.MainCurrency, intCurrency);
                default:
                    // Any name without a case yields an empty string rather than an error.
                    return "";
            }
        }
        public override ArrayList GetPrarameterList()
        {
            ArrayList arrReturn = new ArrayList	{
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
													"RECEIVE_WAREHOUSE_ID",
													"RECEIVE_WAREHOUSE_NAME",

													"RECEIVE_ORGANIZATION_ID",
													"RECEIVE_ORGANIZATION_NAME",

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
												
													"EXPORT_TYPE_ID",
													"EXPORT_TYPE_NAME",
										
													"ACCOUNT_ID_DEBIT",
													"ACCOUNT_NAME_DEBIT",

													"ACCOUNT_ID_CREDIT",
													"ACCOUNT_NAME_CREDIT",

													"AMOUNT",
													"STRING_AMOUNT"
        };
            // A new list is built on every call, so a caller that changes it does not affect later
            // calls. Each of its 34 names has a case in GetParameter.
            return arrReturn;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created by InitializeComponent, which both constructors call. The null
            // check still keeps Dispose from failing if it was never assigned.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
