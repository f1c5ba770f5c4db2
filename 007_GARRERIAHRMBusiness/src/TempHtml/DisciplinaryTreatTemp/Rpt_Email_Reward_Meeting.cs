/*
 * Loads reward meeting rows from the VFFS_Reward_Meeting view and supplies named values to an HTML
 * email template built on TemplateHtm. The constructor stores the meeting key list and the checker
 * key, then calls LoadData and LoadParameter in that order. LoadData filters by the key list and
 * by the inherited Condittion text when either is present. GetParameter answers template variables
 * from system variables, and GetVarList names the variables the template may use.
 */
using System;

using System.Collections.Generic;

using System.Data;

using System.Linq;

namespace GARRERIA.HRMBusiness.TempHtml.DisciplinaryTreatTemp
{

    public class Rpt_Email_Reward_Meeting : TemplateHtm
    {
        /// <summary>
        /// Meeting key list; when null or empty, LoadData applies no Prkey filter.
        /// </summary>
        string mList_Prkey = string.Empty;
        string mListChecker = string.Empty;
        /// <summary>
        /// Both fields must be set before LoadData runs, because LoadData reads mList_Prkey to
        /// build its filter.
        /// </summary>
        public Rpt_Email_Reward_Meeting(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,string List_Prkey,string ListChecker):base(garreriaMain,"FFS_Reward_Meeting.FFS_Temp_HTML")
        {
            Report_File_Name = "Rpt_Email_Reward_Meeting";
            mList_Prkey = List_Prkey;
            mListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }
        public override void LoadData()
        {
            string mSQL = string.Empty;

            System.Data.Common.DbCommand dBCmd;

            mSQL = @"SELECT * FROM VFFS_Reward_Meeting ";
            if (!string.IsNullOrEmpty(mList_Prkey))
            {
                // The key list, passed through PopulateString, becomes a Prkey condition added by
                // the base SQLAddWhere.
                mSQL = SQLAddWhere(mSQL,@"Prkey",GARRERIA.Base.Utilities.Functions.PopulateString(mList_Prkey));           
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                // The inherited Condittion text is added as a further condition, passed with an
                // empty column name; with both keys and Condittion set, the query carries two
                // conditions.
                mSQL = SQLAddWhere(mSQL, "", Condittion);
            }
            dBCmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSQL);
            // Rows held from an earlier load are cleared before the dataset is filled again.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dBCmd, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];

        }
        /// <summary>
        /// Returns the distinct UserName values of the check-list rows for the given key, joined
        /// with semicolons; for rows u1, u2, u1 the result is "u1;u2". A null or empty key returns
        /// an empty string without querying.
        /// </summary>
        private string ListChecker(string mListChecker)
        {
            string mCheckerList = string.Empty;
            if (!string.IsNullOrEmpty(mListChecker))
            {
                string query = string.Format(@"SELECT * FROM FFS_Check_List WHERE VFFS_Check_List.PrKeyDoc = {0}", GARRERIA.Base.Utilities.Functions.PopulateString(mListChecker));
                var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                var tblCheck=GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Checker").AsEnumerable().Select(a => a.Field<string>("UserName")).Distinct().ToList();
                mCheckerList = string.Join(";", tblCheck);
            }
            return mCheckerList;
        }
        public override string GetParameter(string paraname)
        {
            DataRow DR = null;

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DR = mDataSet.Tables[mTableName].Rows[0];
            }
            // ListChecker runs on every GetParameter call, so with a non-empty checker key each
            // lookup issues that query.
            string mCheckerList = ListChecker(mListChecker);
            switch (paraname)
            {
                // Each case returns the system variable of the same name, converted with ToString
                // and trimmed; a name with no case falls through to the empty string below.
                case "REpcH_Co_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar(@"REpcH_Co_Name").ToString().Trim();

                case "REpcH_CO_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar(@"REpcH_CO_ADDRESS").ToString().Trim();

                case "REpT_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar(@"REpT_PHONE").ToString().Trim();

                case "REpT_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar(@"REpT_FAX").ToString().Trim();
                case "TK":
                    return GARRERIAMain.SystemVars.GetSystemVar(@"TK").ToString().Trim();

                case "TM_TK1":
                    return GARRERIAMain.SystemVars.GetSystemVar(@"TM_TK1").ToString().Trim();

                case "Config_Content":
                    return GARRERIAMain.SystemVars.GetSystemVar(@"Config_Content").ToString().Trim();
            }
            return ("");
        }
        public override List<string> GetVarList()
        {

            // Eleven names in fixed order; the first seven are the ones GetParameter matches.
            string[] lstvarstring = new string[11];

            lstvarstring[0] = @"REpcH_Co_Name";
            lstvarstring[1] = @"REpcH_CO_ADDRESS";
            lstvarstring[2] = @"REpT_PHONE";
            lstvarstring[3] = @"REpT_FAX";
            lstvarstring[4] = @"TK";
            lstvarstring[5] = @"TM_TK1";
            lstvarstring[6] = @"Config_Content";
            lstvarstring[7] = @"HTML_CheckerList";
            lstvarstring[8] = @"LR_MaNV";
            lstvarstring[9] = @"LR_TenNV";
            lstvarstring[10] = @"LR_TenDV";

            List<string> newList = new List<string>(lstvarstring);

            return newList;
        }
    }
}
