/*
 * Fills an HTML email template named Rpt_Email_Dg_Plan_Ex_Im with data. The constructor stores two
 * caller-supplied key lists, then loads rows from the base table and calls the base parameter
 * loader, in that order. The base class then resolves each name from GetVarList through
 * GetParameter. Company values come from system variables. Some placeholders depend on the first
 * loaded row and on dept_lvl6 values looked up from HREmployee.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Dg_Plan_Ex_Im : TemplateHtm
    {
        /// <summary>
        /// Key list that restricts which rows LoadData reads; when it is empty, no prkey filter is
        /// applied.
        /// </summary>
        string prkey = string.Empty;
        /// <summary>
        /// Employee key list whose dept_lvl6 values become the %MailToC% value.
        /// </summary>
        string sql_sploc = string.Empty;
        public Rpt_Email_Dg_Plan_Ex_Im(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker) : base(garreriaMain, "Rpt_Email_Dg_Plan_Ex_Im")
        {
            Report_File_Name = "Template/Rpt_Email_Dg_Plan_Ex_Im.html";
            this.prkey = List_Prkey;
            this.sql_sploc = ListChecker;
            // LoadData runs before LoadParameter so that the row-dependent placeholders can see
            // the first loaded row.
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Load du lieu
        /// </summary>
        public override void LoadData()
        {
            //Thiet lap cau SQL
            string sTable = string.Empty; ;
            DbCommand dbCommand = null;

            //Tao chuoi cau lenh truy van
            sTable = string.Format(" SELECT  *  FROM {0}  ", this.TableName, "prkey");

            if (!string.IsNullOrEmpty(prkey))
            {

                // The stored key list goes through Functions.PopulateString with the column name,
                // and the result is placed inside the IN parentheses.
                sTable = string.Format("{0} WHERE prkey IN ({1})", sTable, Functions.PopulateString(this.prkey, "prkey"));
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                // The extra condition opens the WHERE clause when no key filter exists; otherwise
                // it is ANDed in its own parentheses, so an OR inside it cannot widen the key
                // filter.
                sTable = string.Format("{0} {1}", sTable, string.IsNullOrEmpty(prkey) ? "Where " + Condittion : "AND (" + Condittion + ")");
            }
            //Tao doi tuong command
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sTable);
            //Kiem tra va xoa du lieu
            if (DataTable != null)
            {
                // Rows from an earlier load are cleared so that a reload refills the table instead
                // of adding to old rows.
                DataTable.Clear();
            }
            
            //Nap du lieu
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            // The rows are loaded under mTableName, but DataTable is then taken from the set by
            // TableName.
            DataTable = mDataSet.Tables[TableName];
        }
        private string GetSitePro(string sql_sploc)
        {
            string SitePro = string.Empty;
            if (!string.IsNullOrEmpty(sql_sploc))
            {
                // Unlike LoadData, this builds the IN list by concatenating the PopulateString
                // result directly after "in".
                string strSql = "Select distinct dept_lvl6 from HREmployee where prkey in " + Functions.PopulateString(sql_sploc);
                DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // The column values are de-duplicated again in memory. For rows "A", "A" and "B",
                // the joined result is "A,B"; an empty key list skips the query and yields "".
                List<string> list = GARRERIAMain.DbMain.LoadDataTable(DbCommand, "CheckSitePro").AsEnumerable().Select(dr => dr.Field<string>("dept_lvl6")).Distinct().ToList();
                SitePro = string.Join(",", list);
            }
            return SitePro;
        }
        public override string GetParameter(string paraname)
        {
            string mSitePro = GARRERIAMain.SystemVars["SITEPRO"].ToString();
            DataRow drChiTietLoaiNs = null;
            // Only row zero is used; with no rows the reference stays null, and %codelist%,
            // %MailTo% and %DEAR% return "".
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                drChiTietLoaiNs = mDataSet.Tables[mTableName].Rows[0];
            }
            // This is computed before the switch, so the HREmployee query runs on every call,
            // whatever name is requested.
            string chuoilist = GetSitePro(sql_sploc);
            switch (paraname)
            {
                case "CompanyName":
                    {
                        return GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
                    }
                case "%Company_Address%":
                    {
                        return GARRERIAMain.SystemVars["Company_Address"].ToString().Trim();
                    }
                case "%Company_Code%":
                    {
                        return GARRERIAMain.SystemVars["Company_Code"].ToString().Trim();
                    }
                case "%Company_Phone%":
                    {
                        return GARRERIAMain.SystemVars["Company_Phone"].ToString().Trim();
                    }
                case "%Company_Fax%":
                    {
                        return GARRERIAMain.SystemVars["Company_Fax"].ToString().Trim();
                    }
                case "CompanyCode":
                    {
                        return GARRERIAMain.SystemVars["CompanyCode"].ToString().Trim();
                    }
                case "SitePro":
                    {
                        return GARRERIAMain.SystemVars["SitePro"].ToString().Trim();
                    }
                case "%codelist%":
                    {
                        if (drChiTietLoaiNs != null)
                        {
                            string code = mSitePro + "'";
                            // With SITEPRO "S1" this returns %codelist%S1'''.
                            return "%codelist%" + code + "''";
                        }
                        return "";
                    }
                case "%MailTo%":
                    {
                        if (drChiTietLoaiNs != null)
                        {
                            string Mailto = mSitePro + "'";
                            // This reuses the %codelist% prefix; with SITEPRO "S1" it returns
                            // %codelist%S1');.
                            return "%codelist%" + Mailto + "');";
                        }
                        return "";
                    }
                case "%MailToC%":
                    {
                        return chuoilist;
                    }
                case "%DEAR%":
                    {
                        if (drChiTietLoaiNs != null)
                        {
                            // With SITEPRO "S1" and DEAR "Team", the result is %DEAR%S1',
                            // 'Team');.
                            string dear = mSitePro + "', '" + drChiTietLoaiNs["DEAR"].ToString();
                            return "%DEAR%" + dear + "');";
                        }
                        return "";
                    }
                default:
                    {
                        return "";
                    }
            }
        }
        public override List<string> GetVarList()
        {
            // These eleven names match the eleven switch cases in GetParameter; any other name
            // falls to the default and yields "".
            string[] str = {
                "CompanyName","%Company_Address%","%Company_Code%", "%Company_Phone%", "%Company_Fax%",
                "CompanyCode", "SitePro", "%codelist%", "%MailTo%", "%MailToC%", "%DEAR%"
            };
            return new List<string>(str);
        }
    }
}
