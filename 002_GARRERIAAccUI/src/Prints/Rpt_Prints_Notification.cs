/*
 * Builds a printable notification from a manager whose second object holds the detail lines and
 * whose first object holds the header row. The constructor passes the detail table name to the
 * base report. SetDataSource copies each detail row into a new table, replacing the PRINTS_TYPE_ID
 * and NOTIFICATION_TYPE codes with localized text. GetParameter answers report parameters by name,
 * using system variables and the header row, and resolves some ids through loaded lookup tables,
 * QueryValue or message keys.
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
    public class Rpt_Prints_Notification : TransactionOutput
    {
        private System.ComponentModel.IContainer components;

        public Rpt_Prints_Notification()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectList[1] must be a Prints_Notification_Detail, whose TableName goes to the base and
        /// whose DataTable SetDataSource copies. SetDataSource then runs before SetParameter.
        /// </summary>
        public Rpt_Prints_Notification(GARRERIAMain ftsmain, Prints_NotificationManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, ((Prints_Notification_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            InitializeComponent();
            SetDataSource();
            SetParameter();
        }

        public override void SetDataSource()
        {
            DataSet = new DataSet();
            DataTable dt = ((Prints_Notification_Detail)ManagerBase.ObjectList[1]).DataTable;
            // This is a schema-only copy with no column added, so each source ItemArray fills a
            // report row exactly. The manager's detail table is left untouched.
            DataTable dtReport = dt.Clone();
            dtReport.TableName = "Rpt_Prints_Notification";
            DataSet.Tables.Add(dtReport);

            foreach (DataRow row in dt.Rows)
            {
                DataRow rowReport = dtReport.NewRow();
                rowReport.ItemArray = (object[])row.ItemArray.Clone();
                // Code values become message keys, for example PRINTS_TYPE_ID 1 gives
                // PRINTS_NOTITYPE_1, and the localized text replaces the code in the report copy
                // only.
                rowReport["PRINTS_TYPE_ID"] = GARRERIAMain.MsgManager.Localize("PRINTS_NOTITYPE_"+rowReport["PRINTS_TYPE_ID"].ToString());
                rowReport["NOTIFICATION_TYPE"] = GARRERIAMain.MsgManager.Localize("NOTIFICATION_TYPE_" + rowReport["NOTIFICATION_TYPE"].ToString());
                dtReport.Rows.Add(rowReport);
            }
            // Clears the Added state of the copied rows before the table is bound below.
            dtReport.AcceptChanges();

            DataSource = DataSet;
            DataMember = dtReport.TableName;
        }

        protected override string GetParameter(string paraname)
        {
            // Both casts run before the switch on every call, so each of these system variables
            // must hold a boxed int, or any parameter lookup throws InvalidCastException.
            int intCurrency = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int intCurrencyOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            Prints_NotificationManager manager = (Prints_NotificationManager)ManagerBase;

            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    // Parts are trimmed and joined with bare commas, so "A ", " B" and "C" give
                    // "A,B,C".
                    return GARRERIAMain.SystemVars.GetSystemVar("ADDRESS").ToString().Trim() + ","
                        + GARRERIAMain.SystemVars.GetSystemVar("DISTRICT").ToString().Trim() + ","
                        + GARRERIAMain.SystemVars.GetSystemVar("CITY").ToString().Trim();
                case "COMPANY_EMAIL":
                    return GARRERIAMain.SystemVars.GetSystemVar("EMAIL").ToString();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                case "TRAN_NO":
                    // Header values come from Rows[0] of ObjectList[0], which must hold at least
                    // one row. DBNull fields print as empty text.
                    return manager.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_DATE":
                    // TRAN_DATE is cast without the DBNull check used for MCQT_TRAN_DATE below, so
                    // the header row must hold a date here.
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
                case "ORGANIZATION_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString();
                case "COMMENTS":
                    return manager.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                case "ORGANIZATION_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ORGANIZATION"],
                                                                  "DM_ORGANIZATION",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString());
                case "PR_DETAIL_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "PR_DETAIL_NAME":
                    // QueryValue receives the table and column names as strings, unlike the
                    // GetRowValue lookups that take a loaded DataTable.
                    return GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL",
                                                                  "PR_DETAIL_NAME",
                                                                  "PR_DETAIL_ID",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                case "TK_CODE":
                    return manager.ObjectList[0].DataTable.Rows[0]["TK_CODE"].ToString();
                case "TK_NAME":
                    return manager.ObjectList[0].DataTable.Rows[0]["TK_NAME"].ToString();
                case "TK_TYPE":
                    // The code becomes a message key, for example TK_TYPE 0 gives TK_TYPE_0, and
                    // the localized text is printed.
                    return GARRERIAMain.MsgManager.Localize("TK_TYPE_" + manager.ObjectList[0].DataTable.Rows[0]["TK_TYPE"].ToString());
                case "MCQT_TRAN_NO":
                    return manager.ObjectList[0].DataTable.Rows[0]["MCQT_TRAN_NO"].ToString();
                case "MCQT_TRAN_DATE":
                    // An empty string is returned if MCQT_TRAN_DATE is DBNull.
                    if (manager.ObjectList[0].DataTable.Rows[0]["MCQT_TRAN_DATE"] == DBNull.Value)
                        return "";
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["MCQT_TRAN_DATE"]);
                case "VAT_PR_DETAIL_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["VAT_PR_DETAIL_ID"].ToString();
                case "VAT_PR_DETAIL_NAME":
                    // The VAT id is resolved against DM_VAT_COMPANY from the manager's DataSet,
                    // not against DM_PR_DETAIL.
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_VAT_COMPANY"],
                                                                  "DM_VAT_COMPANY",
                                                                  manager.ObjectList[0].DataTable.Rows[0]["VAT_PR_DETAIL_ID"].ToString());
                case "CONTACT_PERSON":
                    return manager.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                case "TAX_FILE_NUMBER":
                    return manager.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                case "PLACES":
                    return manager.ObjectList[0].DataTable.Rows[0]["PLACES"].ToString();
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
													"COMMENTS",

													"ORGANIZATION_NAME",

													"PR_DETAIL_ID",
													"PR_DETAIL_NAME",

													"TK_CODE",
													"TK_NAME",
													"TK_TYPE",

													"MCQT_TRAN_NO",
													"MCQT_TRAN_DATE",

													"VAT_PR_DETAIL_ID",
													"VAT_PR_DETAIL_NAME",

													"CONTACT_PERSON",
													"TAX_FILE_NUMBER",
													"PLACES",
        };
            // A new list is built on every call, so a caller that changes it does not affect later
            // calls.
            return arrReturn;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created by InitializeComponent, which both constructors call. The null
            // check guards disposal in case it was never assigned.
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
