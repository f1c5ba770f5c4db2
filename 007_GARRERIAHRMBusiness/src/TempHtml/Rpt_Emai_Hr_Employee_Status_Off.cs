/*
 * Builds an HTML email report about employees whose status is off, from the template file
 * Hr_Employee_Status_Off.htm. Each constructor stores its filter (a record key, a caller-supplied
 * table or a condition string), then calls SetDataTable to fill mDataSet, and calls LoadParameter
 * last. SetDataTable either uses the supplied rows or queries View_Email_Hr_Employee_Status_Off.
 * GetVarList names the placeholders, and GetParameter resolves each one from system variables or
 * from the first loaded row.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Emai_Hr_Employee_Status_Off : TemplateHtm
    {
        /// <summary>
        /// Starts as an empty string, so the condition-only constructor never adds a Pr_Key filter,
        /// because SetDataTable skips the filter when ToString() is empty.
        /// </summary>
        public object Pr_key = string.Empty;
        private String Report = string.Empty;
        #region Constructor

        public Rpt_Emai_Hr_Employee_Status_Off(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Hr_Employee_Status_Off")
        {
            Report_File_Name = "Hr_Employee_Status_Off.htm";
            Pr_key = pr_key;
            SetDataTable(null);
            LoadParameter();
        }

        public Rpt_Emai_Hr_Employee_Status_Off(GARRERIAMain garreriaMain, DataTable dt, string pr_key)
            : base(garreriaMain, "Hr_Employee_Status_Off")
        {
            Pr_key = pr_key;
            Report_File_Name = "Hr_Employee_Status_Off.htm";
            // Renaming dt before Copy() gives the copy the same table name, and the copy keeps the
            // caller's table out of mDataSet.
            dt.TableName = "Hr_Employee_Status_Off";
            SetDataTable(dt.Copy());
            LoadParameter();
        }

        public Rpt_Emai_Hr_Employee_Status_Off(GARRERIAMain garreriaMain, String condition)
            : base(garreriaMain, "Hr_Employee_Status_Off")
        {
            Report_File_Name = "Hr_Employee_Status_Off.htm";
            Condittion = condition;
            SetDataTable(null);
            LoadParameter();
        }
        #endregion

        /// <summary>
        /// A non-empty supplied table is added only if mDataSet holds no table named TableName yet.
        /// A null or empty table falls through to a database query instead. Either way DataTable
        /// ends up pointing at mDataSet's table.
        /// </summary>
        private void SetDataTable(DataTable dtTable)
        {
            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                if (this.mDataSet.Tables.IndexOf(TableName) < 0)
                {
                    this.mDataSet.Tables.Add(dtTable);
                }
            }
            else
            {
                String sqlCommand = String.Empty;
                System.Data.Common.DbCommand cmd;
                sqlCommand = "SELECT * FROM View_Email_Hr_Employee_Status_Off";
                if (Condittion != String.Empty)
                {
                    // The condition string is appended together with HRM.ConditionRecordIsKeep
                    // through StringUtil.AddCondition.
                    sqlCommand = StringUtil.AddCondition(sqlCommand, HRM.ConditionRecordIsKeep, Condittion);
                }

                // When both Condittion and Pr_key are set, the two filters are added one after the
                // other.
                if (!string.IsNullOrEmpty(Pr_key.ToString()))
                {
                    // The key text goes through Functions.PopulateString before it is appended
                    // after "Pr_Key = ".
                    sqlCommand = StringUtil.AddCondition(sqlCommand, "Pr_Key = ", Functions.PopulateString(Pr_key.ToString()));

                }

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSet, TableName);
            }
            this.DataTable = mDataSet.Tables[TableName];
        }

        public override String GetParameter(string paraname)
        {
            String Databasename = GARRERIAMain.SystemVars["@@SERVERNAME"].ToString();
            DataRow dr = null;
            // With no rows, dr stays null, and the font placeholders then use an empty
            // TranNoPrefix.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "@@COMPANYNAME":
                    return this.GARRERIAMain.SystemVars["@@COMPANYNAME"].ToString().Trim();
                case "@@ADDRESS":
                    return this.GARRERIAMain.SystemVars["@@ADDRESS"].ToString().Trim();
                case "@@PHONE":
                    return this.GARRERIAMain.SystemVars["@@PHONE"].ToString().Trim();
                case "@@FAX":
                    return this.GARRERIAMain.SystemVars["@@FAX"].ToString().Trim();
                case "@@ID":
                    return this.GARRERIAMain.SystemVars["@@ID"].ToString().Trim();
                case "@@ACCOUNTNO":
                    return this.GARRERIAMain.SystemVars["@@ACCOUNTNO"].ToString().Trim();
                case "@@EMAILS":
                    return this.GARRERIAMain.SystemVars["@@EMAILS"].ToString().Trim();
                case "@font":
                    {
                        // Only slots 0 to 6 are filled. String.Concat treats the null slots as
                        // empty strings, so the result is those seven pieces joined in order:
                        // title, server name, document-title key, TranNoPrefix, print-date key,
                        // localized date format, and printed-on key.
                        string[] pars = new string[16];
                        pars[0] = HRM.TitleCompany;
                        pars[1] = Databasename;
                        pars[2] = "@" + Language.TitleDocumentReport;
                        pars[3] = dr != null ? dr["TranNoPrefix"].ToString() : String.Empty;
                        pars[4] = "@" + Language.DateReportPrint;
                        pars[5] = GARRERIAMain.ResourceManager.GetLocalizedText(Language.DateReportPrintFormat, Language.DateReportPrintFormatExample);
                        pars[6] = "@" + Language.TitleReportPrintOn;
                        return String.Concat(pars);
                    }
                case "@fontsize":
                    {
                        // Built the same way as @font, but it uses the font-size variants of the
                        // document-title and date-format language entries.
                        string[] pars = new string[16];
                        pars[0] = HRM.TitleCompany;
                        pars[1] = Databasename;
                        pars[2] = "@" + Language.TitleDocumentReportFontSize;
                        pars[3] = dr != null ? dr["TranNoPrefix"].ToString() : String.Empty;
                        pars[4] = "@" + Language.DateReportPrint;
                        pars[5] = GARRERIAMain.ResourceManager.GetLocalizedText(Language.DateReportPrintFormatFontSize, Language.DateReportPrintFormatFontSizeExample);
                        pars[6] = "@" + Language.TitleReportPrintOn;
                        return String.Concat(pars);
                    }
                default:
                    // Any name not matched above resolves to an empty string.
                    return "";
            }
        }

        /// <summary>
        /// Each of these nine names has a matching case in GetParameter, so every listed variable
        /// resolves to a value.
        /// </summary>
        public override List<String> GetVarList()
        {
            String[] pars = new String[9];
            pars[0] = "@@COMPANYNAME";
            pars[1] = "@@ADDRESS";
            pars[2] = "@@PHONE";
            pars[3] = "@@FAX";
            pars[4] = "@@ID";
            pars[5] = "@@ACCOUNTNO";
            pars[6] = "@@EMAILS";
            pars[7] = "@font";
            pars[8] = "@fontsize";
            return new List<string>(pars);
        }
    }

}
