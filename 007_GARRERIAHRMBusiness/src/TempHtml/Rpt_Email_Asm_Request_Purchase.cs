/*
 * Builds the data and placeholder values for an HTML email template about purchase requests. The
 * constructor stores two key lists, then loads request rows joined to language labels and calls
 * the base parameter loading. GetParameter answers each template variable from system variables,
 * from the first loaded row, or from the email lookup for the checker keys. GetVarList gives the
 * variable names the template declares.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// Template report bound to the language group "Admin_lang_Rpt_Request_Purchase_List" through
    /// the base constructor.
    /// </summary>
    public class Rpt_Email_Asm_Request_Purchase: TemplateHtm
    {
        private string mList_Prkey = string.Empty;
        private string mListChecker = string.Empty;
        /// <summary>
        /// Both key lists are stored before LoadData runs, because LoadData reads mList_Prkey and
        /// GetParameter reads mListChecker.
        /// </summary>
        public Rpt_Email_Asm_Request_Purchase(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker) : base(garreriaMain, "Admin_lang_Rpt_Request_Purchase_List")
        {
            Report_File_Name = "Rpt_Email_Asm_Request_Purchase";
            mList_Prkey = List_Prkey;
            mListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }
        public override void LoadData()
        {
            string pSql = string.Empty;
            DbCommand aCommand = null;

            // Unions active and history rows from the request tables and the absent-request
            // tables, keeping only rows whose SYS_DEL is null or 0. General requests take their
            // own RequestType as Request_types, while absent rows get the literal 'Request_Types'.
            // The result is joined to lang_Admin_Lang by a case-insensitive match of Request_types
            // to ADMIN_GROUP_NAME.
            pSql = "SELECT distinct PAYROLL.*, lang_Admin_Lang.* FROM (select * from ((select *, RequestType Request_types from [dbo].tblhrmRequest WHERE IsNull(SYS_DEL,0)=0 " + 
                "union all select *, RequestType Request_types from [dbo].tblhrmRequest_His WHERE IsNull(SYS_DEL,0)=0)" +
            " union all select *,'Request_Types' Request_types from " +
            " (select *, Get_Request_Type=case when IsNull(Annual_Leave_Advance,0)=1 then Request_Types ELSE 'AbsentRecord' End from [dbo].tblhrmRequest_Absent WHERE IsNull(SYS_DEL,0)=0" +
            " union all select *, Get_Request_Type=case when IsNull(Annual_Leave_Advance,0)=1 then 'AnnualLeaveAdvance' ELSE 'AbsentRecord' End from [dbo].tblhrmRequest_Absent_His WHERE IsNull(SYS_DEL,0)=0) a" +
            " ) PAYROLL" +
            " where IsNull(PAYROLL.SYS_DEL,0)=0) PAYROLL LEFT JOIN lang_Admin_Lang ON LOWER(PAYROLL.Request_types) = LOWER(lang_Admin_Lang.ADMIN_GROUP_NAME) ";
            // The key filter is added only when a key list was given.
            if (!string.IsNullOrEmpty(mList_Prkey))
            {
                pSql += " and [Prkey] in (" + GARRERIA.Base.Utilities.Functions.PopulateString(mList_Prkey) + ") ";
            }
            // Condittion is appended as raw SQL text after any key filter.
            if (!string.IsNullOrEmpty(Condittion))
            {
                pSql += " "+  Condittion + " ";
            }
            aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(pSql);
            // Clears rows from an earlier load before the data set is filled again under
            // mTableName.
            if (DataTable != null) { DataTable.Clear(); };

            GARRERIAMain.DbMain.LoadDataSet(aCommand, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns the distinct non-null emails of the employees whose Prkey is in the list, joined
        /// with "; ". For example, two matches "first" and "second" give "first; second". An empty
        /// or null list gives an empty string and runs no query.
        /// </summary>
        private string GetMailChecker(string mListChecker)
        {
            string mEmail = string.Empty;
            if (!string.IsNullOrEmpty(mListChecker))
            {
                string pSQL = "Select distinct Email from [dbo].tblhrmEmployee where Email is not null and Prkey in " + GARRERIA.Base.Utilities.Functions.PopulateString(mListChecker);
                DbCommand aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(pSQL);
                List<string> mCheckList = GARRERIAMain.DbMain.LoadDataTable(aCommand, "tblhrmEmployee").AsEnumerable().Select(r => r.Field<string>("Email")).Distinct().ToList();
                mEmail =String.Join("; ", mCheckList);
            }
            return mEmail;
        }
        /// <summary>
        /// Reads the current user's email and looks up the checker emails on every call, whichever
        /// name is asked for. Values that depend on the data use only the first loaded row, and an
        /// empty result set makes them return "".
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string mHrmAsm = GARRERIAMain.SystemVars.GetSystemVar("CurUserEmail").ToString();
            DataRow mRow  = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                mRow = mDataSet.Tables[mTableName].Rows[0];
            }
            string mLeader = GetMailChecker(mListChecker);
            switch (paraname)
            {
                case "Current_User":
                    return GARRERIAMain.SystemVars.GetSystemVar("Current_User").ToString().Trim();
                case "Departments":
                    return GARRERIAMain.SystemVars.GetSystemVar("CurUserCompPrkey").ToString().Trim();
                case "Position":
                    return GARRERIAMain.SystemVars.GetSystemVar("CurUserPstPrkey").ToString().Trim();
                case "English_Departments":
                    return GARRERIAMain.SystemVars.GetSystemVar("CurUserCompPrkey_Eng").ToString().Trim();
                case "Mail_ASM":
                    return GARRERIAMain.SystemVars.GetSystemVar("Mail_ASM").ToString().Trim();
                case "SelectMail":
                    return GARRERIAMain.SystemVars.GetSystemVar("SelectMail").ToString().Trim();
                case "Subject":
                    return GARRERIAMain.SystemVars.GetSystemVar("Subject_Mail").ToString().Trim();
                case "Content":
                    if(mRow!=null)
                    {
                        // The user email, the "@Admin_Lang_value" marker and the row's
                        // ADMIN_GROUP_VALUE are joined with no separator, then wrapped in a
                        // paragraph.
                        string mTitle = mHrmAsm + "@Admin_Lang_value" + mRow["ADMIN_GROUP_VALUE"].ToString();
                        return "<p>" + mTitle + "</p>";
                    }
                    return "";
                case "From_Name":
                case "From":
                    if (mRow != null)
                    {
                        // Builds the same text as Content, but in bold.
                        string mSubject = mHrmAsm + "@Admin_Lang_value" + mRow["ADMIN_GROUP_VALUE"].ToString();
                        return "<b>" + mSubject + "</b>";
                    }
                    return "";
                case "Content_Leader":
                case "Title_Mail":
                    if (mRow != null) {
                        // Uses no row field, but still returns "" when no row was loaded.
                        string mTitle = mHrmAsm + "@TitleMail";
                        return "<p>" + mTitle + "</p>";
                    }
                    return "";
                case "Mail_Sent_Boss":
                    return mLeader;
            }
            return "";
        }
        /// <summary>
        /// Lists 11 names. Content_Leader and From_Name are answered by GetParameter but are not in
        /// this list.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] mVarList = new string[11];
            mVarList[0] = "Current_User";
            mVarList[1] = "Departments";
            mVarList[2] = "Position";
            mVarList[3] = "English_Departments";
            mVarList[4] = "Subject";
            mVarList[5] = "SelectMail";
            mVarList[6] = "Mail_ASM";
            mVarList[7] = "Title_Mail";
            mVarList[8] = "From";
            mVarList[9] = "Mail_Sent_Boss";
            mVarList[10] = "Content";
            return new List<string>(mVarList);
        }
    }
}
