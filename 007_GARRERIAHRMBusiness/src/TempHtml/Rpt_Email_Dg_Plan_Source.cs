/*
 * Builds the parameter values for an HTML email report from one database query plus system
 * variables. The constructor stores a key list and a checker list, then runs LoadData, which fills
 * the inherited dataset table, and then LoadParameter from the base class. GetParameter answers
 * each placeholder name from system variables, from the first loaded row, or from a checker
 * lookup. GetVarList gives the names this template declares.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TempHtml;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Dg_Plan_Source : TemplateHtm
    {
        private string mDgPLan = string.Empty;
        private string mLisChecker = string.Empty;

        /// <summary>
        /// Both fields must be set before LoadData runs, because LoadData reads the key list when
        /// it builds the command text.
        /// </summary>
        public Rpt_Email_Dg_Plan_Source(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string List_Prkey, string ListChecker = "") : base(garreriaMain, "RPT_EMAIL_DG_PLAN_SOURCE")
        {
            Report_File_Name = "Rpt_Email_Dg_Plan_Source.html";
            mDgPLan = List_Prkey;
            mLisChecker = ListChecker;
            LoadData();
            LoadParameter();
        }

        public override void LoadData()
        {
            string fsqlCommand = string.Empty;
            DbCommand cmd = null;

            fsqlCommand = "rpt_Hrm_Get_Dangkydieuchuyen_Byprkey";
            // With an empty key list the placeholder stays unreplaced in the command text.
            if (!string.IsNullOrEmpty(mDgPLan))
            {
                fsqlCommand = GARRERIA.Base.Utilities.Functions.ReplaceParameter(fsqlCommand, "List_Prkey", GARRERIA.Base.Utilities.Functions.PopulateString(mDgPLan));
            }

            // Condittion comes from the base class and fills the CONDITION placeholder only when
            // it is non-empty.
            if (!string.IsNullOrEmpty(Condittion))
            {
                fsqlCommand = GARRERIA.Base.Utilities.Functions.ReplaceParameter(fsqlCommand, "CONDITION", Condittion);
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(fsqlCommand);
            // Existing rows are cleared before the dataset is loaded again into the same table
            // name.
            if (DataTable != null) { DataTable.Clear(); }

            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns the distinct MASO values for the given checkers, joined by commas, so rows A, B,
        /// A give "A,B". An empty input returns an empty string and runs no query.
        /// </summary>
        private string GetListChecker(string mLisChecker)
        {
            string ListChecker = string.Empty;
            if (!string.IsNullOrEmpty(mLisChecker))
            {
                string mCheckerSql = "Getnhanvienbycheckerid" + GARRERIA.Base.Utilities.Functions.PopulateString(mLisChecker);
                DbCommand cmdchecker = GARRERIAMain.DbMain.GetSqlStringCommand(mCheckerSql);
                // Distinct removes repeated codes that the lookup may return for more than one
                // checker.
                List<string> flistchecke = GARRERIAMain.DbMain.LoadDataTable(cmdchecker, "Maso").AsEnumerable().Select(x => x.Field<string>("MASO")).Distinct().ToList();
                ListChecker = string.Join(",", flistchecke);
            }

            return ListChecker;
        }

        public override string GetParameter(string paraname)
        {
            string fcompanyname = GARRERIAMain.SystemVars["COMPANY_NAME_VN"].ToString();
            DataRow fr_master = null;
            // With no rows, fr_master stays null and every grid case returns an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                fr_master = mDataSet.Tables[mTableName].Rows[0];
            }

            string fListChecker = GetListChecker(mLisChecker);
            switch (paraname)
            {
                case "COMPANYNAME":
                    return GARRERIAMain.SystemVars["COMPANYNAME"].ToString().Trim();

                case "NGAYTAO":
                    return GARRERIAMain.SystemVars["NGAYTAO"].ToString().Trim();
                case "NGUOITAO":
                    return GARRERIAMain.SystemVars["NGUOITAO"].ToString().Trim();
                case "SODDK":
                    return GARRERIAMain.SystemVars["SODDK"].ToString().Trim();
                case "SODDK_DFROM":
                    return GARRERIAMain.SystemVars["SODDK_DFROM"].ToString().Trim();
                case "SODDK_DTO":
                    return GARRERIAMain.SystemVars["SODDK_DTO"].ToString().Trim();
                case "SODDK_MAIL_FROM":
                    return GARRERIAMain.SystemVars["SODDK_MAIL_FROM"].ToString().Trim();
                case "NVPHPV_CODES":
                    return fListChecker;

                case "GRID_Detail":
                    if (fr_master != null)
                    {
                        // The literal token {THONGTIN} sits between the company name and the
                        // TYPEMAIL column, so company "X" with TYPEMAIL "1" gives "X{THONGTIN}1".
                        string content = fcompanyname + "{THONGTIN}" + fr_master["TYPEMAIL"].ToString();
                        return "" + content + "";
                    }

                    return "";

                case "GRID_DETAIL_QUYTRINH":
                    if (fr_master != null)
                    {
                        string content = fcompanyname + "{THONGTIN}" + fr_master["TYPEMAIL"].ToString();
                        return "" + content + "";
                    }

                    return "";

                case "GRID_DETAIL_QUYTRINH_MORE":
                    if (fr_master != null)
                    {
                        // Unlike the other grid cases, this one appends the {CHECKERID} token and
                        // never reads TYPEMAIL.
                        string content = fcompanyname + "{CHECKERID}";
                        return "" + content + "";
                    }

                    return "";

                // Any name without a case, including SODDK_MAIL_TO and NVPRTR_CODES, resolves to
                // an empty string.
                default:
                    break;
            }

            return "";
        }

        public override List<string> GetVarList()
        {
            // The array holds eleven names. GRID_DETAIL_QUYTRINH and GRID_DETAIL_QUYTRINH_MORE
            // have cases in GetParameter but are not in this list.
            string[] arr = new string[11];

            arr[0] = "COMPANYNAME";
            arr[1] = "NGAYTAO";
            arr[2] = "NGUOITAO";
            arr[3] = "SODDK";
            arr[4] = "SODDK_DFROM";
            arr[5] = "SODDK_DTO";
            arr[6] = "SODDK_MAIL_FROM";
            arr[7] = "SODDK_MAIL_TO";
            arr[8] = "NVPRTR_CODES";
            arr[9] = "NVPHPV_CODES";
            arr[10] = "GRID_Detail";
            return new List<string>(arr);
        }
    }
}
