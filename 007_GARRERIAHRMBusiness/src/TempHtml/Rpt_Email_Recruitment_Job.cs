/*
 * Loads vacancy rows from HRM_COBUVACANCYREGISTER into the inherited data set for an HTML email
 * template, and supplies the template's placeholder values. Each constructor stores either a
 * filter condition or a record key, then calls LoadData and then LoadParameter. When LoadData
 * finds any vacancy row, it also loads the detail rows of the first one into a second table.
 * GetVarList names the placeholders, and GetParameter resolves them from the shared system
 * variables.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Recruitment_Job : TemplateHtm
    {
        string mROID = string.Empty;
       
        /// <summary>
        /// The condition is stored before LoadData runs, because LoadData reads it to build the
        /// query.
        /// </summary>
        public Rpt_Email_Recruitment_Job(GARRERIAMain ftsmain, bool isempty, string Condition)
            : base(ftsmain, "Rpt_Email_Recruitment_Job")
        {
            Report_File_Name = @"NoneZone_emailrecruitment_job.htm";
            Condittion = Condition;
            LoadData();
            LoadParameter();


        }

        public Rpt_Email_Recruitment_Job(GARRERIAMain ftsmain, string prkey)
            : base(ftsmain, "Rpt_Email_Recruitment_Job")
        {
            // The key must be set before LoadData, which appends it as a ROID filter; no condition
            // is set on this path.
            mROID = prkey;
            LoadData();
            LoadParameter();
        }


        public override void LoadData()
        {
            DbCommand selectCmd;
            string strSQL = @"select * from HRM_COBUVACANCYREGISTER where 1=1";
            if (!string.IsNullOrEmpty(Condittion))
            {
                // Every "r." prefix is stripped, so a condition written against an aliased table
                // fits this unaliased query; for example, "r.STATUS = 1" becomes "STATUS = 1".
                Condittion = Condittion.Replace("r.", "");
                // The condition replaces the "1=1" text entirely, so it must be a complete boolean
                // expression.
                strSQL = strSQL.Replace("1=1", Condittion);
            }

            if (!string.IsNullOrEmpty(mROID))
            {
                strSQL += " and ROID = @ROID";
                // The key is written into the SQL text through Functions.PopulateString rather
                // than bound as a command parameter.
                strSQL = strSQL.Replace("@ROID", Functions.PopulateString(mROID));
            }

            selectCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(selectCmd, mDataSet, mTableName);
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {

                // Only the first row's ROID and SEQNO select the detail rows, which are loaded
                // into their own table in the same data set.
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];
                strSQL = "select * from HRM_NEWCOBUVACANCYREGISTER_DETAIL where ROID = @ROID and SEQNO = @SEQNO";
                selectCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(selectCmd, "@ROID", DbType.String, Convert.ToString(dr["ROID"]));
                GARRERIAMain.DbMain.AddInParameter(selectCmd, "@SEQNO", DbType.String, Convert.ToString(dr["SEQNO"]));
                GARRERIAMain.DbMain.LoadDataSet(selectCmd, mDataSet, "HRM_NEWCOBUVACANCYREGISTER_DETAIL");
            }
        }

        public override string GetParameter(string paraname)
        {
            string datetime = GARRERIAMain.SystemVars["@TODAY"].ToString();
            DataRow dr;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            // Each match returns the trimmed system variable of the same name; any other name
            // falls through to the empty string.
            switch (paraname)
            {
              
                case "@TODAYDDMMYYYY":
                    return GARRERIAMain.SystemVars["@TODAYDDMMYYYY"].ToString().Trim();
                case "@TODAYDDMMMYYYY":
                    return GARRERIAMain.SystemVars["@TODAYDDMMMYYYY"].ToString().Trim();
                case "@TODAY":
                    return GARRERIAMain.SystemVars["@TODAY"].ToString().Trim();
                case "@DATETIMENOW":
                    return GARRERIAMain.SystemVars["@DATETIMENOW"].ToString().Trim();
                case "@COENGLISHNAME":
                    return GARRERIAMain.SystemVars["@COENGLISHNAME"].ToString().Trim();
                case "@COVIETNAMENAME":
                    return GARRERIAMain.SystemVars["@COVIETNAMENAME"].ToString().Trim();
                case "@TITLE":
                    return GARRERIAMain.SystemVars["@TITLE"].ToString().Trim();
                default:
                    break;

            }
            return "";
        }

        public override List<string> GetVarList()
        {
            string[] strFields;
            // The list holds eleven placeholder names in a fixed order.
            strFields = new string[11];
            strFields[0] = "@TODAYDDMMYYYY";
            strFields[1] = "@TODAYDDMMMYYYY";
            strFields[2] = "@TODAY";
            strFields[3] = "@DATETIMENOW";
            strFields[4] = "@COENGLISHNAME";
            strFields[5] = "@COVIETNAMENAME";
            strFields[6] = "@TITLE";
            strFields[7] = "@CONTACTEMAIL";
            strFields[8] = "@CONTACTADDRESSEMAIL";
            strFields[9] = "@CONTACTPHONE";
            strFields[10] = "@CONTACTADDRESSPHONE";
            return new List<string>(strFields);

        }
    }
}
