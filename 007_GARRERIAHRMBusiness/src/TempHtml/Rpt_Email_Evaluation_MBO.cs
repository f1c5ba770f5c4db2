/*
 * Renders an HTML email template for one record of the HRM_Evaluation_MBO_Mail table, identified
 * by a GUID key. The constructor stores the key, loads the matching row into the inherited data
 * set and then calls LoadParameter. GetParameter answers each template variable, from system
 * variables or from the loaded row. GetVarList names the variables this template supports.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Evaluation_MBO : TemplateHtm
    {


        /// <summary>
        /// Kept as an object, but LoadData parses its string form as a Guid, so a key that is not a
        /// GUID throws a FormatException from the constructor.
        /// </summary>
        public object Pr_key = string.Empty;
        public Rpt_Email_Evaluation_MBO(GARRERIAMain garreriaMain,string pr_key)
            : base(garreriaMain, "dwrHRM_Evaluation_MBO")
        {
            Report_File_Name = "Rpt_Email_Evaluation_MBO.html";
            Pr_key = pr_key;
            // The row is loaded before LoadParameter runs, so GetParameter can read it.
            LoadData(null);
            LoadParameter();
        }

        /// <summary>
        /// The data argument is not used; the row is always queried by Pr_key.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string sqlText = String.Join(" ", "SELECT [pr_key],",
"[subject_vn],",
"[content_vn],",
"[subject_en],",
"[content_en],",
"[receiver],",
"[send_date],",
"[status_code] ",
"FROM [HRM_Evaluation_MBO_Mail] ",
            "where pr_key = @pr_key");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, Guid.Parse(Pr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }

        public override string GetParameter(string paraname)
        {
            // The revision number is the first segment of the image paths built below.
            string revision_no = GARRERIAMain.SystemVars["revision_no"].ToString();
            DataRow dr = null;
            // Only the first row is used. With no rows, dr stays null and both image variables
            // render as empty strings.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "Revision_no":
                    return GARRERIAMain.SystemVars["Revision_no"].ToString().Trim();
                case "project_code":
                    return GARRERIAMain.SystemVars["project_code"].ToString().Trim();
                case "project_name_en":
                    return GARRERIAMain.SystemVars["project_name_en"].ToString().Trim();
                case "Company_name_logo":
                    return GARRERIAMain.SystemVars["company_name_logo"].ToString().Trim();
                case "company_telephone":
                    return GARRERIAMain.SystemVars["company_telephone"].ToString().Trim();
                case "company_fax":
                    return GARRERIAMain.SystemVars["company_fax"].ToString().Trim();
                case "company_email":
                    return GARRERIAMain.SystemVars["company_email"].ToString().Trim();

                case "Report_Cover":
                    if (dr != null)
                    {

                        // A status_code of "N" selects the GR folder, and any other value selects
                        // VenderCoppy. For example, revision R1, status N and key K give
                        // R1/GR/K/Report_Cover.jpg.
                        string directory = string.Format("{0}/{1}/{2}", revision_no,
                            dr["status_code"].ToString() == "N" ? "GR" : "VenderCoppy",
                            dr["pr_key"]);
                        return string.Concat("<img src=\"", directory, "/Report_Cover.jpg\" />");
                    }
                    return "";

                case "Report_Comment":
                    if (dr != null)
                    {

                        string directory = string.Format("{0}/{1}/{2}", revision_no,
                            dr["status_code"].ToString() == "N" ? "GR" : "VenderCoppy",
                            dr["pr_key"]);
                        return string.Concat("<img src=\"", directory, "/Report_Comment.jpg\" />");
                    }
                    return "";

                // Unknown variable names render as empty text rather than failing.
                default:
                    return "";
            }
        }

        public override List<string> GetVarList()
        {
            // These names must match the case labels in GetParameter exactly, because the switch
            // is case-sensitive.
            List<string> varArr = new List<string>(new[] {
                    "Revision_no",
                    "project_code",
                    "project_name_en",
                    "Company_name_logo",
                    "company_telephone",
                    "company_fax",
                    "company_email",
                    "Report_Cover",
                    "Report_Comment",
            });
            // Returns a fresh list, so callers can change it without affecting later calls.
            return new List<string>(varArr);
        }
    }
}
