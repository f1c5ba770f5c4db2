/*
 * Builds a report of per-day item quantities over a date range, one row per organization,
 * time-keeping value, item and employee. The full constructor stores its filters in fields, then
 * calls LoadData to fill the PR_ITEM_Report table, SetDataSource to bind the shared DataSet, and
 * then SetParameter. LoadData picks one of two nearly identical SQL texts, depending on the length
 * of employee_id, and binds the stored fields as query parameters. GetPrarameterList names the
 * report parameters that GetParameter answers from system variables, localized words and the
 * stored dates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Report output over the PR_ITEM data, built on the base TransactionOutput form. All filter
    /// state lives in the private fields below, which the full constructor sets before any query
    /// runs.
    /// </summary>
    public class Rpt_Pr_ItemOutPut : GARRERIA.Base.Forms.TransactionOutput
    {
        DataSet ds;
        /// <summary>
        /// Designer container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Start of the date range, taken from daystart. It is the lower bound of the day_in
        /// BETWEEN filter and gives the month shown in PERIOD.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the date range, taken from dayend. It is the upper bound of the BETWEEN filter
        /// and gives the year shown in PERIOD.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        private string item_id = string.Empty;
        /// <summary>
        /// Matched with LIKE, so any wildcard characters in the value widen the match. Without them
        /// it acts as an equality test.
        /// </summary>
        private string pr_organization_id = string.Empty;
        /// <summary>
        /// Its length chooses the query branch in LoadData. Only the longer-than-36 branch binds
        /// it, as an exclusion.
        /// </summary>
        private string employee_id = string.Empty;
        /// <summary>
        /// Matched with LIKE against the time-keeping value code, the same way as
        /// pr_organization_id.
        /// </summary>
        private string timeKeepingType = string.Empty;
        /// <summary>
        /// Parameterless constructor that only builds the designer container. The filter fields
        /// keep their defaults (today and empty strings), and no data is loaded.
        /// </summary>
        public Rpt_Pr_ItemOutPut() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies every filter into its field before calling LoadData, because the query reads only
        /// the fields. SetDataSource then binds the DataSet that LoadData has just created or
        /// filled. The table handed to the base constructor is passed with a null second argument.
        /// </summary>
        public Rpt_Pr_ItemOutPut(GARRERIAMain garreriaMain, DataTable datatable, string timeKeepingType, string tablename,
            string filename, int numberblank, string item_id, string pr_organization_id, string employee_id, DateTime daystart, DateTime dayend)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            this.reportOptionTwo = daystart;
            this.reportPeriodDate = dayend;
            this.item_id = item_id;
            this.pr_organization_id = pr_organization_id;
            this.employee_id = employee_id;
            this.timeKeepingType = timeKeepingType;
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Binds the report to the whole DataSet and selects the member named by tablename.
        /// LoadData always fills a table named PR_ITEM_Report, so the rows reach the report through
        /// the member only when tablename names that table.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = DataSet;
            DataMember = tablename;
        }

        /// <summary>
        /// Creates the DataSet on first use and reuses it afterwards, so repeated calls refill the
        /// same table object. The query sums each day column over the rows in the date range that
        /// match the organization, item and time-keeping filters.
        /// </summary>
        public void LoadData()
        {
            if (DataSet == null)
            {
                DataSet = new DataSet("PR_ITEM_Report");
            }

            DbCommand cmd;
            string sql = string.Empty;
            // When employee_id is longer than 36 characters, this branch adds a condition that
            // drops rows whose employee_id equals the whole string. Shorter values, including
            // empty, take the else branch, where employee_id is not bound at all and no employee
            // filter applies. For example, a 36-character value goes to the else branch.
            if(employee_id.Length > 36)
            {
                // Each In_Quantity_n column sums, over the grouped rows, quantity_n plus
                // Work_Hours_n rounded to a whole number, with nulls counted as 0. Example: a row
                // with quantity 2 and work hours 3.6 gives 2 + 4 = 6; two such rows in a group
                // give 12. The time-keeping value table is left-joined, but the LIKE test in WHERE
                // is not true for a missing code, so rows without a match are left out. GROUP BY
                // gives one row per organization, time-keeping value, item and employee with its
                // department.
                string[] dt_Report = {
                            "Select pr_item.pr_organization_id,pr_organization.code,pr_organization.name,pr_item.time_keeping_value_id,ec_pr_time_keeping_value.time_keeping_value_code, ",
                            "ec_pr_time_keeping_value.time_keeping_value_name,pr_item.item_id,ec_employee.employee_code,ec_employee.employee_name, ",
                            "ec_employee.identity_no,ec_employee.department_id,ec_department.department_code, ",
                            "ec_department.department_name,pr_item.employee_id,SUM(COALESCE(pr_item.quantity_1,0) + Round(COALESCE(Pr_Item.Work_Hours_1,0),0)) As In_Quantity_1,SUM(COALESCE(pr_item.quantity_2,0) + Round(COALESCE(Pr_Item.Work_Hours_2,0),0)) As In_Quantity_2,SUM(COALESCE(pr_item.quantity_3,0) + Round(COALESCE(Pr_Item.Work_Hours_3,0),0)) As In_Quantity_3, ",
                            "SUM(COALESCE(pr_item.quantity_4,0) + Round(COALESCE(Pr_Item.Work_Hours_4,0),0)) As In_Quantity_4,SUM(COALESCE(pr_item.quantity_5,0) + Round(COALESCE(Pr_Item.Work_Hours_5,0),0)) As In_Quantity_5,SUM(COALESCE(pr_item.quantity_6,0) + Round(COALESCE(Pr_Item.Work_Hours_6,0),0)) As In_Quantity_6, ",
                            "SUM(COALESCE(pr_item.quantity_7,0) + Round(COALESCE(Pr_Item.Work_Hours_7,0),0)) As In_Quantity_7,SUM(COALESCE(pr_item.quantity_8,0) + Round(COALESCE(Pr_Item.Work_Hours_8,0),0)) As In_Quantity_8,SUM(COALESCE(pr_item.quantity_9,0) + Round(COALESCE(Pr_Item.Work_Hours_9,0),0)) As In_Quantity_9, ",
                            "SUM(COALESCE(pr_item.quantity_10,0) + Round(COALESCE(Pr_Item.Work_Hours_10,0),0)) As In_Quantity_10,SUM(COALESCE(pr_item.quantity_11,0) + Round(COALESCE(Pr_Item.Work_Hours_11,0),0)) As In_Quantity_11,SUM(COALESCE(pr_item.quantity_12,0) + Round(COALESCE(Pr_Item.Work_Hours_12,0),0)) As In_Quantity_12, ",
                            "SUM(COALESCE(pr_item.quantity_13,0) + Round(COALESCE(Pr_Item.Work_Hours_13,0),0)) As In_Quantity_13,SUM(COALESCE(pr_item.quantity_14,0) + Round(COALESCE(Pr_Item.Work_Hours_14,0),0)) As In_Quantity_14,SUM(COALESCE(pr_item.quantity_15,0) + Round(COALESCE(Pr_Item.Work_Hours_15,0),0)) As In_Quantity_15, ",
                            "SUM(COALESCE(pr_item.quantity_16,0) + Round(COALESCE(Pr_Item.Work_Hours_16,0),0)) As In_Quantity_16,SUM(COALESCE(pr_item.quantity_17,0) + Round(COALESCE(Pr_Item.Work_Hours_17,0),0)) As In_Quantity_17,SUM(COALESCE(pr_item.quantity_18,0) + Round(COALESCE(Pr_Item.Work_Hours_18,0),0)) As In_Quantity_18, ",
                            "SUM(COALESCE(pr_item.quantity_19,0) + Round(COALESCE(Pr_Item.Work_Hours_19,0),0)) As In_Quantity_19,SUM(COALESCE(pr_item.quantity_20,0) + Round(COALESCE(Pr_Item.Work_Hours_20,0),0)) As In_Quantity_20,SUM(COALESCE(pr_item.quantity_21,0) + Round(COALESCE(Pr_Item.Work_Hours_21,0),0)) As In_Quantity_21, ",
                            "SUM(COALESCE(pr_item.quantity_22,0) + Round(COALESCE(Pr_Item.Work_Hours_22,0),0)) As In_Quantity_22,SUM(COALESCE(pr_item.quantity_23,0) + Round(COALESCE(Pr_Item.Work_Hours_23,0),0)) As In_Quantity_23,SUM(COALESCE(pr_item.quantity_24,0) + Round(COALESCE(Pr_Item.Work_Hours_24,0),0)) As In_Quantity_24, ",
                            "SUM(COALESCE(pr_item.quantity_25,0) + Round(COALESCE(Pr_Item.Work_Hours_25,0),0)) As In_Quantity_25,SUM(COALESCE(pr_item.quantity_26,0) + Round(COALESCE(Pr_Item.Work_Hours_26,0),0)) As In_Quantity_26,SUM(COALESCE(pr_item.quantity_27,0) + Round(COALESCE(Pr_Item.Work_Hours_27,0),0)) As In_Quantity_27, ",
                            "SUM(COALESCE(pr_item.quantity_28,0) + Round(COALESCE(Pr_Item.Work_Hours_28,0),0)) As In_Quantity_28,SUM(COALESCE(pr_item.quantity_29,0) + Round(COALESCE(Pr_Item.Work_Hours_29,0),0)) As In_Quantity_29,SUM(COALESCE(pr_item.quantity_30,0) + Round(COALESCE(Pr_Item.Work_Hours_30,0),0)) As In_Quantity_30, ",
                            "SUM(COALESCE(pr_item.quantity_31,0) + Round(COALESCE(Pr_Item.Work_Hours_31,0),0)) As In_Quantity_31 ",
                            "from pr_item ",
                            "Left join pr_organization on pr_item.pr_organization_id = pr_organization.pr_organization_id ",
                            "Left join ec_pr_time_keeping_value on pr_item.time_keeping_value_id = ec_pr_time_keeping_value.time_keeping_value_id ",
                            "left join ec_employee on pr_item.employee_id = ec_employee.employee_id ",
                            "left join ec_department on ec_employee.department_id = ec_department.department_id ",
                            "Where PR_Item.day_in between ",
                            GARRERIAMain.BuildParameterName("startdate"),
                            " and ",
                            GARRERIAMain.BuildParameterName("enddate"),
                            " And pr_item.pr_organization_id Like ",
                            GARRERIAMain.BuildParameterName("pr_organization"),
                            " And pr_item.employee_id <> ",
                            GARRERIAMain.BuildParameterName("employee"),
                            " And PR_item.item_id = ",
                            GARRERIAMain.BuildParameterName("item_id"),
                            " And ec_pr_time_keeping_value.time_keeping_value_code Like ",
                            GARRERIAMain.BuildParameterName("time_keeping_type"),
                            " Group by pr_item.pr_organization_id,pr_organization.code,pr_organization.name,pr_item.time_keeping_value_id,ec_pr_time_keeping_value.time_keeping_value_code, " +
                            "ec_pr_time_keeping_value.time_keeping_value_name,pr_item.item_id,ec_employee.employee_code,ec_employee.employee_name, " +
                            "ec_employee.identity_no,ec_employee.department_id,ec_department.department_code,ec_department.department_name,pr_item.employee_id "
                        };

                // string.Concat joins the pieces with no separator, so every piece carries its own
                // leading or trailing space to keep the SQL keywords apart.
                sql = string.Concat(dt_Report);


                // The placeholder names built with BuildParameterName above match the names given
                // to AddInParameter here.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Both bounds are bound as DbType.Date, and BETWEEN includes both end days.
                GARRERIAMain.DbMain.AddInParameter(cmd, "startdate", DbType.Date, reportOptionTwo);
                GARRERIAMain.DbMain.AddInParameter(cmd, "enddate", DbType.Date, reportPeriodDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "item_id", DbType.String, item_id);
                // Bound only in this branch, because only this SQL text has the employee
                // placeholder.
                GARRERIAMain.DbMain.AddInParameter(cmd, "employee", DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "time_keeping_type", DbType.String, timeKeepingType);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_organization", DbType.String, pr_organization_id);
            }
            else
            {
                // Same SELECT, joins and GROUP BY as the other branch, but without the employee
                // condition. The two texts must be kept in step when columns or filters change.
                string[] dt_Report = {
                            "Select pr_item.pr_organization_id,pr_organization.code,pr_organization.name,pr_item.time_keeping_value_id,ec_pr_time_keeping_value.time_keeping_value_code, ",
                            "ec_pr_time_keeping_value.time_keeping_value_name,pr_item.item_id,ec_employee.employee_code,ec_employee.employee_name, ",
                            "ec_employee.identity_no,ec_employee.department_id,ec_department.department_code, ",
                            "ec_department.department_name,pr_item.employee_id,SUM(COALESCE(pr_item.quantity_1,0) + Round(COALESCE(Pr_Item.Work_Hours_1,0),0)) As In_Quantity_1,SUM(COALESCE(pr_item.quantity_2,0) + Round(COALESCE(Pr_Item.Work_Hours_2,0),0)) As In_Quantity_2,SUM(COALESCE(pr_item.quantity_3,0) + Round(COALESCE(Pr_Item.Work_Hours_3,0),0)) As In_Quantity_3, ",
                            "SUM(COALESCE(pr_item.quantity_4,0) + Round(COALESCE(Pr_Item.Work_Hours_4,0),0)) As In_Quantity_4,SUM(COALESCE(pr_item.quantity_5,0) + Round(COALESCE(Pr_Item.Work_Hours_5,0),0)) As In_Quantity_5,SUM(COALESCE(pr_item.quantity_6,0) + Round(COALESCE(Pr_Item.Work_Hours_6,0),0)) As In_Quantity_6, ",
                            "SUM(COALESCE(pr_item.quantity_7,0) + Round(COALESCE(Pr_Item.Work_Hours_7,0),0)) As In_Quantity_7,SUM(COALESCE(pr_item.quantity_8,0) + Round(COALESCE(Pr_Item.Work_Hours_8,0),0)) As In_Quantity_8,SUM(COALESCE(pr_item.quantity_9,0) + Round(COALESCE(Pr_Item.Work_Hours_9,0),0)) As In_Quantity_9, ",
                            "SUM(COALESCE(pr_item.quantity_10,0) + Round(COALESCE(Pr_Item.Work_Hours_10,0),0)) As In_Quantity_10,SUM(COALESCE(pr_item.quantity_11,0) + Round(COALESCE(Pr_Item.Work_Hours_11,0),0)) As In_Quantity_11,SUM(COALESCE(pr_item.quantity_12,0) + Round(COALESCE(Pr_Item.Work_Hours_12,0),0)) As In_Quantity_12, ",
                            "SUM(COALESCE(pr_item.quantity_13,0) + Round(COALESCE(Pr_Item.Work_Hours_13,0),0)) As In_Quantity_13,SUM(COALESCE(pr_item.quantity_14,0) + Round(COALESCE(Pr_Item.Work_Hours_14,0),0)) As In_Quantity_14,SUM(COALESCE(pr_item.quantity_15,0) + Round(COALESCE(Pr_Item.Work_Hours_15,0),0)) As In_Quantity_15, ",
                            "SUM(COALESCE(pr_item.quantity_16,0) + Round(COALESCE(Pr_Item.Work_Hours_16,0),0)) As In_Quantity_16,SUM(COALESCE(pr_item.quantity_17,0) + Round(COALESCE(Pr_Item.Work_Hours_17,0),0)) As In_Quantity_17,SUM(COALESCE(pr_item.quantity_18,0) + Round(COALESCE(Pr_Item.Work_Hours_18,0),0)) As In_Quantity_18, ",
                            "SUM(COALESCE(pr_item.quantity_19,0) + Round(COALESCE(Pr_Item.Work_Hours_19,0),0)) As In_Quantity_19,SUM(COALESCE(pr_item.quantity_20,0) + Round(COALESCE(Pr_Item.Work_Hours_20,0),0)) As In_Quantity_20,SUM(COALESCE(pr_item.quantity_21,0) + Round(COALESCE(Pr_Item.Work_Hours_21,0),0)) As In_Quantity_21, ",
                            "SUM(COALESCE(pr_item.quantity_22,0) + Round(COALESCE(Pr_Item.Work_Hours_22,0),0)) As In_Quantity_22,SUM(COALESCE(pr_item.quantity_23,0) + Round(COALESCE(Pr_Item.Work_Hours_23,0),0)) As In_Quantity_23,SUM(COALESCE(pr_item.quantity_24,0) + Round(COALESCE(Pr_Item.Work_Hours_24,0),0)) As In_Quantity_24, ",
                            "SUM(COALESCE(pr_item.quantity_25,0) + Round(COALESCE(Pr_Item.Work_Hours_25,0),0)) As In_Quantity_25,SUM(COALESCE(pr_item.quantity_26,0) + Round(COALESCE(Pr_Item.Work_Hours_26,0),0)) As In_Quantity_26,SUM(COALESCE(pr_item.quantity_27,0) + Round(COALESCE(Pr_Item.Work_Hours_27,0),0)) As In_Quantity_27, ",
                            "SUM(COALESCE(pr_item.quantity_28,0) + Round(COALESCE(Pr_Item.Work_Hours_28,0),0)) As In_Quantity_28,SUM(COALESCE(pr_item.quantity_29,0) + Round(COALESCE(Pr_Item.Work_Hours_29,0),0)) As In_Quantity_29,SUM(COALESCE(pr_item.quantity_30,0) + Round(COALESCE(Pr_Item.Work_Hours_30,0),0)) As In_Quantity_30, ",
                            "SUM(COALESCE(pr_item.quantity_31,0) + Round(COALESCE(Pr_Item.Work_Hours_31,0),0)) As In_Quantity_31 ",
                            "from pr_item ",
                            "Left join pr_organization on pr_item.pr_organization_id = pr_organization.pr_organization_id ",
                            "Left join ec_pr_time_keeping_value on pr_item.time_keeping_value_id = ec_pr_time_keeping_value.time_keeping_value_id ",
                            "left join ec_employee on pr_item.employee_id = ec_employee.employee_id ",
                            "left join ec_department on ec_employee.department_id = ec_department.department_id ",
                            "Where PR_Item.day_in between ",
                            GARRERIAMain.BuildParameterName("startdate"),
                            " and ",
                            GARRERIAMain.BuildParameterName("enddate"),
                            " And pr_item.pr_organization_id Like ",
                            GARRERIAMain.BuildParameterName("pr_organization"),
                            " And PR_item.item_id = ",
                            GARRERIAMain.BuildParameterName("item_id"),
                            " And ec_pr_time_keeping_value.time_keeping_value_code Like ",
                            GARRERIAMain.BuildParameterName("time_keeping_type"),
                            " Group by pr_item.pr_organization_id,pr_organization.code,pr_organization.name,pr_item.time_keeping_value_id,ec_pr_time_keeping_value.time_keeping_value_code, " +
                            "ec_pr_time_keeping_value.time_keeping_value_name,pr_item.item_id,ec_employee.employee_code,ec_employee.employee_name, " +
                            "ec_employee.identity_no,ec_employee.department_id,ec_department.department_code,ec_department.department_name,pr_item.employee_id "
                        };

                sql = string.Concat(dt_Report);


                // Binds five parameters, one fewer than the other branch, because this SQL text
                // has no employee placeholder.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "startdate", DbType.Date, reportOptionTwo);
                GARRERIAMain.DbMain.AddInParameter(cmd, "enddate", DbType.Date, reportPeriodDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "item_id", DbType.String, item_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "time_keeping_type", DbType.String, timeKeepingType);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_organization", DbType.String, pr_organization_id);
            }

            // Empties rows left in PR_ITEM_Report by an earlier call before the new fill. The null
            // check covers the first call, when the table does not exist yet.
            if (DataSet.Tables["PR_ITEM_Report"] != null)
            {
                DataSet.Tables["PR_ITEM_Report"].Clear();
            }

            // Fills the table named PR_ITEM_Report inside the shared DataSet. This name is the one
            // the clearing step above looks for.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PR_ITEM_Report");
        }

        /// <summary>
        /// Maps each report parameter name to its display text. Most names read a trimmed system
        /// variable, sometimes under a different key (DEPARTMENT reads DEPARTMENT_NAME). Any name
        /// not listed returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY").ToString().Trim();
                case "SIGNATORY":
                    return GARRERIAMain.SystemVars.GetSystemVar("SIGNATORY").ToString().Trim();
                case "DEPARTMENT":
                    return GARRERIAMain.SystemVars.GetSystemVar("DEPARTMENT_NAME").ToString().Trim();
                case "SOTHAMGD":
                    return GARRERIAMain.SystemVars.GetSystemVar("SOTHAMGD_NAME").ToString().Trim();
                case "DEPUTY":
                    return GARRERIAMain.SystemVars.GetSystemVar("DEPUTY_NAME").ToString().Trim();
                case "CHIEF_ACCOUNTANT":
                    return GARRERIAMain.SystemVars.GetSystemVar("CHIEF_ACCOUNTANT_NAME").ToString().Trim();
                // Builds the place-and-date line from the PROVINCE variable, the localized DAY,
                // MONTH and YEAR words, and today's date. Day and month are padded to two digits,
                // so day 5 becomes 05, while the year is written in full.
                case "TODAY":
                    return String.Concat(new string[] {
                        GARRERIAMain.SystemVars.GetSystemVar("PROVINCE").ToString().Trim(), ", ",
                        GARRERIAMain.MsgManager.Localize("DAY"), " ",
                        DateTime.Today.Day.ToString().PadLeft(2, '0'), " ",
                        GARRERIAMain.MsgManager.Localize("MONTH"), " ",
                        DateTime.Today.Month.ToString().PadLeft(2, '0'), " ",
                        GARRERIAMain.MsgManager.Localize("YEAR"), " ",
                        DateTime.Today.Year.ToString() });
                // Uses the month of the start date and the year of the end date. A range that
                // starts in month 12 and ends in the next year therefore shows month 12 with the
                // later year. The month is not padded.
                case "PERIOD":
                    return String.Concat(GARRERIAMain.MsgManager.Localize("MONTH"), " ",
                        reportOptionTwo.Month.ToString(), "/",
                        reportPeriodDate.Year.ToString());
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns the eight parameter names, each of which has a case in GetParameter. A name
        /// added here without a matching case would get an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList al = new ArrayList();
            int n = al.Add("SIGNATORY");
            n = al.Add("COMPANY");
            n = al.Add("DEPARTMENT");
            n = al.Add("SOTHAMGD");
            n = al.Add("DEPUTY");
            n = al.Add("CHIEF_ACCOUNTANT");
            n = al.Add("TODAY");
            n = al.Add("PERIOD");
            return al;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a call with disposing true releases the designer container. The base class is
            // disposed on both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region inner component code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
