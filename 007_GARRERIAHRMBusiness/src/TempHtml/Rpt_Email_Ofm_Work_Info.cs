/*
 * Builds an HTML email report of official-work records. The constructor stores a key list, loads
 * active rows from the v_OfmOfficialWorking_H view into the shared data set, and then calls
 * LoadParameter. GetParameter turns placeholder names into trimmed system-variable values or
 * fields of the first loaded row. GetVarList supplies a fixed list of placeholder names.
 * GetParameter reads the table that LoadData fills, so the constructor runs LoadData first.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Ofm_Work_Info : TemplateHtm
    {
        private string List_Prkey = string.Empty;
        private string Param_Info = string.Empty;
        /// <summary>
        /// The key list must be assigned before LoadData runs, because LoadData reads it to filter
        /// the query.
        /// </summary>
        public Rpt_Email_Ofm_Work_Info(GARRERIAMain garreriaMain, string List_Prkey) : base(garreriaMain, "Rpt_Email_Ofm_Work_Information")
        {
            Report_File_Name = "Rpt_Email_Ofm_Work_Info.htm";
            this.List_Prkey = List_Prkey;
            LoadData();
            LoadParameter();
        }


        public override void LoadData()
        {
            string SqlCommand = string.Empty;
            var dbCommand = default(System.Data.Common.DbCommand);

            // The @Condition placeholder gets at most one filter. A non-empty key list replaces it
            // first, so a later Condittion finds nothing to replace and is ignored. With neither
            // set, the placeholder is stripped, and every active row is loaded.
            SqlCommand = @"SELECT * FROM dbo.v_OfmOfficialWorking_H
 WHERE Record_Status = 'A' @Condition";


            if (!string.IsNullOrEmpty(List_Prkey))
            {
                // The key list is formatted by Functions.PopulateString and placed straight after
                // "in". For example, a non-empty key list gives "WHERE Record_Status = 'A' and
                // v_OfmOfficialWorking_H.Prkey in " followed by that formatted text.
                SqlCommand = SqlCommand.Replace("@Condition", "and v_OfmOfficialWorking_H.Prkey in @Prkey".Replace("@Prkey", Functions.PopulateString(List_Prkey)));
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                SqlCommand = SqlCommand.Replace("@Condition", Condittion);
            }
            SqlCommand = SqlCommand.Replace("@Condition", string.Empty);

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
            // After an earlier load, DataTable points at the loaded table, so clearing it drops
            // old rows before the new fill.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            DataTable = this.mDataSet.Tables[TableName];
        }

        public override string GetParameter(string paraname)
        {
            string strSchemaOracle = GARRERIAMain.SystemVars["STR_ORA_DEFAULT_USER_NAME"].ToString();
            DataRow row = null;
            // Only the first row feeds the row-based placeholders. An empty result leaves row
            // null, and those cases then return an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                row = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                // The system-variable cases do not depend on the loaded row. Each one returns the
                // value as text with surrounding whitespace trimmed.
                case "TIME_NOW":
                    return GARRERIAMain.SystemVars.GetSystemVar("TIME_NOW").ToString().Trim();
                case "DATE_NOW":
                    return GARRERIAMain.SystemVars.GetSystemVar("CURRENT_DATE").ToString().Trim();
                case "USER_NOW":
                    return GARRERIAMain.SystemVars.GetSystemVar("CURRENT_USER").ToString().Trim();
                case "USER_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("CURRENT_USER_NAME").ToString().Trim();
                case "COMP_CODE":
                    return GARRERIAMain.SystemVars.GetSystemVar("CURRENT_COMP_CODE").ToString().Trim();
                case "COMP_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMP_NAME").ToString().Trim();
                case "MONTH_YEAR":
                    return GARRERIAMain.SystemVars.GetSystemVar("MONTH_YEAR").ToString().Trim();

                case "DUE_DATE":
                    if (row != null)
                    {
                        string SqlCommand = strSchemaOracle.Replace("@DUE_DATE", row["DUE_DATE"].ToString());
                        return @"Extract(Month from vv.DUE_DATE)".Replace(SqlCommand, "vv.DUE_DATE Mon");
                    }
                    else { return ""; }


                // Returns the first row's WORK_CD_BY column as text.
                case "WORK_CD_BY":
                    if (row != null)
                    {
                        string SqlCommand = strSchemaOracle.Replace("@DUE_DATE", row["DUE_DATE"].ToString());
                        return row["WORK_CD_BY"].ToString();
                    }
                    else { return ""; }

                case "WORK_NAME":
                    if (row != null)
                    {
                        string SqlCommand = string.Concat(strSchemaOracle, " and vv.DUE_DATE OT");
                        return @"Extract(Year from vv.DUE_DATE)".Replace(SqlCommand, "vv.DUE_DATE Year");
                    }
                    else { return ""; }
                // An unrecognised name returns an empty string instead of throwing.
                default:
                    return "";
            }
        }

        /// <summary>
        /// The eleven names are returned in a fixed order as a new list, so callers can change the
        /// list without affecting later calls.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] strVarList = new string[11];
            strVarList[0] = "TIME_NOW";
            strVarList[1] = "DATE_NOW";
            strVarList[2] = "USER_NOW";
            strVarList[3] = "USER_NAME";
            strVarList[4] = "COMP_CODE";
            strVarList[5] = "COMP_NAME";
            strVarList[6] = "MONTH_YEAR";
            strVarList[7] = "WORK_CD_AT";
            strVarList[8] = "WORK_CD_XH";
            strVarList[9] = "APPROVE_BY";
            strVarList[10] = "WORK_CD_BY";
            return new List<string>(strVarList);
        }
    }
}
