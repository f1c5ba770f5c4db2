/*
 * Builds the data and named values for the HTML template called Rpt_Email_Hr_Employee_Feedback,
 * centred on one Hr_Feedback record. The constructor stores the key as text, then runs LoadData,
 * which fills mDataSet and DataTable from one SQL query, and then the base class's LoadParameter.
 * Status and type codes are turned into display names inside the SQL through CASE expressions
 * built from FeedBack_Status and FeedBack_Type. GetParameter and GetVarList supply template
 * variables that are read from system variables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Hr_Employee_Feedback : TemplateHtm
    {
        #region khai bao
           
        /// <summary>
        /// Record key as text, set once in the constructor. It decides whether the placeholder
        /// filter is replaced, and it is also the value of the Pr_Key parameter.
        /// </summary>
        string _mPr_Key = string.Empty;
        #endregion

        #region Khoi tao/khai bao
        public Rpt_Email_Hr_Employee_Feedback(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, Object pr_key)
            : base(garreriaMain, "Rpt_Email_Hr_Employee_Feedback")
        {
            Report_File_Name = "Rpt_Email_Hr_Employee_Feedback";
            // ToString is called on pr_key directly, so a null key throws here before any data is
            // loaded.
            _mPr_Key = pr_key.ToString();

            // LoadData runs before LoadParameter, so DataTable is already filled when parameters
            // are loaded.
            this.LoadData();
            this.LoadParameter();
        }

        #endregion

        #region Override Abtract 

        public override void LoadData()
        {
            DbCommand cmm = null;

            // Each display name is quote-escaped before it goes inside an N'...' literal. A code
            // that matches none of the WHEN branches gives a null Status_Name or Type_Name.
            String[] _mForm_No_String = new String[]
            {
                  "Select Feedback.*, (Case When Feedback.Status = N'"
                , FeedBack_Status.SENT
                , "' Then N'"
                , EscapeSqlText(FeedBack_Status.GetName(this.GARRERIAMain, FeedBack_Status.SENT))
                , "' When Feedback.Status = N'"
                , FeedBack_Status.ANSWERED
                , "' Then N'"
                , EscapeSqlText(FeedBack_Status.GetName(this.GARRERIAMain, FeedBack_Status.ANSWERED))
                , "' When Feedback.Status = N'"
                , FeedBack_Status.EMAILED
                , "' Then N'"
                , EscapeSqlText(FeedBack_Status.GetName(this.GARRERIAMain, FeedBack_Status.EMAILED))
                , "' End) as Status_Name, (Case When Feedback.Type = N'"
                , FeedBack_Type.FEEDBACK
                , "' Then N'"
                , EscapeSqlText(FeedBack_Type.GetName(this.GARRERIAMain, FeedBack_Type.FEEDBACK))
                , "' When Feedback.Type = N'"
                , FeedBack_Type.QUESTION
                , "' Then N'"
                , EscapeSqlText(FeedBack_Type.GetName(this.GARRERIAMain, FeedBack_Type.QUESTION))
                , "' When Feedback.Type = N'"
                , FeedBack_Type.DIFFERENT
                , "' Then N'"
                , EscapeSqlText(FeedBack_Type.GetName(this.GARRERIAMain, FeedBack_Type.DIFFERENT))
                , "' End) as Type_Name From Hr_Feedback Feedback Where 1 = 0"
            };

            // The query ends in Where 1 = 0, which returns no rows but still yields the column
            // layout of Hr_Feedback plus the two computed names.
            string _mstrSql = String.Concat(_mForm_No_String);

            // Only a non-empty key replaces that placeholder with the text BuildParameterName
            // returns for Pr_Key. The match ignores case.
            if (!string.IsNullOrEmpty(_mPr_Key))
            {
                _mstrSql = GARRERIAStringHelpper.ReplaceFoneIgnoreCaseSensetive(_mstrSql, "Where 1 = 0", this.GARRERIAMain.BuildParameterName("Pr_Key"));
            }

            cmm = this.GARRERIAMain.DbMain.GetSqlStringCommand(_mstrSql);
            // The parameter is added even when the key is empty and the placeholder stays in the
            // query.
            this.GARRERIAMain.DbMain.AddInParameter(cmm, "Pr_Key", DbType.String, _mPr_Key);

            //Load dữ liệu vào this.mDataSet
            this.GARRERIAMain.DbMain.LoadDataSet(cmm, this.mDataSet, this.TableName);
            this.DataTable = mDataSet.Tables[TableName];

        }

        public override string GetParameter(string paraname)
        {
            // Each known name maps to a system variable whose value is converted to text and
            // trimmed. Any other name falls through to an empty string.
            switch (paraname)
            {
                case "_mSent":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("_mSent").ToString().Trim();
                case "_mEmailed":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Hr_FeedBack_Status.Emailed").ToString().Trim();
                case "_mAnswered":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Hr_FeedBack_Status.Answered").ToString().Trim();
                case "_mFeedBack":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Hr_FeedBack_Type.FeedBack").ToString().Trim();
                case "_mDifferent":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("_mDifferent").ToString().Trim();
                case "_mOther":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("_mOther").ToString().Trim();
                case "_mQuestion":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Hr_FeedBack_Type.Question").ToString().Trim();
            }
            return "";
        }

        public override List<string> GetVarList()
        {
            // Returns five of the seven names that GetParameter recognises.
            return new List<string>(new String[] { "_mSent",
                                                    "_mEmailed",
                                                    "_mAnswered",
                                                    "_mFeedBack",
                                                    "_mQuestion"});
        }

        #endregion

        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote, so it's becomes it''s. Null stays null, and String.Concat
            // later joins it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
