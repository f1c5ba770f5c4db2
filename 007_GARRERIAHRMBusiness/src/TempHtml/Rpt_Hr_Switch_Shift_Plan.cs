/*
 * Fills an HTML report template for a shift-switch result identified by a key. The constructor
 * stores the key, then LoadData pulls the result rows and the employee's switch-shift details into
 * the shared mDataSet, and only after that LoadParameter runs. GetParameter reads that data set to
 * turn each placeholder name from GetVarList into text: system settings, employee image URLs and
 * img tags, and sign-off fields from a switch detail row. HasData reports whether both a result
 * row and at least one detail row were found.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Hr_Switch_Shift_Plan : TemplateHtm
    {
        /// <summary>
        /// Key of the result to report on. The constructor replaces the empty default before any
        /// query runs.
        /// </summary>
        public object Pr_key = string.Empty;
        private DataRow mDataRow1;
        private DataRow mDataRow2;

        /// <summary>
        /// Set only by LoadData. It is true just when the result query and the detail query both
        /// returned rows.
        /// </summary>
        private bool mHasData;

        /// <summary>
        /// Pr_key is assigned before LoadData because every query there binds it as REFER_KEY.
        /// LoadParameter comes last, after the data set has been filled.
        /// </summary>
        public Rpt_Hr_Switch_Shift_Plan(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "HR_SWITCHUNATIONRESULT")
        {
            Report_File_Name = "Rpt_Hr_Switch_Shift_Plan";
            Pr_key = pr_key;
            LoadData(null);
            LoadParameter();
        }

        public bool HasData
        {
            get { return mHasData; }
            private set { mHasData = value; }
        }

        /// <summary>
        /// The data argument is not read; rows always come from the database using Pr_key.
        /// </summary>
        public void LoadData(DataTable data)
        {
            var namecommand = "SELECT * FROM HR_SWITCHUNATIONRESULT WHERE REFER_KEY= :REFER_KEY";
            var cmddetail = GARRERIAMain.DbMain.GetSqlStringCommand(namecommand);
            GARRERIAMain.DbMain.AddInParameter(cmddetail, "REFER_KEY", DbType.Decimal, Pr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmddetail, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];

            // These two columns load under their own table name, so they stay apart from the full
            // rows held under mTableName.
            namecommand = "SELECT SH_LATE_FIRSTSECOND, SH_WORKINSHIFT FROM HR_SWITCHUNATIONRESULT WHERE REFER_KEY= :REFER_KEY";
            cmddetail = GARRERIAMain.DbMain.GetSqlStringCommand(namecommand);
            GARRERIAMain.DbMain.AddInParameter(cmddetail, "REFER_KEY", DbType.Decimal, Pr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmddetail, mDataSet, "HR_SWITCHUNATIONRESULT_tmp");

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                // Only the first result row supplies the employee key and working day for the
                // detail lookup.
                DataRow row = mDataSet.Tables[mTableName].Rows[0];

                // Pulls every switch detail for the employee up to and including the request's
                // working day. Rows are ordered newest working day first, so the first row is the
                // detail closest to the request's working day.
                namecommand = @" SELECT * FROM HR_SWITCH_SHIFT_DETAIL WHERE HR_EMPLOYEE_KEY = :HR_EMPLOYEE_KEY AND WORKINGDAY <= :WORKINGDAY ORDER BY WORKINGDAY DESC ";
                cmddetail = GARRERIAMain.DbMain.GetSqlStringCommand(namecommand);
                GARRERIAMain.DbMain.AddInParameter(cmddetail, "HR_EMPLOYEE_KEY", DbType.Decimal, row["HR_EMPLOYEE_KEY"]);
                // The parameter type follows the value read from the row. A DateTime working day
                // is bound as DbType.DateTime, and any other value, such as a numeric day code, is
                // bound as DbType.Decimal.
                GARRERIAMain.DbMain.AddInParameter(cmddetail, "WORKINGDAY", row["WORKINGDAY"] is DateTime ? DbType.DateTime : DbType.Decimal, row["WORKINGDAY"]);
                GARRERIAMain.DbMain.LoadDataSet(cmddetail, mDataSet, "HR_SWITCH_SHIFT_DETAIL");
                if (mDataSet.Tables.Contains("HR_SWITCH_SHIFT_DETAIL"))
                {
                    if (mDataSet.Tables["HR_SWITCH_SHIFT_DETAIL"].Rows.Count > 0)
                    {
                        HasData = true;
                        return;
                    }
                }
                // A result row without any detail rows still counts as no data.
                HasData = false;
                return;
            }
            HasData = false;
        }

        public override string GetParameter(string paraname)
        {
            // Base path for the image URLs. TrimEnd strips every trailing slash, so "abc//"
            // becomes "abc". If the setting can't be read, the path stays empty and the URLs start
            // with "/Images/".
            var ItimeResult = string.Empty;
            try
            {
                ItimeResult = GARRERIAMain.SystemVars["WagePaymentDate"].ToString().TrimEnd('/');
            }
            catch (Exception)
            {
            }

            DataRow Row1 = null;
            // This needs LoadData to have run, so that a table exists under mTableName. The
            // constructor guarantees this.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                Row1 = mDataSet.Tables[mTableName].Rows[0];
            }

            DataRow Row2 = null;
            // When mDataRow2 is set, the detail row is the first one whose HR_EMPLOYEE_KEY matches
            // it. Otherwise it is simply the first detail row, which the query's ordering makes
            // the newest working day on or before the request's day.
            if (mDataRow2 != null)
            {
                if (mDataSet.Tables.Contains("HR_SWITCH_SHIFT_DETAIL") && mDataSet.Tables["HR_SWITCH_SHIFT_DETAIL"].Rows.Count > 0)
                {
                    // The key is placed directly into the filter text, so it must print as a plain
                    // number for the expression to parse.
                    DataRow[] dr = mDataSet.Tables["HR_SWITCH_SHIFT_DETAIL"].Select(string.Format("HR_EMPLOYEE_KEY ={0}", mDataRow2["HR_EMPLOYEE_KEY"]));

                    if (dr.Length != 0)
                    {
                        Row2 = dr[0];
                    }
                }
            }
            else if (mDataSet.Tables.Contains("HR_SWITCH_SHIFT_DETAIL") && mDataSet.Tables["HR_SWITCH_SHIFT_DETAIL"].Rows.Count > 0)
            {
                Row2 = mDataSet.Tables["HR_SWITCH_SHIFT_DETAIL"].Rows[0];
            }

            switch (paraname)
            {
                case "WagePaymentDate":
                    return GARRERIAMain.SystemVars["WagePaymentDate"].ToString().Trim();
                case "BlueOllarSalary":
                    return GARRERIAMain.SystemVars["BlueOllarSalary"].ToString().Trim();
                case "ReportTitle":
                    return GARRERIAMain.SystemVars["ReportTitle"].ToString().Trim();
                case "ReportEngTitle":
                    return GARRERIAMain.SystemVars["ReportEngTitle"].ToString().Trim();
                case "ReportTitle2":
                    return GARRERIAMain.SystemVars["ReportTitle2"].ToString().Trim();
                case "EMPLOYEENAME_VN":
                    return GARRERIAMain.SystemVars["EMPLOYEENAME_VN"].ToString().Trim();
                case "EMPLOYEENAME_KR":
                    return GARRERIAMain.SystemVars["EMPLOYEENAME_KR"].ToString().Trim();
                // For employee key 42 and base path "abc", this returns "abc/Images/42".
                case "EMPLOYEE":
                    if (Row1 != null) { return ItimeResult + "/Images/" + Row1["HR_EMPLOYEE_KEY"].ToString(); }
                    return "";
                // DeptEng uses the same /Images/ path as EMPLOYEE. DeptVi and DeptKr add a
                // language folder. All three wrap the URL in an img tag whose alt text is the
                // localized report title.
                case "DeptEng":
                    if (Row1 != null)
                    {
                        var url = ItimeResult + "/Images/" + Row1["HR_EMPLOYEE_KEY"].ToString();
                        return "<img src=\"" + url + "\" alt=\"" + GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Switch_Shift_Plan_file", "ReportTitle") + "\" />";
                    }
                    return "";
                case "DeptVi":
                    if (Row1 != null)
                    {
                        var url = ItimeResult + "/Images/Vi/" + Row1["HR_EMPLOYEE_KEY"].ToString();
                        return "<img src=\"" + url + "\" alt=\"" + GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Switch_Shift_Plan_file", "ReportTitle") + "\" />";
                    }
                    return "";
                case "DeptKr":
                    if (Row1 != null)
                    {
                        var url = ItimeResult + "/Images/Kr/" + Row1["HR_EMPLOYEE_KEY"].ToString();
                        return "<img src=\"" + url + "\" alt=\"" + GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Switch_Shift_Plan_file", "ReportTitle") + "\" />";
                    }
                    return "";
                case "SYSTEM_DATE":
                    // Uses the current time and culture at the moment the template is filled, not
                    // a time stored with the data.
                    return DateTime.Now.ToString();
                case "CreateName":
                    // Empty unless mDataRow1 has been set.
                    if (mDataRow1 == null) { return ""; }
                    return mDataRow1["Created_By"].ToString();
                // The sign-off and department cases below each return that column of the chosen
                // detail row as text, or an empty string when no detail row was found.
                case "OperationReg":
                    if (Row2 != null) { return Row2["OperationReg"].ToString(); }
                    return string.Empty;
                case "PersonalByReg":
                    if (Row2 != null) { return Row2["PersonalByReg"].ToString(); }
                    return string.Empty;
                case "DirectorReg":
                    if (Row2 != null) { return Row2["DirectorReg"].ToString(); }
                    return string.Empty;
                case "CanBoThaoTac":
                    if (Row2 != null) { return Row2["CanBoThaoTac"].ToString(); }
                    return string.Empty;
                case "DepPTheoDoi":
                    if (Row2 != null) { return Row2["DepPTheoDoi"].ToString(); }
                    return string.Empty;
                case "NguoiLLap":
                    if (Row2 != null) { return Row2["NguoiLLap"].ToString(); }
                    return string.Empty;
                case "SUPERVISOR":
                    if (Row2 != null) { return Row2["SUPERVISOR"].ToString(); }
                    return string.Empty;
                case "MANAGER":
                    if (Row2 != null) { return Row2["MANAGER"].ToString(); }
                    return string.Empty;
                case "DIRECTOR":
                    if (Row2 != null) { return Row2["DIRECTOR"].ToString(); }
                    return string.Empty;
                case "DeptRegistName":
                    if (Row2 != null) { return Row2["DeptRegistName"].ToString(); }
                    return string.Empty;
                // Unknown names return an empty string. This includes REASON1, REASON2 and
                // REASON3, which GetVarList offers but no case handles.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the placeholder names that this report offers to the template. A new list is built
        /// on each call, so callers may change it freely.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(new[]
            {
                "WagePaymentDate",
                "BlueOllarSalary",
                "ReportTitle",
                "ReportEngTitle",
                "ReportTitle2",
                "EMPLOYEENAME_VN",
                "EMPLOYEENAME_KR",
                "REASON1",
                "SYSTEM_DATE",
                "REASON2",
                "EMPLOYEE",
                "REASON3",
                "CreateName",
                "DeptEng",
                "DeptVi",
                "DeptKr",
                "OperationReg",
                "PersonalByReg",
                "DirectorReg",
                "CanBoThaoTac",
                "DepPTheoDoi",
                "NguoiLLap",
                "SUPERVISOR",
                "MANAGER",
                "DIRECTOR",
                "DeptRegistName"
            });
        }
    }
}
