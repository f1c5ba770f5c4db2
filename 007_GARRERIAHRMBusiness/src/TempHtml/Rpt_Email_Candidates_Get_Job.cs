/*
 * Prepares data and company placeholder values for an HTML email template sent to candidates about
 * a recruitment evaluation. Each constructor sets its input and then calls LoadData and
 * LoadParameter. The Condittion overload filters the evaluation query. The DataRow overload only
 * stores the row in Row_Can and does not set Condittion. LoadData fills two tables in mDataSet:
 * the evaluation rows, and the discipline detail rows linked to the first evaluation. GetParameter
 * returns values only for the five SystemVars names that GetVarList lists.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Candidates_Get_Job : TemplateHtm
    {
        /// <summary>
        /// Stored by the DataRow constructor; no code in this class reads it after that.
        /// </summary>
        public DataRow Row_Can;
        public Rpt_Email_Candidates_Get_Job(GARRERIAMain ftsmain, string Condittion) : base(ftsmain, "Rpt_Email_Candidates_Get_Job")
        {
            Report_File_Name = "Rpt_Email_Candidates_Get_Job";

            // Must be set before LoadData, which appends it as raw SQL after WHERE.
            this.Condittion = Condittion;
            LoadData();
            LoadParameter();
        }
        public Rpt_Email_Candidates_Get_Job(GARRERIAMain ftsmain, DataRow row) : base(ftsmain, "Rpt_Email_Candidates_Get_Job")
        {
            Report_File_Name = "Rpt_Email_Candidates_Get_Job";
            Row_Can = row;

            LoadData();
            LoadParameter();
        }
        public override void LoadData()
        {
            string sSQL = string.Empty;
            DbCommand _dbCommand = null;

            sSQL = "SELECT Pr_Key,Title,Email_Candidates_Standard_Pr_Key FROM view_hrm_Recruitment_Evaluation";
               

            // With no condition, every row of the view is loaded.
            if (!string.IsNullOrEmpty(Condittion))
            {
                sSQL = sSQL + " WHERE " + Condittion;
            }
            
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, mDataSet, mTableName);

            // Details are fetched only when at least one evaluation row exists. With several rows,
            // only the first one's standard key is used, so rows A and B load details for A alone.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow rowEval = mDataSet.Tables[mTableName].Rows[0];

                // Is_Cross is computed for each detail row: 1 when Turn equals 2, otherwise 0, so
                // Turn 1 gives 0.
                sSQL = "SELECT Email_Candidates_Standard_Details.*" +
                        " ,Is_Cross = Case When Email_Candidates_Standard_Details.Turn = 2 Then 1 Else 0 End"
                        + " FROM  HRM_Disciplines_Details Email_Candidates_Standard_Details"
                        + " WHERE Email_Candidates_Standard_Details.Discipline_Pr_Key = @Discipline_Pr_Key";
                _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                // The key is passed as a string parameter, so a DBNull column value becomes an
                // empty string through ToString.
                GARRERIAMain.DbMain.AddInParameter(_dbCommand, "@Discipline_Pr_Key", DbType.String, rowEval["Email_Candidates_Standard_Pr_Key"].ToString());
                // The details go into their own named table, beside the evaluation table in the
                // same data set.
                GARRERIAMain.DbMain.LoadDataSet(_dbCommand, mDataSet, "Email_Candidates_Standard_Details");
            }
        }

        public override string GetParameter(string paraname)
        {
            string codeOrgan = GARRERIAMain.SystemVars["OrganizationCode"].ToString();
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
                // Any name other than the five handled above returns an empty string.
                default:
                    return "";
            }
        }

        public override List<string> GetVarList()
        {
            // These are the same five names GetParameter handles, listed in a different order from
            // its switch.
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
