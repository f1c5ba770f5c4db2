/*
 * Runs a labor adjustment report for the chosen period by executing a stored procedure, then binds
 * the result and header values for the report form. RunReport splits mFilterString on "#" and
 * keeps only the department and employee-type clauses. It renames their columns to the procedure's
 * aliases and appends them as extra arguments after the two date parameters. The loaded rows have
 * their Processed codes replaced with localized text before SetDataSource and SetParameter run.
 * GetPrarameterList names the header parameters whose values GetParameter supplies.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.SI
{
	public class Rpt_Adjust_Labor_CV_Adhere_BH : GARRERIA.Base.Forms.TransactionOutput
	{
		private System.ComponentModel.IContainer components;

		public Rpt_Adjust_Labor_CV_Adhere_BH()
		{
			InitializeComponent();
        }

        /// <summary>
        /// This overload never calls InitializeComponent, so components stays null and Dispose must
        /// tolerate that.
        /// </summary>
        public Rpt_Adjust_Labor_CV_Adhere_BH(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }

        #region Overrides

        public override void RunReport()
        {
            string[] fillterStringArray = Functions.ParseStringbySymbol(mFilterString, "#");
            string FilterString_Department = string.Empty;
            string FilterString_Group = string.Empty;
            for (int i = 0; i < fillterStringArray.Length; i++)
            {
                string tmp = fillterStringArray[i];
                // Department_ID clauses go into FilterString_Group and Employee_Type_ID clauses
                // into FilterString_Department; each clause is followed by " and " so several
                // clauses of one kind are joined by AND.
                if (tmp.IndexOf("HR_Employee.Department_ID") > -1)
                {
                    FilterString_Group = string.Concat(FilterString_Group, tmp, " and ");
                }
                if (tmp.IndexOf("HR_EmployeeType.Employee_Type_ID") > -1)
                {
                    FilterString_Department = string.Concat(FilterString_Department, tmp, " and ");
                }
            }
            // Length above 4 means at least one clause was added; cutting 4 characters drops the
            // final "and " but keeps its leading space, so "HR_Employee.Department_ID = 3 and "
            // becomes "HR_Employee.Department_ID = 3 ".
            if (FilterString_Group.Length > 4)
            {
                FilterString_Group = FilterString_Group.Substring(0, FilterString_Group.Length - 4);
                FilterString_Group = FilterString_Group.Replace("HR_Employee.Department_ID", "u.STT_Phong");
            }
            if (FilterString_Department.Length > 4)
            {
                FilterString_Department = FilterString_Department.Substring(0, FilterString_Department.Length - 4);
                FilterString_Department = FilterString_Department.Replace("HR_EmployeeType.Employee_Type_ID", "emp.Employee_Type_ID");
            }
            // An empty filter is replaced by the Global.Statement sentinel, which the argument
            // building below compares against.
            if (FilterString_Group.Length == 0)
            {
                FilterString_Group = Global.Statement;
            }
            if (FilterString_Department.Length == 0)
            {
                FilterString_Department = Global.Statement;
            }
            string[] arr = new string[5];
            arr[0] = "EXEC dbo.spHRM_Rp_Adjust_Labor_CV_Adhere_BH ";
            arr[1] = GARRERIAMain.BuildParameterName("@Calculate_Date_From");
            arr[2] = ",";
            arr[3] = GARRERIAMain.BuildParameterName("@Calculate_Date_To");
            arr[4] = ",";
            string sql = string.Concat(arr);
            // The employee-type filter is always placed before the department filter, each
            // followed by a comma.
            if (!FilterString_Department.Equals(Global.Statement))
            {
                sql = string.Concat(sql, FilterString_Department, ",");
            }
            if (!FilterString_Group.Equals(Global.Statement))
            {
                sql = string.Concat(sql, FilterString_Group, ",");
            }
            // With no filters, Global.Statement follows the comma already left by arr[4];
            // otherwise the last appended comma is removed.
            if (FilterString_Department.Equals(Global.Statement) && FilterString_Group.Equals(Global.Statement))
            {
                sql = string.Concat(sql, Global.Statement);
            }
            else
            {
                sql = sql.Substring(0, sql.Length - 1);
            }
            sql = string.Concat(sql, ";");
            System.Data.Common.DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The names must match the placeholders built by BuildParameterName above, and the
            // dates come from the report period's DayStart and DayEnd.
            GARRERIAMain.DbMain.AddInParameter(DbCommand, "@Calculate_Date_From", DbType.DateTime, base.ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(DbCommand, "@Calculate_Date_To", DbType.DateTime, base.ReportPeriod.DayEnd);
            base.DataTable = GARRERIAMain.DbMain.LoadDataTable(DbCommand, tablename);
            foreach (DataRow dr in base.DataTable.Rows)
            {
                // Reading fields of a row in the Deleted state throws, so such rows are skipped.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Only non-empty codes are localized, using the prefix plus the value as the
                    // key; a Processed value of "1" looks up "HRM_Rp_Adjust_Process1".
                    if (!dr["Processed"].ToString().Equals(string.Empty))
                    {
                        dr["Processed"] = GARRERIAMain.MsgManager.Localize(string.Concat("HRM_Rp_Adjust_Process", dr["Processed"].ToString()));
                    }
                }
            }
            // These run after base.DataTable has been replaced, once the Processed values have
            // been localized.
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Names not handled by the switch return an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Province":
                    return GARRERIAMain.SystemVars.GetSystemVar("Province").ToString().Trim();
                case "Address":
                    return GARRERIAMain.SystemVars.GetSystemVar("Address").ToString().Trim();
                case "Tel":
                    return GARRERIAMain.SystemVars.GetSystemVar("Tel").ToString().Trim();
                case "Company_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar("Company_Name").ToString().Trim();
                case "Month":
                    // The key is also passed as the fallback text for the lookup.
                    return GARRERIAMain.ResourceManager.GetLocalizedText("LBL_MTH", "LBL_MTH");
                case "Employee":
                    return GARRERIAMain.SystemVars.GetSystemVar("Employee").ToString().Trim();
                case "Day1":
                    // Builds a spaced date line from today's date, such as the localized day
                    // label, 5, the month label, 3, then the year label and year.
                    string[] arr1 = new string[11];
                    arr1[0] = GARRERIAMain.MsgManager.Localize("LBL_DAY_MIN"); arr1[1] = " "; arr1[2] = System.DateTime.Today.Day.ToString(); arr1[3] = " "; arr1[4] = GARRERIAMain.MsgManager.Localize("LBL_MTH"); arr1[5] = " "; arr1[6] = System.DateTime.Today.Month.ToString(); arr1[7] = " "; arr1[8] = GARRERIAMain.MsgManager.Localize("LBL_YEAR"); arr1[9] = " "; arr1[10] = System.DateTime.Today.Year.ToString(); return string.Concat(arr1);
            }
            return string.Empty;
        }

        #endregion Overrides
        #region Binding Data Source Methods

        /// <summary>
        /// Lists the seven names that GetParameter handles; the indices returned by Add are not
        /// used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arr = new ArrayList();
            int i;
            i = arr.Add("Province");
            i = arr.Add("Address");
            i = arr.Add("Tel");
            i = arr.Add("Company_Name");
            i = arr.Add("Employee");
            i = arr.Add("Month");
            i = arr.Add("Day1");
            return arr;
        }

        #endregion Binding Data Source Methods
        #region Component Designer generated code
        /// <summary>
        /// The container is disposed only on an explicit dispose, before the base class releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
