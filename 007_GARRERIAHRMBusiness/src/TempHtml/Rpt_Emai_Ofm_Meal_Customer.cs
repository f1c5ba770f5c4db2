/*
 * Builds the data and named values for an HTML meal-customer email report. Each constructor sets
 * the template file name and one filter source (a key, a supplied table or a condition), then
 * calls InitData to fill the shared mDataSet before LoadParameter, so the data is present before
 * any values are read. GetVarList names the parameters, and GetParameter returns a value for each.
 * Most values come from system variables, and two label entries are built from the first data row.
 */
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Emai_Ofm_Meal_Customer : TemplateHtm
    {
        /// <summary>
        /// Defaults to an empty string so that, when the condition constructor leaves it unset,
        /// InitData skips the key filter.
        /// </summary>
        public object Pr_key = string.Empty;

        public Rpt_Emai_Ofm_Meal_Customer(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Rpt_Emai_Ofm_Meal_Customer")
        {
            Report_File_Name = "Rpt_Emai_Ofm_Meal_Customer.htm";
            Pr_key = pr_key;
            InitData();
            LoadParameter();
        }
        public Rpt_Emai_Ofm_Meal_Customer(GARRERIAMain garreriaMain, DataTable dt, string pr_key)
            : base(garreriaMain, "Rpt_Emai_Ofm_Meal_Customer")
        {
            Pr_key = pr_key;
            Report_File_Name = "Rpt_Emai_Ofm_Meal_Customer.htm";
            // Copy keeps the table name, so renaming first makes the copy carry the report's name
            // when it is added to mDataSet.
            dt.TableName = "Rpt_Emai_Ofm_Meal_Customer";
            // A copy has no owning DataSet, so it can be added to mDataSet even if the caller's
            // table already belongs to another one.
            InitData(dt.Copy());
            LoadParameter();
        }
        public Rpt_Emai_Ofm_Meal_Customer(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "Rpt_Emai_Ofm_Meal_Customer")
        {
            Report_File_Name = "Rpt_Emai_Ofm_Meal_Customer.htm";
            Condittion = condition;
            InitData();
            LoadParameter();
        }


        /// <summary>
        /// Khởi tạo load dữ liệu
        /// </summary>
        private void InitData(DataTable dt = null)
        {
            // A null table or one with no rows falls through to the stored procedure, so an empty
            // supplied table is replaced by a query.
            if (dt != null && dt.Rows.Count > 0)
            {
                // If a table with this name is already present, it is kept and the supplied copy
                // is discarded.
                if (mDataSet.Tables.IndexOf(TableName) < 0)
                {
                    mDataSet.Tables.Add(dt);
                }
            }
            else
            {
                string strSQL = "exec spHRMemail_HrOfficeMealCustomer";
                if (!string.IsNullOrEmpty(Condittion))
                {
                    strSQL = Funtion.AddFilter(strSQL, "WHERE", Condittion);
                }
                // Both filters can apply: the condition is added first, then the key list. The key
                // string goes through PopulateString before it is placed inside IN (...).
                if (!string.IsNullOrEmpty(Pr_key.ToString()))
                {
                    strSQL = Funtion.AddFilter(strSQL, "WHERE", $"c.Pr_key IN ({Functions.PopulateString(Pr_key.ToString())})");
                }

                var objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(objCmd, mDataSet, TableName);
            }
            // Whichever path ran, DataTable ends up pointing at the table held in mDataSet.
            DataTable = mDataSet.Tables[TableName];
        }


        #region LoadParam
        /// <summary>
        /// Nạp dữ liệu 
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string dtfrm = this.GARRERIAMain.SystemVars.GetSystemVar("FULLDATEFORMAT").ToString();
            DataRow dr = null;
            // dr stays null when there are no rows, and only the two label cases read it.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
                dr = mDataSet.Tables[mTableName].Rows[0];

            switch (paraname)
            {
                case "CHUGACH_FONT":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("CHUGACH_FONT").ToString().Trim();
                case "Department":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("cDept").ToString().Trim();
                case "Department_name":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("cDeptN").ToString().Trim();
                case "WorkDate":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("sys_date").ToString().Trim();
                case "EXTRA_PARAM_1":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("EXTRA_KEY_1").ToString().Trim();
                case "TP_PAGE_SETTING":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("TP_PAGE_SETTING").ToString().Trim();
                case "EXTRA_PARAM_2":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("EXTRA_PARAM_2").ToString().Trim();
                case "LBL_Department":
                    // The label markup is assembled from fixed fragments, the date format,
                    // COLUMN_1 of the first row and localized text with a fallback default.
                    return "{HTML_PART_1}" + dtfrm + "{HTML_PART_2}" + dr["COLUMN_1"].ToString() + "{HTML_PART_3}"
                        + this.GARRERIAMain.ResourceManager.GetLocalizedText("LBL_Department", "{RES_DEFAULT_1}") + "{HTML_PART_4}";
                case "LBL_TNS":
                    // Same shape as LBL_Department, but with a different second fragment and
                    // resource key.
                    return "{HTML_PART_1}" + dtfrm + "{HTML_PART_5}" + dr["COLUMN_1"].ToString() + "{HTML_PART_3}"
                        + this.GARRERIAMain.ResourceManager.GetLocalizedText("LBL_TNS", "{RES_DEFAULT_2}") + "{HTML_PART_4}";
                default:
                    // Unlisted names yield an empty string rather than an error.
                    return "";
            }
        }
        #endregion

        #region LoadParam
        /// <summary>
        /// Nạp dữ liệu 
        /// </summary>
        public override List<string> GetVarList()
        {
            // Each of these nine names has a matching case in GetParameter, so adding a parameter
            // means changing both methods.
            string[] par = new string[]
            {
                "CHUGACH_FONT",
                "Department",
                "Department_name",
                "WorkDate",
                "EXTRA_PARAM_1",
                "TP_PAGE_SETTING",
                "EXTRA_PARAM_2",
                "LBL_Department",
                "LBL_TNS"
            };

            return new List<string>(par);
        }
        #endregion

    }
}
