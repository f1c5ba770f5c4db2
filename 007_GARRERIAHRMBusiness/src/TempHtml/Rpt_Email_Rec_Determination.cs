/*
 * Builds the data and named values for an HTML email template over declaration-file rows. A
 * constructor stores either a filter condition or a key, then calls LoadData and then
 * LoadParameter, so the condition or key must be set before those calls run. LoadData fills the
 * dataset with header rows and, when enough rows come back, a detail table keyed by the first
 * row's company code and tax year. GetVarList names the template variables, and GetParameter
 * resolves each one from the session's SystemVars.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;


namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Email_Rec_Determination : TemplateHtm
    {
        /// <summary>
        /// When non-empty, this key replaces the CONDITION1 placeholder in the query; it stays
        /// empty when the condition constructor is used.
        /// </summary>
        private string mPRKey = String.Empty;

        /// <summary>
        /// isempty is not read here, and only this constructor sets Report_File_Name.
        /// </summary>
        public Rpt_Email_Rec_Determination(GARRERIAMain ftsmain, bool isempty, string Condition)
            : base(ftsmain, TempHtml.BSInforDecFile.TABLE_NAME)
        {
            this.Report_File_Name = TempHtml.Rpt_Email_Rec_Determination.RPT_TEMPLATE_DETERMINATION;
            this.Condittion = Condition;
            LoadData();
            LoadParameter();
        }

        public Rpt_Email_Rec_Determination(GARRERIAMain ftsmain, string prkey)
            : base(ftsmain, TempHtml.BSInforDecFile.TABLE_NAME)
        {
            // This is assigned before LoadData runs because LoadData reads it to filter the query.
            mPRKey = prkey;
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// The SQL text is built by replacing placeholders in a script, so a placeholder whose
        /// value is empty stays in the text unchanged.
        /// </summary>
        public override void LoadData()
        {

            System.Data.Common.DbCommand cmd = DBAccess.DbMain.GetSqlStringCommand(TempHtml.Rpt_Email_Rec_Determination.SQL_GET_TEMPLATE_DECLAR);
            string sql = TempHtml.Rpt_Email_Rec_Determination.GetScriptHTMLEmailDeclaration;
            if (!String.IsNullOrEmpty(this.Condittion))
            {
                // Condittion is overwritten with the rewritten text, so anything that reads it
                // later sees the DECLARATION_CONDITION form.
                this.Condittion = this.Condittion.Replace(Constant.REPLACECECONDITION, DECLARATION_CONDITION);
                sql = sql.Replace(TempHtml.Rpt_Email_Rec_Determination.CONDITION, this.Condittion);
            }
            if (!String.IsNullOrEmpty(mPRKey))
            {
                // The key goes through Functions.PopulateString before it is put into the query.
                sql = sql.Replace(TempHtml.Rpt_Email_Rec_Determination.CONDITION1, Functions.PopulateString(mPRKey));
            }
            cmd = DBAccess.DbMain.GetSqlStringCommand(sql);

            DBAccess.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            // Detail rows load only when the row count is greater than DEFAULT_RECORD_ROW. Other
            // rows are ignored here: only the first row's COMPANY_CODE and TAX_YEAR fill the {0}
            // and {1} slots of the detail script.
            if (this.mDataSet.Tables[mTableName].Rows.Count > DEFAULT_RECORD_ROW)
            {
                System.Data.DataRow row = this.mDataSet.Tables[mTableName].Rows[0];
                sql = string.Format(TempHtml.Rpt_Email_Rec_Determination.GetScriptHTMLEmailDetail, row[COMPANY_CODE], row[TAX_YEAR]);
                cmd = DBAccess.DbMain.GetSqlStringCommand(sql);

                DBAccess.DbMain.LoadDataSet(cmd, mDataSet, TempHtml.Rpt_Email_Rec_Determination.TEMPLATE_DETERMINATION_FILE_DETAIL_TABLE);
            }
        }

        /// <summary>
        /// Each known name returns a trimmed SystemVars entry. Some names read a SYS_ key and
        /// others read the key with their own name. Any other name returns an empty string, and
        /// that includes the record, row colour, detail script and sign-in names that GetVarList
        /// lists.
        /// </summary>
        public override string GetParameter(string paraname)
        {

            string dic = this.GARRERIAMain.SystemVars[Constant.SystemVars_g12.LANGUAGE_NUMBER_COLUMN_NAME].ToString();
            if (this.mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                System.Data.DataRow row = this.mDataSet.Tables[mTableName].Rows[0];

            }

            switch (paraname)
            {
                case TempHtml.Rpt_Email_Rec_Determination.PA_COMPANY_CODE:
                    return this.GARRERIAMain.SystemVars[TempHtml.Rpt_Email_Rec_Determination.PA_COMPANY_CODE].ToString().Trim();

                case TempHtml.Rpt_Email_Rec_Determination.PA_COMPANY_NAME:
                    return this.GARRERIAMain.SystemVars[TempHtml.Rpt_Email_Rec_Determination.SYS_COMPANY_NAME].ToString().Trim();
                case TempHtml.Rpt_Email_Rec_Determination.PA_DATE_AND_TIME:
                    return this.GARRERIAMain.SystemVars[TempHtml.Rpt_Email_Rec_Determination.SYS_DATE_AND_TIME].ToString().Trim();
                case TempHtml.Rpt_Email_Rec_Determination.PA_DATE_AND_TIME_HONDURAS:
                    return this.GARRERIAMain.SystemVars[TempHtml.Rpt_Email_Rec_Determination.PA_DATE_AND_TIME_HONDURAS].ToString().Trim();
                case TempHtml.Rpt_Email_Rec_Determination.PA_USER_LOGON:
                    return this.GARRERIAMain.SystemVars[TempHtml.Rpt_Email_Rec_Determination.SYS_USER_LOGON].ToString().Trim();
                case TempHtml.Rpt_Email_Rec_Determination.PA_LOGIN_TIME:
                    return this.GARRERIAMain.SystemVars[TempHtml.Rpt_Email_Rec_Determination.SYS_LOGIN_TIME].ToString().Trim();
                case TempHtml.Rpt_Email_Rec_Determination.PA_BACKGROUNDHEADER:
                    return this.GARRERIAMain.SystemVars[TempHtml.Rpt_Email_Rec_Determination.PA_BACKGROUNDHEADER].ToString().Trim();
                default: return "";
            }

        }

        public override List<string> GetVarList()
        {
            // The array size has to equal the number of slots assigned below, because a slot left
            // unassigned would enter the list as null. The list keeps the order of the slots.
            string[] vars = new string[11];
            vars[0] = TempHtml.Rpt_Email_Rec_Determination.PA_COMPANY_CODE;
            vars[1] = TempHtml.Rpt_Email_Rec_Determination.PA_COMPANY_NAME;
            vars[2] = TempHtml.Rpt_Email_Rec_Determination.PA_DATE_AND_TIME;
            vars[3] = TempHtml.Rpt_Email_Rec_Determination.PA_USER_LOGON;
            vars[4] = TempHtml.Rpt_Email_Rec_Determination.PA_LOGIN_TIME;
            vars[5] = TempHtml.Rpt_Email_Rec_Determination.PA_DATE_AND_TIME_HONDURAS;



            vars[6] = TempHtml.Rpt_Email_Rec_Determination.PA_BACKGROUNDHEADER;
            vars[7] = TempHtml.Rpt_Email_Rec_Determination.PA_RECORD_COMPANY_CODE_;
            vars[8] = TempHtml.Rpt_Email_Rec_Determination.PA_ROW_COLOR;
            vars[9] = TempHtml.Rpt_Email_Rec_Determination.PA_SCRIPT_TABLE_DETAILS;
            vars[10] = TempHtml.Rpt_Email_Rec_Determination.PA_SIGN_IN_NAME;
            return new List<string>(vars);
        }
    }
}
