/*
 * Builds the data and named values for the HrWorkOnlineHtml HTML report. Each constructor stores
 * its inputs and then calls LoadData followed by LoadParameter. LoadData either uses
 * caller-supplied tables or queries HrWorkOnline by pr_key and/or a condition, fills in status
 * names, and then loads the HrCompany rows that match the first loaded record. GetParameter
 * answers each name that GetVarList lists, reading system variables, the first loaded record and a
 * chosen HrCompany row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Hr_Work_Online : TemplateHtm
    {
        /// <summary>
        /// When set, GetParameter takes the HrCompany row whose pr_key equals this row's pr_key,
        /// instead of the first HrCompany row.
        /// </summary>
        DataRow RowTranf;
        /// <summary>
        /// Empty by default. LoadData treats an empty string form as no key filter, yet always
        /// passes this value as the pr_key query parameter.
        /// </summary>
        public Object Pr_key = "";
        /// <summary>
        /// If the caller supplies a table with rows, LoadData skips the database query and uses
        /// that table as the report data.
        /// </summary>
        public DataTable Table = new DataTable();
        public DataTable Detail = new DataTable();
        /// <summary>
        /// When table has rows, no query against HrWorkOnline runs, and RowTranf later decides
        /// which company row supplies the company fields.
        /// </summary>
        public Rpt_Hr_Work_Online(GARRERIAMain garreriaMain, DataTable table,DataTable detail, DataRow RowTranf)
            : base(garreriaMain, "Rpt_Hr_Work_Online")
        {
            Report_File_Name = "HrWorkOnlineHtml";
            Table = table;
            Detail =detail;
            this.RowTranf = RowTranf;
            // Fields are assigned before this call because LoadData reads Table, Detail, Pr_key
            // and Condittion.
            LoadData();
            LoadParameter();
        }

        public Rpt_Hr_Work_Online(GARRERIAMain garreriaMain,Object pr_key)
            : base(garreriaMain, "Rpt_Hr_Work_Online")
        {
            Report_File_Name = "HrWorkOnlineHtml";
            Pr_key = pr_key;
            LoadData();
            LoadParameter();
        }


        public Rpt_Hr_Work_Online(GARRERIAMain garreriaMain, Object pr_key,DataRow RowTranf)
            : base(garreriaMain, "Rpt_Hr_Work_Online")
        {
            Report_File_Name = "HrWorkOnlineHtml";
            Pr_key = pr_key;
            this.RowTranf = RowTranf;
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Pr_key stays empty here, so LoadData filters only by the condition and puts WHERE 1=1 in
        /// front of it.
        /// </summary>
        public Rpt_Hr_Work_Online(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "Rpt_Hr_Work_Online")
        {
            Report_File_Name = "HrWorkOnlineHtml";
            Condittion = condition;
            LoadData();
            LoadParameter();
        }

        public override void LoadData()
        {
            string sql = ""; System.Data.Common.DbCommand cmd = null;
            // Caller-supplied rows take precedence; the status-name lookup below runs only on the
            // query path.
            if (Table.Rows.Count > 0)
            {
                mDataSet.Tables.Add(Table);
                DataTable = mDataSet.Tables[TableName];
                if (Detail.Rows.Count > 0)
                    mDataSet.Tables.Add(Detail);
            }
            else
            {
                sql = "SELECT * FROM [dbo].[HrWorkOnline]";
                // getCondition supplies the key filter text, which the pr_key parameter added
                // below is bound to.
                if (!Pr_key.ToString().Equals(string.Empty))
                    sql += GARRERIAMain.getCondition("pr_key");

                if (!Condittion.Equals(string.Empty))
                {
                    // WHERE 1=1 is needed only when no key filter already opened a WHERE clause,
                    // so the condition can always be appended as AND terms.
                    if (Pr_key.ToString().Equals(string.Empty))
                        sql += " WHERE 1=1";
                    // Only the all-lowercase and all-uppercase spellings of where become AND,
                    // anywhere in the text. For example, " WHERE Status=1" with no key gives
                    // "SELECT * FROM [dbo].[HrWorkOnline] WHERE 1=1 AND Status=1".
                    sql += Condittion.Replace("where", "AND").Replace("WHERE", "AND");
                }
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The parameter is added even when Pr_key is empty and no key filter was appended.
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.String, Pr_key);
                GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, TableName);
                DataTable = mDataSet.Tables[TableName];

                // Lookup table used to turn each record's ICheckStatus code into a display name in
                // ICheckStatusValue.
                DataTable JobTranStatus = JobOfferManagement.Job_Tran_Status.LeftJoin(this.GARRERIAMain);
                foreach (DataRow rows in DataTable.Rows)
                {
                    // Rows.Find searches by the table's primary key, so the status table must have
                    // one. A status with no match keeps its existing ICheckStatusValue.
                    var row = JobTranStatus.Rows.Find(rows["ICheckStatus"].ToString());
                    if(row!=null)
                    {
                        rows["ICheckStatusValue"] = row["name"];
                    }
                }

                if(Detail.Rows.Count>0)
                {
                    mDataSet.Tables.Add(Detail);
                }
            }
            // Company rows are fetched only for the first record's pui_Company and pn_Company,
            // even when several records were loaded.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow drow = mDataSet.Tables[mTableName].Rows[0];
                sql = string.Format("select * from HrCompany where 1=1 {0}", GARRERIAMain.getCondition("HrCompany", drow["pui_Company"], drow["pn_Company"]));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, "HrCompany");
            }
        }

        /// <summary>
        /// Returns the text for one report variable name. The company name, the address, the first
        /// loaded record and the chosen HrCompany row are resolved on every call before the switch
        /// picks the value.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string Company = "";
            try
            {
                // A missing variable or a failed conversion is swallowed and leaves the name
                // empty. Trailing § characters are stripped.
                Company = GARRERIAMain.SystemVars["Ten_Cong_Ty_HRM"].ToString().TrimEnd(new char[] { '§' });
            }
            catch (Exception ex) { }

            string CompanyAddr = "";
            try
            {
                CompanyAddr = GARRERIAMain.SystemVars["Dia_Chi_Cong_Ty_HRM"].ToString().TrimEnd(new char[] { '§' });
            }
            catch (Exception ex) { }

            DataRow rrow = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
                rrow = mDataSet.Tables[mTableName].Rows[0];

            DataRow row = null;
            // With RowTranf, the company row is matched on its pr_key. If nothing matches, row
            // stays null and the company fields return empty.
            if (RowTranf != null)
            {
                if (mDataSet.Tables.Contains("HrCompany") && mDataSet.Tables["HrCompany"].Rows.Count > 0)
                {
                    var rows = mDataSet.Tables["HrCompany"].Select(String.Format("pr_key=N'{0}'",RowTranf["pr_key"]));
                    if (rows.Length != 0)
                    {
                        row = rows[0];
                    }
                }
            }
            else
            if (mDataSet.Tables.Contains("HrCompany") && mDataSet.Tables["HrCompany"].Rows.Count > 0)
                row = mDataSet.Tables["HrCompany"].Rows[0];

            switch (paraname)
            {
                case "Var01":
                    // These system-variable cases are trimmed and have no try/catch, unlike the
                    // company name and address reads above.
                    return (GARRERIAMain.SystemVars["Var01"]).ToString().Trim();
                case "CompanyNameDepartment":
                    return (GARRERIAMain.SystemVars["Ten_Cong_Ty_HRM"]).ToString().Trim();
                case "ReportDate":
                    return (GARRERIAMain.SystemVars["SYS_TODATE"]).ToString().Trim();
                case "Var04":
                    return (GARRERIAMain.SystemVars["SysVar04"]).ToString().Trim();
                case "Var05":
                    return (GARRERIAMain.SystemVars["SysVar05"]).ToString().Trim();
                case "mp_department_name":
                    return (GARRERIAMain.SystemVars["mp_department_name"]).ToString().Trim();
                case "Pr_key":
                    return (GARRERIAMain.SystemVars["Pr_key"]).ToString().Trim();
                case "Var08":
                    if (rrow != null)
                    {
                        // Var08 and Var09 give the same value: the company name text followed by
                        // the first record's pr_key. For example, "Co" and key 15 give "Co15".
                        string url = Company + "" + rrow["pr_key"].ToString();
                        return "" + url + "";
                    }
                    else
                        return "";
                case "Var09":
                    if (rrow != null)
                    {
                        string url = Company + "" + rrow["pr_key"].ToString();
                        return "" + url + "";
                    }
                    else
                        return "";
                case "Var10":
                    if (rrow != null)
                    {
                        // Only the address and key are URL-escaped, not the company prefix. For
                        // example, address "Main St" with key 7 becomes "Main%20St7".
                        string address = Uri.EscapeDataString(CompanyAddr + "" + rrow["pr_key"].ToString());
                        string url = Company + "" + address;
                        return "" + url + "";
                    }
                    else
                        return "";
                case "pn_Company":
                    // This case and the ones after it read columns of the chosen HrCompany row and
                    // return empty when no row was found.
                    if (row != null)
                    {
                        return row["pn_Company"].ToString();
                    }
                    else
                        return string.Empty;
                case "pn_CompanyPath":
                    if (row != null)
                    {
                        return row["pn_CompanyPath"].ToString();
                    }
                    else
                        return string.Empty;
                case "pm_JobPosition":
                    if (row != null)
                    {
                        return row["pm_JobPosition"].ToString();
                    }
                    else
                        return string.Empty;
                case "pm_idno":
                    if (row != null)
                    {
                        return row["pm_idno"].ToString();
                    }
                    else
                        return string.Empty;
                case "pm_note":
                    if (row != null)
                    {
                        return row["pm_note"].ToString();
                    }
                    else
                        return string.Empty;
                case "pm_UpdateDate":
                    if (row != null)
                    {
                        return row["pm_UpdateDate"].ToString();
                    }
                    else
                        return string.Empty;
                case "pm_CreateDate":
                    if (row != null)
                    {
                        return row["pm_CreateDate"].ToString();
                    }
                    else
                        return string.Empty;
                case "Var18":
                    if (row != null)
                    {
                        return row["Var18"].ToString();
                    }
                    else
                        return string.Empty;
                case "Var19":
                    if (row != null)
                    {
                        return row["Var19"].ToString();
                    }
                    else
                        return string.Empty;
                case "Var20":
                    if (row != null)
                    {
                        return row["Var20"].ToString();
                    }
                    else
                        return string.Empty;
                // A name outside GetVarList falls through to an empty string.
                default: return "";
            }
        }

        /// <summary>
        /// Each of the 20 names here has a matching case in GetParameter. A new list is built on
        /// every call, so callers may change it freely.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] arr = new string[] { 
                "Var01",
                "CompanyNameDepartment",
                "ReportDate",
                "Var04",
                "Var05",
                "mp_department_name",
                "Pr_key",
                "Var08",
                "Var09",
                "Var10",
                "pn_Company",
                "pn_CompanyPath",
                "pm_JobPosition" ,
                "pm_idno" ,
                "pm_note" ,
                "pm_UpdateDate" ,
                "pm_CreateDate" ,
                "Var18",
                "Var19",
                "Var20"
                 };
            return new List<string>(arr);
        }

    }
}
