/*
 * Loads candidates with Status 3 from hr_candidates into the base class's data set, selecting
 * either one candidate by id or all rows that match a filter passed in by the caller, for the HTML
 * email template Rpt_Email_Result_Candidates.html. Each constructor stores its selector, then
 * calls LoadData and then LoadParameter; LoadData reads that selector to build its query.
 * GetVarList names the template variables. GetParameter returns a value for each of them from
 * GARRERIAMain.SystemVars, not from the loaded rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Result_Candidates : TemplateHtm
    {
        /// <summary>
        /// When non-empty, LoadData filters by this id and ignores Condittion; the constructor that
        /// takes a condition leaves it empty.
        /// </summary>
        public string candidates_id = string.Empty;
        public Rpt_Email_Result_Candidates(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, @"Thông báo kết quả ứng viên")
        {
            Report_File_Name = @"Rpt_Email_Result_Candidates.html";
            Condittion = condittion;
            LoadData();
            LoadParameter();

        }

        public Rpt_Email_Result_Candidates(GARRERIAMain ftsmain, string candidates_id, bool isempty)
            : base(ftsmain, @"Thông báo kết quả ứng viên")
        {
            Report_File_Name = @"Rpt_Email_Result_Candidates.html";
            // Must be assigned before LoadData runs, because LoadData reads it to decide between
            // the id path and the condition path.
            this.candidates_id = candidates_id;
            LoadData();
            LoadParameter();

        }
        public override void LoadData()
        {
            string queryget = string.Empty;

            DbCommand dbcmd = null;

            // The CASE maps Sex 0 to 'Ông' and any other value, including NULL, to 'Bà'. The query
            // already ends in a WHERE clause, so any appended text must begin with a connector
            // such as " and".
            queryget = @"Select Candidates_Id,Name_Vn,Email,case Sex when 0 then 'Ông' else 'Bà' end as sex_title from hr_candidates Where Status=3 ";

            if (!string.IsNullOrEmpty(candidates_id))
            {
                queryget = queryget + " and Candidates_Id=@Candidates_Id";
            }
            else
            {
                if (string.IsNullOrEmpty(Condittion) == false)
                {
                    if (Condittion != null)
                    {
                        // Removes every "A." in the text, so " and A.Email<>''" becomes " and
                        // Email<>''", which names the columns of the unaliased table.
                        Condittion = Condittion.Replace("A.", "");
                        queryget = queryget + Condittion;
                    }
                }
            }


            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(queryget);
            if (!string.IsNullOrEmpty(candidates_id))
            {
                // The id is bound as a string parameter, and only when the clause that references
                // @Candidates_Id was appended.
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "@Candidates_Id", DbType.String, candidates_id);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, mDataSet, mTableName);

        }

        /// <summary>
        /// Returns the trimmed SystemVars entry stored under the variable's name. Param_5 reads the
        /// key Param_5_Value instead, and any name not listed returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string date = GARRERIAMain.SystemVars[sgdDate].ToString();

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case @"Candidates_Id":
                    return GARRERIAMain.SystemVars[@"Candidates_Id"].ToString().Trim();
                case @"Email":
                    return GARRERIAMain.SystemVars[@"Email"].ToString().Trim();
                case @"Name_Vn":
                    return GARRERIAMain.SystemVars[@"Name_Vn"].ToString().Trim();
                case @"sex_title":
                    return GARRERIAMain.SystemVars[@"sex_title"].ToString().Trim();
                case @"Param_5":
                    return GARRERIAMain.SystemVars[@"Param_5_Value"].ToString().Trim();
                case @"Param_6":
                    return GARRERIAMain.SystemVars[@"Param_6"].ToString().Trim();
                case @"Param_7":
                    return GARRERIAMain.SystemVars[@"Param_7"].ToString().Trim();
            }

            return "";
        }

        /// <summary>
        /// These names are the ones GetParameter handles, in the same order as its cases.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] result = new string[8];
            result[0] = @"Candidates_Id";
            result[1] = @"Email";
            result[2] = @"Name_Vn";
            result[3] = @"sex_title";
            result[4] = @"Param_5";
            result[5] = @"Param_6";
            result[6] = @"Param_7";

            return new List<string>(result);
        }
    }
}
