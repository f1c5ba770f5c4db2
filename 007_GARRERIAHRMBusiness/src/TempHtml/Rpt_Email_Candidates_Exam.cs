/*
 * Builds the data and placeholder values for an HTML email template about exam candidates. The
 * constructor stores the key and then calls LoadData and LoadParameter, so the key must be set
 * before those calls. LoadData fills the base class's data set from view_Hrm_Exam_Candidates.
 * GetParameter returns the five company-level names listed by GetVarList from SystemVars. Any
 * other name yields a SQL text built around the key when at least one row was loaded, or an empty
 * string otherwise.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Candidates_Exam : TemplateHtm
    {
        public bool Is_Cross;
        public string Pr_key = string.Empty;
        public string Exam_Id = string.Empty;
        /// <summary>
        /// Pr_key is assigned before LoadData because both the query filter and its parameter read
        /// it.
        /// </summary>
        public Rpt_Email_Candidates_Exam(GARRERIAMain garreriaMain, string pr_key) : base(garreriaMain, "Rpt_Email_Candidates_Exam")
        {
            Report_File_Name = "Rpt_Email_Candidates_Exam";
            Pr_key = pr_key;
            LoadData();
            LoadParameter();
        }
        public override void LoadData()
        {
            string sSQL = string.Empty;
            sSQL = "SELECT * " +
                        " FROM view_Hrm_Exam_Candidates"
                        ;

            // A null or empty key leaves the query unfiltered by key, so every row of the view
            // loads unless Condittion narrows them.
            if (!string.IsNullOrEmpty(Pr_key))
            {
                sSQL = sSQL + " WHERE Pr_Key = @Pr_Key";
            }

            if (!string.IsNullOrEmpty(
               Condittion))
            {
                // The joiner depends on whether the key clause was added: with no key, Condittion
                // follows WHERE, and with a key it is appended with AND. Condittion is inserted as
                // raw SQL text.
                sSQL = sSQL + (string.IsNullOrEmpty(Pr_key) ? " WHERE " : " AND ") + Condittion;
            }

            var _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            // Rows from an earlier load are cleared before the data set is filled again.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, "@Pr_key", DbType.String, Pr_key);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, mDataSet, TableName);
            // DataTable is re-pointed at the filled table in mDataSet after loading.
            DataTable = mDataSet.Tables[TableName];
        }

        public override string GetParameter(string paraname)
        {
            var codeOrgan = GARRERIAMain.SystemVars["OrganizationCode"].ToString();
            DataRow drow = null;
            // drow stays null when no row was loaded, and the default branch uses that to choose
            // between SQL text and an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                drow = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                case "CompanyName":
                    return GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
                case "Website":
                    return GARRERIAMain.SystemVars["Website"].ToString().Trim();

                case "TelContact":
                    return GARRERIAMain.SystemVars["TelContact"].ToString().Trim();
                case "GroupCompanyName":
                    return GARRERIAMain.SystemVars["GroupCompanyName"].ToString().Trim();

                case "CompanyCode":
                    return GARRERIAMain.SystemVars["CompanyCode"].ToString().Trim();
                default:
                    if (drow != null)
                    {
                        // Single quotes in the key are doubled before it is embedded in the
                        // returned text, so a key O'1 becomes O''1.
                        string Where = codeOrgan + "WHERE Pr_key='" + Pr_key.Replace("'", "''");
                        return "SELECT Exam_Hour FROM HRM_Exam_Hour WHERE ExamHour_Date = (SELECT schedule_date FROM view_hrm_exam_candidates" + Where + "')";
                    }
                    else
                    {
                        return "";
                    }
            }
        }

        public override List<string> GetVarList()
        {
            // Only these five names are listed, and each has its own case in GetParameter, so none
            // of them reaches the default branch.
            string[] exsisting = new string[5];
            exsisting[0] = "CompanyName";
            exsisting[1] = "TelContact";
            exsisting[2] = "GroupCompanyName";
            exsisting[3] = "CompanyCode";
            exsisting[4] = "Website";

            return new List<string>(exsisting);

        }
    }
}
