/*
 * Loads rows from HRM_DG_PLAN_IMPORT and supplies the values for the variables of an email header
 * template. The constructor stores the key list and the checker list, then runs LoadData and
 * LoadParameter in that order. GetParameter takes most values from GARRERIAMain.SystemVars. The
 * title, content and approval cases resolve only when LoadData returned at least one row.
 * Refuse_Reason is built from names returned by the GET_TEXT_CHECKER procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Dg_Plan_Import : TemplateHtm
    {
        private string List_Prkey = string.Empty;
        private string ListChecker = string.Empty;

        /// <summary>
        /// Both lists must be set before LoadData runs, because the query and later lookups read
        /// them.
        /// </summary>
        public Rpt_Email_Dg_Plan_Import(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker) : base(garreriaMain, "FXMisc_Headers")
        {
            this.Report_File_Name = "Rpt_Email_Dg_Plan_Import_Header";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }
        public override void LoadData()
        {
            string query = string.Empty;
            DbCommand dbCommand = null;
            query = $"SELECT * FROM HRM_DG_PLAN_IMPORT  ";

            // An empty key list adds no key filter, so every row in the table is loaded unless
            // Condittion narrows it.
            if (!string.IsNullOrEmpty(List_Prkey))
            {
                query = query + $" WHERE PRKEY IN  ({Functions.PopulateString(List_Prkey)}) ";
            }

            if (!string.IsNullOrEmpty(this.Condittion))
            {
                // Uses WHERE only when no key filter was added, otherwise joins with "and". With
                // no keys and Condittion "X=1", the query ends "WHERE X=1".
                query = query += $" {(string.IsNullOrEmpty(List_Prkey) ? "WHERE" : "and")} {this.Condittion}";
            }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            // Clearing the existing table before reloading keeps rows from an earlier load from
            // mixing with the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }


        private string getListChecker(string ListChecker)
        {
            string m_listChecker = string.Empty;
            // With a null or empty checker list, no query runs and an empty string is returned.
            if (!string.IsNullOrEmpty(ListChecker))
            {

                string query = $"EXEC GET_TEXT_CHECKER  N'{Functions.PopulateString(ListChecker)}'";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                // Distinct drops repeated names, so procedure rows "A", "B", "A" become "A, B"
                // after the join.
                List<string> _ListNameChecker = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "ResultTable").AsEnumerable().Select(p => p.Field<string>("NameTxt")).Distinct().ToList();

                m_listChecker = String.Join(", ", _ListNameChecker);

            }
            return m_listChecker;
        }

        public override string GetParameter(string paraname)
        {
            string va = GARRERIAMain.SystemVars["LanguageCode"].ToString();
            DataRow hrmEmpMasterDataRow = null;
            // Only the first loaded row is read. With no rows, the guarded cases below fall
            // through to the default and return "".
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                hrmEmpMasterDataRow = mDataSet.Tables[mTableName].Rows[0];
            }


            // The procedure is queried on every call, whichever variable is asked for.
            string m_listChecker = getListChecker(ListChecker);
            //    Thêm phần ngôn ngữ như bên dưới, lưu ý biến lgcode + Tên biến     
            switch (paraname)
                    {
                        case "EmailAdmin": return GARRERIAMain.SystemVars["EmailAdmin"].ToString().Trim();

                        case "Decription": return GARRERIAMain.SystemVars["GSDescription"].ToString().Trim();

                        case "JobPosition": return GARRERIAMain.SystemVars["AcceptReason"].ToString().Trim();

                        case "Town": return GARRERIAMain.SystemVars["TownReceive"].ToString().Trim();

                        case "TownID": return GARRERIAMain.SystemVars["TownCodeReceive"].ToString().Trim();

                        case "ManagerInfo": return GARRERIAMain.SystemVars["ManagerInfo"].ToString().Trim();

                        case "ApplicationEmail": return GARRERIAMain.SystemVars["ApplicationEmail"].ToString().Trim();

                        // Returns a placeholder rather than data. With LanguageCode "EN" this
                        // gives "{EN_Title}".
                        case "EmailTitle" when hrmEmpMasterDataRow != null:
                            string lang = va + "_";
                            return string.Concat("{", lang, "Title}");

                        case "EmailContent" when hrmEmpMasterDataRow != null:
                            string lang1 = va + "_";
                            return string.Concat("{", lang1, "Content}");

                        // With LanguageCode "EN" and FullName "X", this returns
                        // "{{EN_Approved_XContent}".
                        case "IsApproved" when hrmEmpMasterDataRow != null:
                            string lang2 = string.Concat(va, "_Approved_", hrmEmpMasterDataRow["FullName"].ToString());
                            return string.Concat("{{", lang2, "Content}");

                        case "Refuse_Reason":
                            return m_listChecker;

                        default: return "";
                    }
        }

        /// <summary>
        /// Lists the 11 variable names the template can use. ManagerPrkey and TitleWork have no
        /// case in GetParameter, so they resolve to "".
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] values = new string[11];
            values[0] = "EmailAdmin";
            values[1] = "Decription";
            values[2] = "JobPosition";
            values[3] = "Town";
            values[4] = "TownID";
            values[5] = "ManagerInfo";
            values[6] = "ApplicationEmail";
            values[7] = "ManagerPrkey";
            values[8] = "TitleWork";
            values[9] = "Refuse_Reason";
            values[10] = "IsApproved";
            return new List<string>(values);
        }
    }
}
