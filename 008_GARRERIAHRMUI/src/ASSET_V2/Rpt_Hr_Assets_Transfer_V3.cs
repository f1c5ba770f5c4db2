/*
 * Prepares the data and parameter values for an asset transfer report built on TransactionOutput.
 * Given a dataset, the constructor works on a copy, adds receiving and depend department code and
 * name columns to the named table, and fills them by matching keys against the Hr_Department
 * table. Given only a key, it instead loads the Asset_Transfer row with that PK and IsUse equal to
 * 1 from the database. SetDataSource then binds the report to the local dataset and table name.
 * GetParameter answers report parameters from system variables, from employee lookups, and from a
 * text summary of old employees and departments built from DataTable.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using DevExpress.XtraEditors;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class Rpt_Hr_Assets_Transfer_V3 : TransactionOutput
    {
        /// <summary>
        /// Key of the transfer record. BindTable reads it only when it has no table to enrich, or
        /// when ds is null.
        /// </summary>
        private object pr_key;
        /// <summary>
        /// Dataset the report binds to. In the dataset constructor it holds a copy, so the columns
        /// BindTable adds never reach the caller's dataset.
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// Runs only the designer setup. pr_key and ds stay null and no data is loaded.
        /// </summary>
        public Rpt_Hr_Assets_Transfer_V3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the report from an in-memory dataset. The dataset must contain the tablename
        /// table and the Hr_Department table, because BindTable reads both from the copy.
        /// </summary>
        public Rpt_Hr_Assets_Transfer_V3(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, DataSet dataset, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, dataset.Tables[tablename], tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.ds = new DataSet();
            // DataSet.Copy duplicates both schema and rows, so changes made from here on apply to
            // the copy only.
            this.ds = dataset.Copy();
            InitializeComponent();
            // Passes the table taken from the copy, so BindTable takes its enrichment branch
            // rather than the database load.
            this.BindTable(this.ds.Tables[tablename]);

            // Order matters: the table must be enriched before the report binds to it, and
            // parameters are set last.
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Builds the report from the database. The base gets no table, and BindTable(null) loads
        /// the transfer record for pr_key.
        /// </summary>
        public Rpt_Hr_Assets_Transfer_V3(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename,
            string filename, int numberblank,object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.ds = new DataSet();
            InitializeComponent();
            // A null table sends BindTable straight to the database query.
            this.BindTable(null);
            this.SetDataSource();
            this.SetParameter();
        }

        private void BindTable(DataTable table)
        {
            string sql = string.Empty;
            DbCommand cmd = null;

            // A supplied table is enriched in place and the method returns. A null table, or a
            // null ds, falls through to the database load.
            if (table != null)
            {
                if (this.ds != null)
                {
                    DataColumn column;
                    // DataColumnCollection.Add throws on a duplicate column name, so this branch
                    // can run only once per table. Each new column defaults to an empty string, so
                    // an unmatched key leaves "" rather than DBNull.
                    column = new DataColumn("ReceiveDepartmentCode", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    table.Columns.Add(column);
                    column = new DataColumn("ReceiveDepartmentName", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    table.Columns.Add(column);
                    column = new DataColumn("ReceiveSectionCode", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    table.Columns.Add(column);
                    column = new DataColumn("ReceiveSectionName", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    table.Columns.Add(column);

                    column = new DataColumn("DependDepartmentCode", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    table.Columns.Add(column);
                    column = new DataColumn("DependDepartmentName", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    table.Columns.Add(column);
                    column = new DataColumn("DependSectionCode", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    table.Columns.Add(column);

                    // Deleted rows are skipped because reading their current values would throw.
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // Scans every department row with no early exit. If several rows share
                            // a PK, the last match wins. Both the department and the section keys
                            // are looked up in the same Hr_Department table.
                            foreach (DataRow drow in this.ds.Tables[HRMTables.Hr_Department].Rows)
                            {
                                if (row["ReceiveDepartmentPK"].ToString() == drow["PK"].ToString())
                                {
                                    row["ReceiveDepartmentCode"] = drow["DepartmentCode"];
                                }
                                if (row["ReceiveSectionPK"].ToString() == drow["PK"].ToString())
                                {
                                    row["ReceiveSectionCode"] = drow["DepartmentCode"];
                                }
                            }
                            // Second full pass, filling names with the same key matching used for
                            // the codes above.
                            foreach (DataRow drow in this.ds.Tables[HRMTables.Hr_Department].Rows)
                            {
                                if (row["ReceiveDepartmentPK"].ToString() == drow["PK"].ToString())
                                {
                                    row["ReceiveDepartmentName"] = drow["Name"];
                                }
                                if (row["ReceiveSectionPK"].ToString() == drow["PK"].ToString())
                                {
                                    row["ReceiveSectionName"] = drow["Name"];
                                }
                            }

                            // Matches DependDepartmentPK on both sides and stops at the first hit.
                            // DependDepartmentName and DependSectionCode are not filled anywhere
                            // in this method, so they keep their empty default.
                            foreach (DataRow drow in this.ds.Tables[HRMTables.Hr_Department].Rows)
                            {
                                if (row["DependDepartmentPK"].ToString() == drow["DependDepartmentPK"].ToString())
                                {
                                    row["DependDepartmentCode"] = drow["DependDepartmentCode"];
                                    break;
                                }
                            }
                        }
                    }
                    // Skips the database load, so the enrichment branch and the query never both
                    // run.
                    return;
                }
            }
            // A null pr_key loads nothing, which leaves ds without a table named tablename.
            if (this.pr_key != null)
            {
                // The key is sent as a bound parameter, not spliced into the SQL text.
                sql = "SELECT * FROM Asset_Transfer WHERE ISNULL([IsUse],0) = 1 AND [PK]=@PK";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                DbParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@PK";
                parameter.Value = this.pr_key.ToString();
                cmd.Parameters.Add(parameter);
                // Rows loaded here go into ds under tablename without the extra lookup columns
                // that the other branch adds.
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, tablename);
                table = this.ds.Tables[tablename];
            }
        }

        /// <summary>
        /// Binds the report to the local dataset. ds must already hold tablename, so this runs
        /// after BindTable.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = this.ds;
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Builds the multi-line text returned for HREMPLOYEELIST. It collects four distinct-key
        /// lists from the rows of DataTable: old employees, source departments, receiving
        /// departments and receiving sections.
        /// </summary>
        private string GetHREmployeeListString()
        {
            #region code
            string employeelist = string.Empty;
            string departmentlist = string.Empty;
            string departmentlist1 = string.Empty;
            string departmentlist2 = string.Empty;

            // Deleted rows are not filtered out in this loop.
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row["OldEmployeePK"].ToString().Trim().Length > 0)
                {
                    // The duplicate test is a substring search over the whole list text, dates
                    // included. For example, key 12 counts as already present once 123 has been
                    // added. An empty key is never added, because IndexOf of an empty string
                    // returns 0.
                    if (employeelist.IndexOf(row["OldEmployeePK"].ToString().Trim()) < 0)
                    {
                        if (StringUtils.IsNullOrEmpty(employeelist))
                        {
                            employeelist = row["OldEmployeePK"].ToString().Trim();
                        }
                        else
                        {
                            employeelist = StringUtils.BuildString(employeelist, Constants.ComaSeparator, row["OldEmployeePK"].ToString().Trim());
                        }

                        // The transfer date follows its employee key, after
                        // HRMConstants.NameSprerateCode, only when the first occurrence of that
                        // key has a non-null date.
                        string fromdate = string.Empty;
                        if (row["AssetTransferDate"] != null)
                        {
                            if (row["AssetTransferDate"] != DBNull.Value)
                            {
                                fromdate = Convert.ToDateTime(row["AssetTransferDate"]).ToShortDateString();
                                employeelist = StringUtils.BuildString(employeelist, HRMConstants.NameSprerateCode, fromdate);
                            }
                        }
                    }
                }
                // Source departments are listed the same way, each paired with the DecisionDate of
                // its first row.
                if (row["DepartmentPK"].ToString().Trim() != string.Empty)
                {
                    if (departmentlist.IndexOf(row["DepartmentPK"].ToString().Trim()) < 0)
                    {
                        if (StringUtils.IsNullOrEmpty(departmentlist))
                        {
                            departmentlist = row["DepartmentPK"].ToString().Trim();
                        }
                        else
                        {
                            departmentlist = StringUtils.BuildString(departmentlist, Constants.ComaSeparator, row["DepartmentPK"].ToString().Trim());
                        }

                        string decisiondate = string.Empty;
                        if (row["DecisionDate"] != null)
                        {
                            if (row["DecisionDate"] != DBNull.Value)
                            {
                                decisiondate = Convert.ToDateTime(row["DecisionDate"]).ToShortDateString();
                                departmentlist = StringUtils.BuildString(departmentlist, HRMConstants.NameSprerateCode, decisiondate);
                            }
                        }
                    }
                }
                // A DataRow indexer returns DBNull rather than null for a missing value, so the
                // DBNull test is what excludes empty keys. Receiving keys get no date.
                if (row["ReceiveDepartmentPK"] != null)
                {
                    if (row["ReceiveDepartmentPK"] != DBNull.Value)
                    {
                        // The trimmed key text is used both for the duplicate check and as the
                        // list entry.
                        if (departmentlist1.IndexOf(row["ReceiveDepartmentPK"].ToString().Trim()) < 0)
                        {
                            if (StringUtils.IsNullOrEmpty(departmentlist1))
                            {
                                departmentlist1 = row["ReceiveDepartmentPK"].ToString().Trim();
                            }
                            else
                            {
                                departmentlist1 = StringUtils.BuildString(departmentlist1, Constants.ComaSeparator, row["ReceiveDepartmentPK"].ToString().Trim());
                            }
                        }
                    }
                }
                if (row["ReceiveSectionPK"] != null)
                {
                    if (row["ReceiveSectionPK"] != DBNull.Value)
                    {
                        if (departmentlist2.IndexOf(row["ReceiveSectionPK"].ToString().Trim()) < 0)
                        {
                            if (StringUtils.IsNullOrEmpty(departmentlist2))
                            {
                                departmentlist2 = row["ReceiveSectionPK"].ToString().Trim();
                            }
                            else
                            {
                                departmentlist2 = StringUtils.BuildString(departmentlist2, Constants.ComaSeparator, row["ReceiveSectionPK"].ToString().Trim());
                            }
                        }
                    }
                }
            }

            // Only the employee list has its label prepended without a line break, so it always
            // comes first.
            if (employeelist.Length > 0)
            {
                employeelist = StringUtils.BuildString(this.LanguageSession.OldEmployee, employeelist);
            }

            // Each department list goes on its own line behind its label. With no employees, the
            // text therefore starts with a line break.
            if (departmentlist.Length > 0)
            {
                employeelist = StringUtils.BuildString(employeelist, Environment.NewLine, this.LanguageSession.DepartmentFrom, departmentlist);
            }
            if (departmentlist1.Length > 0)
            {
                employeelist = StringUtils.BuildString(employeelist, Environment.NewLine, this.LanguageSession.DepartmentTo, departmentlist1);
            }
            if (departmentlist2.Length > 0)
            {
                employeelist = StringUtils.BuildString(employeelist, Environment.NewLine, this.LanguageSession.SectionTo, departmentlist2);
            }
            return employeelist;
            #endregion
        }

        /// <summary>
        /// Maps a report parameter name to its text. Most names are read from SystemVars under the
        /// same key and trimmed, and SystemVars must hold an entry for each key read.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case HREmployeeReportParam.LANGUAGE: return this.GARRERIAMain.SystemVars[HREmployeeReportParam.LANGUAGE].ToString().Trim();

                case ASTAssetAllocationReportParams.COMPANYNAME: return this.GARRERIAMain.SystemVars[ASTAssetAllocationReportParams.COMPANYNAME].ToString().Trim();

                case ASTAssetAllocationReportParams.STRAPPROVEDBY: return this.GARRERIAMain.SystemVars[ASTAssetAllocationReportParams.STRAPPROVEDBY].ToString().Trim();

                case HREmployeeReportParam.BRANCH: return this.GARRERIAMain.SystemVars[HREmployeeReportParam.BRANCH].ToString().Trim();

                case HREmployeeReportParam.OLDEMPLOYEENAME: return this.GARRERIAMain.SystemVars[HREmployeeReportParam.OLDEMPLOYEENAME].ToString().Trim();

                case HREmployeeReportParam.OLDPOSITION: return this.GARRERIAMain.SystemVars[HREmployeeReportParam.OLDPOSITION].ToString().Trim();

                case HREmployeeReportParam.WORKFROMDATE: return this.GARRERIAMain.SystemVars[HREmployeeReportParam.WORKFROMDATE].ToString().Trim();

                // Looks up the employee's name from the key stored under EMPLOYEEPK.
                case HREmployeeReportParam.EMPLOYEENAME: return Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.GARRERIAMain.SystemVars[HREmployeeReportParam.EMPLOYEEPK].ToString().Trim());

                // Returns the position held on today's date, not on the transfer date.
                case HREmployeeReportParam.POSITION: return Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, this.GARRERIAMain.SystemVars[HREmployeeReportParam.EMPLOYEEPK].ToString().Trim(), DateTime.Today);

                case HREmployeeReportParam.HREMPLOYEELIST: return GetHREmployeeListString();

                // Joins message 9999, then day, month label, month number, year label and year
                // with Constants.ListSprerate. All of these come from the current system date.
                case HREmployeeReportParam.EXECUTIVEDATE:
                    {
                        string output = StringUtils.BuildString(this.GARRERIAMain.MsgManager[MessageID.Msg9999].ToString(), Constants.ListSprerate,
                                                    DateTime.Today.Day.ToString(), Constants.ListSprerate, this.LanguageSession.Month, Constants.ListSprerate,
                                                    DateTime.Today.Month.ToString(), Constants.ListSprerate, this.LanguageSession.Year, Constants.ListSprerate, DateTime.Today.Year.ToString());
                        return output;
                    }
            }
            // Unknown names get an empty string. This includes TITLE, which GetPrarameterList
            // declares but which has no case here.
            return "";
        }

        /// <summary>
        /// Declares the twelve parameter names of this report. GetParameter resolves all of them
        /// except TITLE. The index that ArrayList.Add returns is not used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameters = new ArrayList();
            int iValue;
            iValue = parameters.Add(HREmployeeReportParam.LANGUAGE);
            iValue = parameters.Add(ASTAssetAllocationReportParams.COMPANYNAME);
            iValue = parameters.Add(HREmployeeReportParam.OLDEMPLOYEENAME);
            iValue = parameters.Add(HREmployeeReportParam.OLDPOSITION);
            iValue = parameters.Add(ASTAssetAllocationReportParams.STRAPPROVEDBY);
            iValue = parameters.Add(HREmployeeReportParam.BRANCH);
            iValue = parameters.Add(HREmployeeReportParam.WORKFROMDATE);
            iValue = parameters.Add(HREmployeeReportParam.TITLE);
            iValue = parameters.Add(HREmployeeReportParam.EXECUTIVEDATE);
            iValue = parameters.Add(HREmployeeReportParam.EMPLOYEENAME);
            iValue = parameters.Add(HREmployeeReportParam.POSITION);
            iValue = parameters.Add(HREmployeeReportParam.HREMPLOYEELIST);
            return parameters;
        }
    }
}
