/*
 * Loads interview rows joined to their candidate entries into the base class's data set, selecting
 * by one Pr_Key or by a filter passed in by the caller, for the HTML email template
 * Rpt_Email_Result_Interviewed.html. Each constructor sets its selector first, then calls LoadData
 * and then LoadParameter. GetVarList names the template variables, and GetParameter returns each
 * of them from GARRERIAMain.SystemVars.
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
    public class Rpt_Email_Result_Interviewed : TemplateHtm
    {
        /// <summary>
        /// LoadData takes the key path for any value whose trimmed ToString is non-empty. The value
        /// must not be null, because LoadData calls ToString on it.
        /// </summary>
        public object pr_key = string.Empty;
        public Rpt_Email_Result_Interviewed(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, @"Thông báo kết quả phỏng vấn ứng viên")
        {
            Report_File_Name = @"Rpt_Email_Result_Interviewed.html";
            Condittion = condittion;
            LoadData();
            LoadParameter();

        }
        public Rpt_Email_Result_Interviewed(GARRERIAMain ftsmain, object pr_key)
            : base(ftsmain, @"Thông báo kết quả phỏng vấn ứng viên")
        {
            Report_File_Name = @"Rpt_Email_Result_Interviewed.html";
            // Stored before LoadData so that the query is built from this key.
            this.pr_key = pr_key;
            LoadData();
            LoadParameter();

        }
        public override void LoadData()
        {
            string queryget = string.Empty;

            DbCommand dbcmd = null;

            // The base query has no WHERE clause. The key path adds its own, and a filter passed
            // through Condittion must supply one, for example " Where A.Email<>''".
            queryget = @"Select Pr_Key,Candidates_Name,Email,a2.R_Index from i_hr_recruitment_interview a1 inner join i_hr_recruitment_candidates_interview a2 on a2.interview_id=a1.interview_id ";

            // A key of 0 gives "0", which is non-empty, so it still filters by key. Only an empty
            // or whitespace-only string falls through to Condittion.
            bool byKey = pr_key.ToString().Trim() != string.Empty;
            if (byKey)
            {
                queryget = queryget + " Where Pr_Key=@Pr_Key";
            }
            else
            {
                if (string.IsNullOrEmpty(Condittion) == false)
                {
                    if (Condittion != null)
                    {
                        // Removes every "A." occurrence, turning a filter written against alias A
                        // into unprefixed column names; the query's own aliases are a1 and a2.
                        Condittion = Condittion.Replace("A.", "");
                        queryget = queryget + Condittion;
                    }
                }
            }


            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(queryget);
            if (byKey)
            {
                // The key is bound as a string whatever its runtime type, using the same ToString
                // result that chose this path.
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "@Pr_Key", DbType.String, pr_key.ToString());
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, mDataSet, mTableName);

        }

        /// <summary>
        /// Returns the trimmed SystemVars entry for the name. Param_5 maps to the key
        /// Param_5_Value, and names not listed return an empty string.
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
                case @"Pr_Key":
                    return GARRERIAMain.SystemVars[@"Pr_Key"].ToString().Trim();
                case @"Email":
                    return GARRERIAMain.SystemVars[@"Email"].ToString().Trim();
                case @"Candidates_Name":
                    return GARRERIAMain.SystemVars[@"Candidates_Name"].ToString().Trim();
                case @"R_Index":
                    return GARRERIAMain.SystemVars[@"R_Index"].ToString().Trim();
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
        /// These names match the cases GetParameter handles, in the same order.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] result = new string[8];
            result[0] = @"Pr_Key";
            result[1] = @"Email";
            result[2] = @"Candidates_Name";
            result[3] = @"R_Index";
            result[4] = @"Param_5";
            result[5] = @"Param_6";
            result[6] = @"Param_7";

            return new List<string>(result);
        }

    }
}
