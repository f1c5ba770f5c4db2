/*
 * Builds the HTML mail template for a submitted profile. Each constructor chooses a filter, either
 * a record key or a raw condition string. LoadData writes that filter into the SQL text from
 * Sel_Proc, runs it, and loads the result into mDataSet. GetParameter then answers named template
 * variables from system variables or from the first loaded row, and GetVarList lists those names.
 * Both constructors call LoadData before LoadParameter, so the data is in place before any
 * variable is read.
 */
using System;
using System.Collections.Generic;
using System.Web;


using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Hr_Submit_Profile_Mail : TemplateHtm

    {
        /// <summary>
        /// Defaults to an empty string so that, when the condition constructor is used, LoadData
        /// skips the key filter.
        /// </summary>
        public object Pr_key = String.Empty;
        
        public Rpt_Hr_Submit_Profile_Mail(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Rpt_Hr_Submit_Profile_Mail.htm")
        {
            // Must be set before LoadData, because the key filter is built from this value.
            Pr_key = pr_key;
            LoadData(null);
            LoadParameter();
        }

        public Rpt_Hr_Submit_Profile_Mail(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "Rpt_Hr_Submit_Profile_Mail.htm")
        {
            // This constructor also switches the report file, and it sets Condittion before
            // LoadData so the condition reaches the SQL.
            Report_File_Name = "rpt_Hr_Submit_Profile_02.XML";

            Condittion = condition;
            LoadData(null);
            LoadParameter();
        }

        public void LoadData(DataTable tbl)
        {
            DbCommand dbc = null;

            string proc = Sel_Proc;

            if (!string.IsNullOrEmpty(Pr_key.ToString()))
            {
                // Replaces the placeholder token with an AND clause on the profile resume ID. The
                // key is upper-cased and its single quotes are doubled before it is inlined, so a
                // key of ab'c becomes 'AB''C'.
                proc = proc.Replace(@"<@WF_HRM_DECISION.WF_HRM_DECISION_ID=@>", string.Format(" AND WF_HRM_PROFILE_RESUME.WF_HRM_PROFILE_RESUME_ID='{0}'", Pr_key.ToString().ToUpper().Replace("'", "''")));
            }

            // The condition is inserted exactly as given. If it is empty, the placeholder token
            // stays in the SQL text unchanged.
            if (!string.IsNullOrEmpty(Condittion))
                proc = proc.Replace("<@SQL_CONDITION@>", Condittion);

            dbc = GARRERIAMain.DbMain.GetSqlStringCommand(proc);

            GARRERIAMain.DbMain.LoadDataSet(dbc, mDataSet, TableName);
            
            // Exposes the table just loaded under TableName through the DataTable property.
            DataTable = mDataSet.Tables[TableName];
        }

        public override string GetParameter(string paraname)
        {
            string lg = GARRERIAMain.SystemVars["MENU_LANGUAGE"].ToString();
            DataRow dr = null;

            // Only the first row is used. With no rows, dr stays null and every row-based variable
            // below returns an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "TABLE_NAME":
                    {
                        return GARRERIAMain.SystemVars["TABLE_NAME"].ToString().Trim();
                    }
                case "IPTERM":
                    {
                        return GARRERIAMain.SystemVars["IPAddress"].ToString().Trim();
                    }
                case "COMPUTERNAME":
                    {
                        return GARRERIAMain.SystemVars["COMPUTERNAME"].ToString().Trim();
                    }
                case "MACADDRESS":
                    {
                        return GARRERIAMain.SystemVars["MACAddress"].ToString().Trim();
                    }
                case "UPDATE_BY":
                    {
                        return GARRERIAMain.SystemVars["USER_ID"].ToString().Trim();
                    }
                case "COMPANY_CODE":
                    {
                        return GARRERIAMain.SystemVars["COMPANY_CODE"].ToString().Trim();
                    }
                case "MENU_NAME":
                    {
                        return GARRERIAMain.SystemVars["MENU_NAME"].ToString().Trim();
                    }
                case "HRM_EMPLOYEE_ID":
                    {
                        if (dr != null)
                        {
                            // Builds a marker string from the menu language, a fixed employee-ID
                            // fragment, the row's employee ID and a trailing field name. For
                            // example, lg EN and ID 42 give
                            // @HRM_EMPLOYEE_IDENHRM_EMPLOYEE_ID='@HRM_EMPLOYEE_ID@'42HRM_EMPLOYEE_ID.
                            string strHRM_CANDIDATE_ID = lg + "HRM_EMPLOYEE_ID='@HRM_EMPLOYEE_ID@'" + dr["HRM_EMPLOYEE_ID"].ToString();
                            return "@HRM_EMPLOYEE_ID" + strHRM_CANDIDATE_ID + "HRM_EMPLOYEE_ID";
                        }
                        else { return ""; }
                    }
                case "DEPT_NAME_EN":
                    {

                        if (dr != null)
                        {
                            string strHRM_CANDIDATE_ID = lg + "HRM_EMPLOYEE_ID='@HRM_EMPLOYEE_ID@'" + dr["HRM_EMPLOYEE_ID"].ToString();
                            // Same marker as the HRM_EMPLOYEE_ID case, except that the trailing
                            // name is DEPT_NAME_EN.
                            string strPOSITION_EN = "@HRM_EMPLOYEE_ID" + strHRM_CANDIDATE_ID + "DEPT_NAME_EN";
                            return strPOSITION_EN;
                        }
                        else { return ""; }

                    }
                case "DEPT_NAME_KH":
                    {
                        if (dr != null)
                        {
                            string strHRM_CANDIDATE_ID = lg + "HRM_EMPLOYEE_ID='@HRM_EMPLOYEE_ID@'" + dr["HRM_EMPLOYEE_ID"].ToString();
                            // Same marker pattern, ending in DEPT_NAME_KH.
                            string strPOSITION_KH = "@HRM_EMPLOYEE_ID" + strHRM_CANDIDATE_ID + "DEPT_NAME_KH";
                            return strPOSITION_KH;
                        }
                        else { return ""; }
                    }
                case "HRM_POSITION_ID":
                    {
                        if (dr != null)
                        {
                            string strHRM_CANDIDATE_ID = lg + "HRM_EMPLOYEE_ID='@HRM_EMPLOYEE_ID@'" + dr["HRM_EMPLOYEE_ID"].ToString();
                            // Same marker pattern, ending in HRM_POSITION_ID.
                            string strHRM_POSITION_ID = "@HRM_EMPLOYEE_ID" + strHRM_CANDIDATE_ID + "HRM_POSITION_ID";
                            return strHRM_POSITION_ID;
                        }
                        else { return ""; }
                    }
                default:
                    {
                        // Any name with no case here resolves to an empty string rather than an
                        // error.
                        return "";
                    }
            }
        }

        public override List<string> GetVarList()
        {
            // Each name in this list has a matching case in GetParameter. A name added here
            // without a matching case would resolve to an empty string.
            string[] varf = { "TABLE_NAME",
                              "COMPANY_CODE",
                              "MENU_NAME",
                              "IPTERM",
                              "COMPUTERNAME",
                              "MACADDRESS",
                              "UPDATE_BY",
                              "HRM_EMPLOYEE_ID",
                              "DEPT_NAME_EN",
                              "DEPT_NAME_KH",
                              "HRM_POSITION_ID"}; 

            return new List<string>(varf);
        }
    }
}
