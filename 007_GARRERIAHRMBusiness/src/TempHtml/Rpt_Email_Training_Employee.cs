/*
 * Loads the employees who pass a fixed status filter into a named table for an HTML email
 * template, each with a department name, and supplies template variables from system settings.
 * Every constructor stores its key or condition and then calls LoadData before LoadParameter, so
 * the query runs during construction. Unlike the training request query, the key filter and a
 * caller's condition can both apply, because each is appended after a fixed WHERE clause.
 * GetVarList names the template variables and GetParameter returns the value for each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Training_Employee : TemplateHtm
    {
        public bool Is_Cross = false;
        /// <summary>
        /// Starts as an empty string, which LoadData treats the same as null: no key filter is
        /// added and the parameter gets DBNull.
        /// </summary>
        public object Pr_key = string.Empty;

        public Rpt_Email_Training_Employee(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Rpt_Email_Training_Employee")
        {
            Report_File_Name = "Rpt_Email_Training_Employee";
            Pr_key = pr_key;
            LoadData();
            LoadParameter();
        }

        public Rpt_Email_Training_Employee(GARRERIAMain garreriaMain, object pr_key, bool is_cross) : base(garreriaMain, "Rpt_Email_Training_Employee")
        {
            Report_File_Name = "Rpt_Email_Training_Employee";
            Pr_key = pr_key;
            Is_Cross = is_cross;
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Pr_key stays empty here, so only the fixed status filter and the given condition limit
        /// the rows.
        /// </summary>
        public Rpt_Email_Training_Employee(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "Rpt_Email_Training_Employee")
        {
            Report_File_Name = "Rpt_Email_Training_Employee";
            Condittion = condition;
            LoadData();
            LoadParameter();
        }

        override public void LoadData()
        {
            var sqlString = string.Empty;
            // Keeps employees whose CURRENT_STATUS is null, '1' or '7'. It drops a row only when
            // IS_PROBATION is 1 and IS_WORKING is 0 together. For example, probation 1 with
            // working 1 passes on the second test, while probation 1 with working 0 fails both
            // tests. With a left join, an employee with no matching department is still returned,
            // with depart_name null.
            sqlString = @"select e.* ,d.depart_name from hrm_emp_general e       
left join cat_depart d on d.pr_key=e.dept_key
where 
    (CURRENT_STATUS IS NULL OR CURRENT_STATUS = '1' OR CURRENT_STATUS = '7') 
    AND (ISNULL(IS_PROBATION, '') != 1 OR ISNULL(IS_WORKING, '') != 0)";

            // The key filter begins with AND because the base query already has a WHERE clause.
            if (Pr_key != null)
            {
                if (!string.IsNullOrEmpty(Pr_key.ToString()))
                {
                     sqlString = sqlString + " and e.pr_key=@pr_key";
                }
            }

            // The condition is appended after any key filter with no separator. It must therefore
            // start with its own space and an AND or OR, and must not contain ORDER BY, because
            // the sort is added next.
            if (!string.IsNullOrEmpty(Condittion))
            { 
                sqlString = sqlString + Condittion;
            }
            
            // The sort is appended last so that it follows every filter, listing the highest EMPNO
            // first.
            sqlString = sqlString + " ORDER BY EMPNO DESC";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // The parameter is added even when the SQL has no @pr_key; without a key it carries
            // DBNull.
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Int64, (Pr_key == null || string.IsNullOrEmpty(Pr_key.ToString())) ? DBNull.Value : Pr_key);

            // Results fill mDataSet under TableName, and DataTable then refers to that same table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, TableName);

            DataTable = mDataSet.Tables[TableName];

        }

        /// <summary>
        /// Returns one template variable from the system variables, trimmed. The name 'masterkey'
        /// reads the 'master_key' entry, and any name not listed returns an empty string.
        /// </summary>
        override public string GetParameter(string paraname)
        {
            var cm = this.GARRERIAMain.SystemVars["configcode"].ToString();
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow row = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {                    
                case "matrung":                        
                    return this.GARRERIAMain.SystemVars["matrung"].ToString().Trim();
                case "masterkey":
                    return this.GARRERIAMain.SystemVars["master_key"].ToString().Trim();
                case "divcode":
                    return this.GARRERIAMain.SystemVars["divcode"].ToString().Trim();
                case "section":
                    return this.GARRERIAMain.SystemVars["section"].ToString().Trim();
                case "branch":
                    return this.GARRERIAMain.SystemVars["branch"].ToString().Trim();
                case "dept":
                    return this.GARRERIAMain.SystemVars["dept"].ToString().Trim();
                case "pos":
                    return this.GARRERIAMain.SystemVars["pos"].ToString().Trim();
            }
            return "";
        }

        override public List<string> GetVarList()
        {
            // These seven names match the cases in GetParameter one for one, so a variable added
            // to one list must be added to the other.
            var TempStringArray = new string[7];
            TempStringArray[0] = "matrung";
            TempStringArray[1] = "masterkey";
            TempStringArray[2] = "divcode";
            TempStringArray[3] = "section";
            TempStringArray[4] = "branch";
            TempStringArray[5] = "dept";
            TempStringArray[6] = "pos";
            return new List<string>(TempStringArray);
        }
    }
}
