/*
 * Fills a report template's data and placeholder values for a package message. Each constructor
 * sets the template file name and stores the key. It then calls LoadData, which runs the
 * msg_Dm_Ofm_Package_sp stored procedure with that key and loads the rows into the inherited
 * dataset table, before the inherited LoadParameter runs. GetVarList supplies the placeholder
 * names. GetParameter maps each name to a trimmed value from GARRERIAMain.SystemVars and returns
 * an empty string for names it does not recognise.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Msg_Dm_Ofm_Package : TemplateHtm
    {
        /// <summary>
        /// Key passed to the stored procedure; a null value, or one whose text is empty, makes
        /// LoadData call the procedure with a literal empty string instead.
        /// </summary>
        private object pr_key;
        private DataRow rowTransf;
        public Rpt_Msg_Dm_Ofm_Package(GARRERIAMain garreriaMain, object pr_key)
          : base(garreriaMain, "Rpt_Msg_Dm_Ofm_Package")
        {
            Report_File_Name = "Rpt_Msg_Dm_Ofm_Package.ftl";
            this.pr_key = pr_key;
            // pr_key is assigned before this call because LoadData builds its SQL text from it.
            LoadData(null);
            LoadParameter();
        }

        public Rpt_Msg_Dm_Ofm_Package(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf)
          : base(garreriaMain, "Rpt_Msg_Dm_Ofm_Package")
        {
            Report_File_Name = "Rpt_Msg_Dm_Ofm_Package.ftl";
            this.pr_key = pr_key;
            this.rowTransf = rowTransf;
            LoadData(null);
            LoadParameter();
        }

        private void LoadData(DataTable dtable)
        {
            string strSql = string.Empty;
            DbCommand dbCommand = null;
            strSql = "msg_Dm_Ofm_Package_sp";
            // Chooses the procedure's argument text: a key such as 42 gives "msg_Dm_Ofm_Package_sp
            // @per_key", while null gives "msg_Dm_Ofm_Package_sp ''". The per_key parameter is
            // added in both cases.
            if (pr_key != null && !string.IsNullOrEmpty(pr_key.ToString()))
            {
                strSql += " @per_key";
            }
            else
            {
                strSql += " ''";
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "per_key", DbType.String, pr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.mDataSet, mTableName);
        }

        public override string GetParameter(string paraname)
        {
            string fsmisid = string.Empty;
            try
            {
                // A missing or failing system variable is caught and leaves the empty default;
                // TrimEnd strips only trailing spaces, whereas the returns below use Trim on both
                // ends.
                fsmisid = GARRERIAMain.SystemVars["fsmisid"].ToString().TrimEnd(new char[1]
                {
          ' '
                });
            }
            catch (Exception)
            {
            }
            string k = string.Empty;
            try
            {
                k = GARRERIAMain.SystemVars["k"].ToString().TrimEnd(new char[1]
                {
          ' '
                });
            }
            catch (Exception)
            {
            }
            if (mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                DataRow firstRow = mDataSet.Tables[this.mTableName].Rows[0];
            }
            if (paraname != null)
            {
                // The length picks a case before the exact comparison, so "$FUID" (5 characters)
                // is checked only in case 5; a name with a listed length but different text falls
                // through to the empty result.
                switch (paraname.Length)
                {
                    case 4:
                        if (paraname == "$FFI")
                        {
                            return GARRERIAMain.SystemVars["$FFI"].ToString().Trim();
                        }
                        break;
                    case 6:
                        if (paraname == "$FFUNC")
                        {
                            // $FFUNC, $FUID and $FK all read the fsmisid system variable rather
                            // than a variable of their own name.
                            return GARRERIAMain.SystemVars["fsmisid"].ToString().Trim();
                        }
                        break;
                    case 5:
                        if (paraname == "$FUID")
                        {
                            return GARRERIAMain.SystemVars["fsmisid"].ToString().Trim();
                        }
                        break;
                    case 3:
                        if (paraname == "$FK")
                        {
                            return GARRERIAMain.SystemVars["fsmisid"].ToString().Trim();
                        }
                        break;
                    case 15:
                        if (paraname == "$FORGANIZECODE5")
                        {
                            return GARRERIAMain.SystemVars["$FORGANIZECODE5"].ToString().Trim();
                        }
                        if (paraname == "$FORGANIZECODE5")
                        {
                            return GARRERIAMain.SystemVars["$FORGANIZECODE5"].ToString().Trim();
                        }
                        break;
                    case 7:
                        if (paraname == "$F_User")
                        {
                            return GARRERIAMain.SystemVars["$F_User"].ToString().Trim();
                        }
                        break;
                }
            }
            // Reached for a null name or for any name that no case matched.
            return "";
        }

        public override List<string> GetVarList()
        {
            // Each name listed here is one that GetParameter resolves to a system variable value.
            return new List<string>(new string[7]
            {
        "$FFI",
        "$FFUNC",
        "$FUID",
        "$FK",
        "$FORGANIZECODE5",
        "$F_User",
        "$FORGANIZECODE5"
            });
        }
    }
}
