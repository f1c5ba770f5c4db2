/*
 * Builds the data and template values for an HTML e-contract email report. The constructor stores
 * the record key and OTP, then LoadData assembles a SQL statement from the stored procedure name,
 * sign method and status names and placeholder tokens. It binds the key as a Guid parameter and
 * fills the shared dataset. GetParameter then answers template names from system variables, the
 * first loaded row, or the stored OTP. GetVarList names the template variables this report
 * exposes.
 */
using System;
using GARRERIA.Global;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Email_Employee_EContract : TemplateHtm
    {
        /// <summary>
        /// Key text of the contract record. LoadData turns it into a Guid, so it must hold Guid
        /// text or the load throws FormatException.
        /// </summary>
        private string mPr_Key = string.Empty;
        private string mPrint_NumWordMoney = string.Empty;
        /// <summary>
        /// OTP text, empty when the constructor received null; GetParameter hands it back for
        /// "Reprint_NumWordMoney".
        /// </summary>
        private string mOTP = string.Empty;
        /// <summary>
        /// Pr_Key is converted with ToString without a null check, so a null key throws here, while
        /// a null OTP becomes an empty string.
        /// </summary>
        public Rpt_Email_Employee_EContract(GARRERIAMain garreriaMain, object Pr_Key,object OTP) :base(garreriaMain, "GARRERIA_SP_Rpt_Email_Employee_EContract")
        {
            this.Report_File_Name = "Rpt_Email_Employee_EContract.html";
            this.mPr_Key = Pr_Key.ToString();
            this.mOTP = OTP != null? OTP.ToString():string.Empty;
            // LoadData runs first so that mDataSet holds the contract row before LoadParameter
            // runs.
            this.LoadData();
            this.LoadParameter();
        }

        public override void LoadData()
        {
            string strsql = string.Empty;//Lệnh Sql
            DbCommand dbCommand = null;

            // Index 0 holds the procedure name and index 49 the SQL statement. Indexes 1 to 48
            // alternate between a token name at odd indexes and its value at the following even
            // index, for example "SignMethod" at 1 and SIGN_OTP at 2.
            string[] sqlText = new string[50];
            //0.Sqlstatement
            sqlText[0] = this.SpName;
            //1. Signing Word
            sqlText[1] = "SignMethod";
            sqlText[2] = Sign_Type.SIGN_OTP;
            sqlText[3] = "SignMethodName";
            sqlText[4] = Sign_Type.GetName(mGARRERIAMain, Sign_Type.SIGN_OTP);

            // The "SignMethod" and "SignMethodName" tokens repeat for each of the four sign types,
            // and the status tokens repeat for each of the three statuses, each time with a
            // different value.
            sqlText[5] = "SignMethod";
            sqlText[6] = Sign_Type.SIGN_EMPLOYEE;
            sqlText[7] = "SignMethodName";
            sqlText[8] = Sign_Type.GetName(mGARRERIAMain, Sign_Type.SIGN_EMPLOYEE);

            sqlText[9] = "SignMethod";
            sqlText[10] = Sign_Type.SIGN_HSM;
            sqlText[11] = "SignMethodName";
            sqlText[12] = Sign_Type.GetName(mGARRERIAMain, Sign_Type.SIGN_HSM);

            sqlText[13] = "SignMethod";
            sqlText[14] = Sign_Type.SIGN_TOKEN;
            sqlText[15] = "SignMethodName";
            sqlText[16] = Sign_Type.GetName(mGARRERIAMain, Sign_Type.SIGN_TOKEN);

            sqlText[17] = "SignStatus";
            sqlText[18] = Sign_Status.Wait;
            sqlText[19] = "SignStatusName";
            sqlText[20] = Sign_Status.GetName(mGARRERIAMain, Sign_Status.Wait);

            sqlText[21] = "SignStatus";
            sqlText[22] = Sign_Status.OK;
            sqlText[23] = "SignStatusName";
            sqlText[24] = Sign_Status.GetName(mGARRERIAMain, Sign_Status.OK);

            sqlText[25] = "SignStatus";
            sqlText[26] = Sign_Status.NotOK;
            sqlText[27] = "SignStatusName";
            sqlText[28] = Sign_Status.GetName(mGARRERIAMain, Sign_Status.NotOK);

            // The numbered selected-name slots carry only codes, not display names; slots 0, 1 and
            // 3 all carry SIGN_OTP.
            sqlText[29] = "SelectedSignMethodName0";
            sqlText[30] = Sign_Type.SIGN_OTP;

            sqlText[31] = "SelectedSignMethodName1";
            sqlText[32] = Sign_Type.SIGN_OTP;

            sqlText[33] = "SelectedSignMethodName2";
            sqlText[34] = Sign_Type.SIGN_EMPLOYEE;

            sqlText[35] = "SelectedSignMethodName3";
            sqlText[36] = Sign_Type.SIGN_OTP;

            sqlText[37] = "SelectedSignMethodName4";
            sqlText[38] = Sign_Type.SIGN_EMPLOYEE;

            sqlText[39] = "SelectedSignMethodName5";
            sqlText[40] = Sign_Type.SIGN_HSM;

            sqlText[41] = "SelectedSignMethodName6";
            sqlText[42] = Sign_Type.SIGN_TOKEN;

            sqlText[43] = "SelectedSignStatusName0";
            sqlText[44] = Sign_Status.Wait;

            sqlText[45] = "SelectedSignStatusName1";
            sqlText[46] = Sign_Status.OK;

            sqlText[47] = "SelectedSignStatusName2";
            sqlText[48] = Sign_Status.NotOK;

            //49. Sqlstatement
            sqlText[49] = this.SqlStatement;

            // All token pairs plus the procedure and statement text are merged into one SQL string
            // by CustomFormat.
            strsql = CustomFormat.FormatString(sqlText);

            // Swaps the Pr_Key token for the provider-specific parameter name, so the key is bound
            // as a parameter rather than written into the SQL text.
            if (!string.IsNullOrEmpty(mPr_Key))
            {
                strsql = CustomFormat.FormatString(strsql, "Pr_Key", this.GARRERIAMain.BuildParameterName("Pr_Key"));
            }

            // The WHERE token is replaced only when a condition has been set; otherwise the string
            // keeps whatever FormatString produced.
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                strsql = CustomFormat.FormatString(strsql, "WHERE", this.Condittion);
            }

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // The parameter is added even when the substitution above was skipped; an empty key
            // makes new Guid throw FormatException here.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Key", DbType.Guid, new Guid(mPr_Key));

            // Empties the rows from any earlier load before the dataset is refilled.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            this.DataTable = mDataSet.Tables[this.TableName];
        }

        public override string GetParameter(string paraname)
        {
            string language = this.GARRERIAMain.SystemVars.GetSystemVar("Language").ToString();

            // Only the first row is used. With no rows the row stays null, and "B", "C", "D" and
            // "Print_Language" return an empty string.
            DataRow contractRow = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                contractRow = mDataSet.Tables[mTableName].Rows[0];
            }

            // The formatting and company cases return the trimmed system variable of the same
            // name. Any name without a case reaches the final return and gets an empty string.
            switch (paraname)
            {
                case "FormatDate":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("FormatDate").ToString().Trim();
                case "FormatCurrrency":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("FormatCurrrency").ToString().Trim();
                case "FormatMonth":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("FormatMonth").ToString().Trim();
                case "Language":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Language").ToString().Trim();
                case "A":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("A").ToString().Trim();
                case "GARRERIA-1":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("GARRERIA-1").ToString().Trim();
                case "CompanyFax":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("CompanyFax").ToString().Trim();
                case "B":
                    if (contractRow != null)
                    {
                        string link = string.Concat(language, "");
                        return string.Format("", link, "");
                    }
                    return "";
                case "C":
                    if (contractRow != null)
                    {
                        string link = string.Concat(language, "");
                        return string.Format("", link, "");
                    }
                    return "";
                case "D":
                    if (contractRow != null)
                    {
                        // The month and year of the row's date are passed to DayStartOfMonth and
                        // DayEndOfMonth, and both bounds are formatted into the link text together
                        // with another row field.
                        DateTime date = Convert.ToDateTime(contractRow[""]);
                        DateTime fromDate = GARRERIA.Base.Utilities.Functions.DayStartOfMonth(date.Month, date.Year);
                        DateTime toDate = GARRERIA.Base.Utilities.Functions.DayEndOfMonth(date.Month, date.Year);
                        string link = string.Concat(new string[] { language, "", fromDate.ToString(""), "", toDate.ToString(""), "", contractRow[""].ToString() });
                        return string.Format("", link, "");
                    }
                    return "";
                case "Print_Language":
                    if (contractRow != null)
                    {
                        DateTime date = Convert.ToDateTime(contractRow[""]);
                        DateTime fromDate = GARRERIA.Base.Utilities.Functions.DayStartOfMonth(date.Month, date.Year);
                        DateTime toDate = GARRERIA.Base.Utilities.Functions.DayEndOfMonth(date.Month, date.Year);
                        string link = string.Concat(new string[] { language, "", fromDate.ToString(""), "", toDate.ToString(""), "", contractRow[""].ToString() });
                        return string.Format("", link, "");
                    }
                    return "";
                // This template value is filled with the OTP passed to the constructor, not with a
                // money amount.
                case "Reprint_NumWordMoney":
                    return this.mOTP;
            }
            return "";
        }

        /// <summary>
        /// Each listed name has a matching case in GetParameter. "A" and "GARRERIA-1" are handled
        /// there but are not listed here.
        /// </summary>
        public override List<string> GetVarList()
        {
            List<string> parameters = new List<string>(new string[] { "FormatDate", "FormatCurrrency", "FormatMonth", "Language", "CompanyFax", "B", "C", "D", "Print_Language", "Reprint_NumWordMoney" });
            return parameters;
        }
    }
}
