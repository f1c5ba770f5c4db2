/*
 * Gathers the values that fill the placeholders of an HTML billing-statement email template.
 * Construction runs LoadData, which loads the statement rows with a base SQL script narrowed by a
 * caller condition or a key filter. It then loads the statement's detail rows, a final-note scalar
 * and one project row into the shared mDataSet. GetParameter resolves each placeholder name from
 * the first statement row, the first project row, the Job_StatementManager's current record or
 * fixed text, and GetVarList names the placeholders on offer. Both constructors call LoadData
 * before LoadParameter, and GetParameter expects DataTable and mDataSet to be filled by then.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Billing_Statement : TemplateHtm
    {
        #region Property
        /// <summary>
        /// Holds the key given to the second constructor, or null from the first; LoadData replaces
        /// it with the first loaded row's STATEMENT_CODE, which then keys the detail and project
        /// lookups.
        /// </summary>
        private object mPR_KEY = null;      
        /// <summary>
        /// Created in LoadData; its detail table, its DataSet lookup tables and its Job_Statement
        /// record feed several placeholders.
        /// </summary>
        private GARRERIA.HRMBusiness.TR.Job_StatementManager mJob_Statement = null;
        /// <summary>
        /// Zero makes AMOUNT use AMOUNT_POH and PAY_METHOD_NAME return "Transfer to Company"; any
        /// other value switches to mAMOUNT_DIFFERENCE_VALUE and "Transfer to Bank".
        /// </summary>
        private int mUSD_OR_VND = 0;
        private decimal mAMOUNT_DIFFERENCE_VALUE = 0;
        private string mPROJECT_NAME = string.Empty;
        private string mPROJECT_ID = string.Empty;
        private string mBANK_NAME = string.Empty;
        private string mPOINT_OF_CUSTOMER = string.Empty;
        private string mAGREEMENT = string.Empty;
        private string mFINAL_STATEMENT_NOTE = string.Empty;
        #endregion

        /// <summary>
        /// The condition is appended verbatim to the base script, and mPR_KEY stays null, so no key
        /// filter is added and the condition alone narrows the rows.
        /// </summary>
        public Rpt_Email_Billing_Statement(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string Condittion)
            : base(garreriaMain, "Rpt_Email_Billing_Statement")
        {
            this.Report_File_Name = "Report_Email_Billing_Statement";
            this.Condittion = Condittion;
            this.LoadData(null);
            LoadParameter();
        }

        /// <summary>
        /// byUSD and pr_key are stored before LoadData runs because LoadData adds the PR_KEY filter
        /// only when mPR_KEY is non-null.
        /// </summary>
        public Rpt_Email_Billing_Statement(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, object pr_key, int byUSD)
            : base(garreriaMain, "Rpt_Email_Billing_Statement")
        {
            mUSD_OR_VND = byUSD;
            mPR_KEY = pr_key;
            this.Report_File_Name = "Report_Email_Billing_Statement";
            this.LoadData(null);
            LoadParameter();
        }

        /// <summary>
        /// Runs up to four queries in order: statement rows, detail rows by statement code, the
        /// final note, then the project row; later steps read values set by earlier ones.
        /// </summary>
        private void LoadData(System.Data.DataTable dt)
        {
            string strSql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;

            mJob_Statement = new GARRERIA.HRMBusiness.TR.Job_StatementManager(this.GARRERIAMain, "GARRERIA.HRMBusiness", "GARRERIA.HRMBusiness");

            // The condition text follows the script directly, so it has to continue the script's
            // SQL as written, just as the " AND a.PR_KEY" clause below does.
            strSql = Script.Rpt_Billing_Statement + this.Condittion;

            if (mPR_KEY != null)
            {
                strSql = strSql + " AND a.PR_KEY = @PR_KEY";
            }

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Repeats the null check used for the SQL text so the @PR_KEY placeholder and its
            // parameter are added together or not at all.
            if (mPR_KEY != null)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.String, mPR_KEY.ToString());
            }
            // The rows land in mDataSet under TableName, and DataTable points to that table;
            // GetParameter reads only its row 0.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, this.TableName);
            DataTable = mDataSet.Tables[TableName];

            // With no rows, mPR_KEY keeps its earlier value (null for the condition constructor)
            // and no detail rows are loaded here.
            if (DataTable.Rows.Count > 0)
            {
                // From here mPR_KEY is the statement code as a string; for example, a row with
                // STATEMENT_CODE "ST001" sets mPR_KEY to "ST001", whatever key was passed in.
                mPR_KEY = DataTable.Rows[0]["STATEMENT_CODE"].ToString();

                mJob_Statement.Job_Statement_Detail.LoadDataByFrkey(mPR_KEY);
                // DataTableCollection.Add throws if a table of that name is already present, hence
                // the guard; a copy is added because a DataTable can belong to only one DataSet.
                if (!mDataSet.Tables.Contains("JOB_STATEMENT_DETAIL"))
                {
                    mDataSet.Tables.Add(mJob_Statement.Job_Statement_Detail.DataTable.Copy());
                }
            }

            strSql = Script.Rpt_Billing_Statement_Final_Statement_Note + this.GARRERIAMain.SystemVars["DatabaseName"];
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DatabaseName", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            // ExecuteScalar gives null when no row comes back and DBNull.Value when the column is
            // null; both become an empty note.
            object syncNote = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            mFINAL_STATEMENT_NOTE = (syncNote != DBNull.Value && syncNote != null) ? syncNote.ToString() : string.Empty;

            // The first detail row's REMARK goes into mAGREEMENT, which PROJECT_TYPE uses as its
            // lookup key; with no detail rows it stays empty and PROJECT_TYPE returns "".
            if (mJob_Statement.Job_Statement_Detail.DataTable.Rows.Count > 0)
            {
                mAGREEMENT = mJob_Statement.Job_Statement_Detail.DataTable.Rows[0]["REMARK"].ToString();
            }

            // Convert.ToString turns a null mPR_KEY into an empty string, so the project query
            // still runs when no statement row was found.
            System.Data.DataTable dtEmail = GetProject(Convert.ToString(mPR_KEY));
            // GetProject names its table "PROJECT", so this guard keeps a second add of that name
            // from throwing.
            if (!mDataSet.Tables.Contains("PROJECT"))
            {
                mDataSet.Tables.Add(dtEmail);
            }

            if (mDataSet.Tables.Contains("PROJECT"))
            {
                if (mDataSet.Tables["PROJECT"].Rows.Count > 0)
                {
                    System.Data.DataRow dr = mDataSet.Tables["PROJECT"].Rows[0];
                    
                    // Cached for the ref part of CONFIRM_LINK.
                    mPROJECT_NAME = dr["PROJECT_NAME"].ToString();
                }
            }
        }

        /// <summary>
        /// Re-reads the first statement row and the first project row on every call; each is null
        /// when its table is empty, and any unknown name returns "".
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // MailAddress from the system variables is the base of every link built below.
            string strMailAddress = this.GARRERIAMain.SystemVars["MailAddress"].ToString();

            System.Data.DataRow dr = null;
            System.Data.DataRow drAdditional = null;
            System.Data.DataTable dt = this.DataTable;
            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
            }

            if (mDataSet.Tables.Contains("PROJECT"))
            {
                if (mDataSet.Tables["PROJECT"].Rows.Count > 0)
                {
                    drAdditional = mDataSet.Tables["PROJECT"].Rows[0];
                }
            }

            switch (paraname)
            {
                case "BANK_NO":
                    if (dr != null)
                    {
                        return dr["BANK_NO"].ToString();
                    }
                    else
                    {
                        return "";
                    }
                case "BANK_ADDRESS":
                    if (dr != null)
                    {
                        return dr["BANK_ADDRESS"].ToString();
                    }
                    else
                    {
                        return "";
                    }
                case "BANK_SWIFT_CODE":
                    if (dr != null)
                    {
                        return dr["BANK_SWIFT_CODE"].ToString();
                    }
                    else
                    {
                        return "";
                    }
                // TODAY and STATEMENT_DATE fall back to the current time, formatted by the current
                // culture, when no statement row was loaded.
                case "TODAY":
                    if (dr != null)
                    {
                        return dr["TODAY"].ToString();
                    }
                    else
                    {
                        DateTime d = System.DateTime.Now;
                        return d.ToString();
                    }
                case "GENERAL_NOTE":
                    if (dr != null)
                    {
                        return dr["GENERAL_NOTE"].ToString().Trim();
                    }
                    else
                    {
                        return "";
                    }
                case "EMPLOYEE_NAME":
                    if (dr != null)
                    {
                        return dr["EMPLOYEE_NAME"].ToString().Trim();
                    }
                    else
                    {
                        return "";
                    }
                case "STATEMENT_CUSTOMER_CONTACT_PERSON":
                    // Looks up the agreement whose PR_KEY equals the statement's AGREEMENT_CODE in
                    // the manager's "iMasterData_Agreement" table; it returns "" if that table is
                    // absent, no statement row exists or nothing matches.
                    if (mJob_Statement.DataSet.Tables.Contains("iMasterData_Agreement") && dr != null)
                    {
                        DataRow[] tmp = mJob_Statement.DataSet.Tables["iMasterData_Agreement"].Select("PR_KEY = '" + dr["AGREEMENT_CODE"].ToString() + "'");
                        if (tmp.Length > 0)
                        {
                            return tmp[0]["STATEMENT_CUSTOMER_CONTACT_PERSON"].ToString().Trim();
                        }
                    }
                    return "";
                case "AGREEMENT_DATE":
                    if (mJob_Statement.DataSet.Tables.Contains("iMasterData_Agreement") && dr != null)
                    {
                        DataRow[] tmp = mJob_Statement.DataSet.Tables["iMasterData_Agreement"].Select("PR_KEY = '" + dr["AGREEMENT_CODE"].ToString() + "'");
                        if (tmp.Length > 0)
                        {
                            return tmp[0]["AGREEMENT_DATE"].ToString().Trim();
                        }
                    }
                    return "";
                case "STATEMENT_DATE":
                    if (dr != null)
                    {
                        return dr["STATEMENT_DATE"].ToString();
                    }
                    else
                    {
                        DateTime d = System.DateTime.Now;
                        return d.ToString();
                    }
                case "BILLING_FROM_DATE":
                    // Formats the manager's STATEMENT_DATE as month/day/year inside parentheses.
                    return string.Format("({0:MM/dd/yyyy})", mJob_Statement.Job_Statement.STATEMENT_DATE).Trim();
                case "VND_ACCOUNT_OF_COMPANY":
                    return mJob_Statement.Job_Statement.ACCOUNT_NO_VND.Trim() + "xxxx.xxx.xxxx";
                case "USD_ACCOUNT_OF_COMPANY":
                    return mJob_Statement.Job_Statement.ACCOUNT_NO_USD.Trim() + "xxxx.xxx.xxxx";
                // The amount is rounded to three decimals before ConvertToString formats it.
                case "AMOUNT":
                    if (mUSD_OR_VND == 0)
                    {
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(GARRERIA.Base.Utilities.Functions.Round(mJob_Statement.Job_Statement.AMOUNT_POH, 3), "VND", "-", 0);
                    }
                    else
                    {
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(GARRERIA.Base.Utilities.Functions.Round(mAMOUNT_DIFFERENCE_VALUE, 3), "VND", "-", 0);
                    }
                // All four bank lookups are keyed by the VND account number, whatever mUSD_OR_VND
                // holds.
                case "BANK_NAME":
                    return GARRERIA.HRMBusiness.TR.Dm_Tr_Account.GetBankName(mJob_Statement.Job_Statement.ACCOUNT_NO_VND, base.GARRERIAMain);
                case "BANKNAME":
                    return GARRERIA.HRMBusiness.TR.Dm_Tr_Account.GetBankName(mJob_Statement.Job_Statement.ACCOUNT_NO_VND, base.GARRERIAMain);
                case "BANKADDRESS":
                    return GARRERIA.HRMBusiness.TR.Dm_Tr_Account.GetBankAddress(mJob_Statement.Job_Statement.ACCOUNT_NO_VND, base.GARRERIAMain);
                case "BANKSWIFTCODE":
                    return GARRERIA.HRMBusiness.TR.Dm_Tr_Account.GetBankSwiftCode(mJob_Statement.Job_Statement.ACCOUNT_NO_VND, base.GARRERIAMain);
                case "PAY_METHOD_NAME":
                    if (mUSD_OR_VND == 0)
                    {
                        return @"Transfer to Company";
                    }
                    else
                    {
                        return @"Transfer to Bank";
                    }
                case "POINT_OF_CUSTOMER":
                    return mPOINT_OF_CUSTOMER;
                case "FINAL_STATEMENT_NOTE":
                    return mFINAL_STATEMENT_NOTE;
                // Matches PR_KEY against mAGREEMENT, the first detail row's REMARK, and returns
                // that row's PR_KEY_COLEX.
                case "PROJECT_TYPE":
                    if (mJob_Statement.DataSet.Tables.Contains("iMasterData_Project_Type"))
                    {
                        DataRow[] tmp = mJob_Statement.DataSet.Tables["iMasterData_Project_Type"].Select("PR_KEY ='" + mAGREEMENT + "'");
                        if (tmp.Length > 0)
                        {
                            return tmp[0]["PR_KEY_COLEX"].ToString().Trim();
                        }
                    }
                    return "";
                // Project placeholders come from the first row of the PROJECT table and are ""
                // when it has no rows.
                case "PROJECT_NAME":
                    if (drAdditional != null)
                    {
                        return drAdditional["PROJECT_NAME"].ToString();
                    }
                    return "";
                case "PROJECT_MANAGER_EMAIL":
                    if (drAdditional != null)
                    {
                        return drAdditional["PROJECT_MANAGER_EMAIL"].ToString();
                    }
                    return "";
                case "CUSTOMER_NAME":
                    if (drAdditional != null)
                    {
                        return drAdditional["CUSTOMER_NAME"].ToString();
                    }
                    return "";
                case "PROJECT_NAME_CUSTOMER":
                    if (drAdditional != null)
                    {
                        return drAdditional["PROJECT_NAME_CUSTOMER"].ToString();
                    }
                    return "";
                case "PO_REFERENCE":
                    if (drAdditional != null)
                    {
                        return drAdditional["PO_REFERENCE"].ToString();
                    }
                    return "";
                case "POH_REFERENCE":
                    if (drAdditional != null)
                    {
                        return drAdditional["PO_REFERENCE"].ToString();
                    }
                    return "";
                // Each link is an HTML anchor built by concatenation; for MailAddress M and
                // statement code C, CONFIRM_LINK becomes an anchor to M?action=confirm&code=C&ref=
                // followed by the project name.
                case "CONFIRM_LINK":
                    if (dr != null)
                    {
                        string strLink = strMailAddress + "?action=confirm&code=" + dr["STATEMENT_CODE"].ToString() + "&ref=" + mPROJECT_NAME;
                        return "<a href=\"" + strLink + "\">Confirm</a>";
                    }
                    return "";
                case "REJECT_LINK":
                    if (dr != null)
                    {
                        string strLink = strMailAddress + "?action=reject&code=" + dr["STATEMENT_CODE"].ToString() + "&ref=" + mPROJECT_ID;
                        return "<a href=\"" + strLink + "\">Reject</a>";
                    }
                    return "";
                // STATEMENT_LINK and DOWNLOAD_LINK show the employee name as their link text; the
                // other links show fixed words.
                case "STATEMENT_LINK":
                    if (dr != null)
                    {
                        string strLink = strMailAddress + "/Statement/Detail?code=" + dr["STATEMENT_CODE"].ToString();
                        return "<a href=\"" + strLink + "\">" + dr["EMPLOYEE_NAME"].ToString().Trim() + "</a>";
                    }
                    return "";
                case "VIEW_LINK":
                    if (dr != null)
                    {
                        string strLink = strMailAddress + "/Statement/View?code=" + dr["STATEMENT_CODE"].ToString();
                        return "<a href=\"" + strLink + "\">View</a>";
                    }
                    return "";
                // Builds the same anchor as VIEW_LINK.
                case "DETAIL_LINK":
                    if (dr != null)
                    {
                        string strLink = strMailAddress + "/Statement/View?code=" + dr["STATEMENT_CODE"].ToString();
                        return "<a href=\"" + strLink + "\">View</a>";
                    }
                    return "";
                case "DOWNLOAD_LINK":
                    if (dr != null)
                    {
                        string strLink = strMailAddress + "/Statement/Download?code=" + dr["STATEMENT_CODE"].ToString();
                        return "<a href=\"" + strLink + "\">" + dr["EMPLOYEE_NAME"].ToString().Trim() + "</a>";
                    }
                    return "";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Returns a new list on each call with 31 placeholder names, each of which has a case in
        /// GetParameter.
        /// </summary>
        public override System.Collections.Generic.List<string> GetVarList()
        {
            string[] tmp = {
                "BANK_NO",
                "BANK_SWIFT_CODE",
                "TODAY",
                "GENERAL_NOTE",
                "EMPLOYEE_NAME",
                "STATEMENT_CUSTOMER_CONTACT_PERSON",
                "AGREEMENT_DATE",
                "STATEMENT_DATE",
                "BILLING_FROM_DATE",
                "VND_ACCOUNT_OF_COMPANY",
                "USD_ACCOUNT_OF_COMPANY",
                "AMOUNT",
                "BANK_NAME",
                "BANKNAME",
                "BANKADDRESS",
                "BANKSWIFTCODE",
                "PROJECT_NAME_CUSTOMER",
                "PO_REFERENCE",
                "PAY_METHOD_NAME",
                "POINT_OF_CUSTOMER",
                "PROJECT_TYPE",
                "PROJECT_NAME",
                "PROJECT_MANAGER_EMAIL",
                "FINAL_STATEMENT_NOTE",
                "CONFIRM_LINK",
                "REJECT_LINK",
                "STATEMENT_LINK",
                "VIEW_LINK",
                "DETAIL_LINK",
                "BANK_ADDRESS",
                "DOWNLOAD_LINK"
            };
            return new System.Collections.Generic.List<string>(tmp);
        }

        #region Functions

        private int GetSoNgayNghi(DateTime dTuNgay, DateTime dDenNgay)
        {
            int nSongayNghi = 0;
            for (DateTime dNgayTmp = dTuNgay; DateTime.Compare(dNgayTmp, dDenNgay) < 0; dNgayTmp = dNgayTmp.AddDays(1))
            {
                nSongayNghi += 1;
            }
            return nSongayNghi;
        }

        #endregion

        /// <summary>
        /// The argument is matched against STATEMENT_CODE, and LoadData passes the statement code;
        /// the result is a table named "PROJECT" that LoadData adds to mDataSet if that name is not
        /// yet present.
        /// </summary>
        public System.Data.DataTable GetProject(string project_id)
        {
            string strSQL = "SELECT PROJECT_NAME, PROJECT_MANAGER_EMAIL, CUSTOMER_NAME, PROJECT_NAME_CUSTOMER, PO_REFERENCE FROM JOB_STATEMENT WHERE STATEMENT_CODE = @STATEMENT_CODE";
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@STATEMENT_CODE", DbType.String, project_id);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "PROJECT");
        }
    }
}
