/*
 * Fills the placeholders of the Rpt_Check_In_Out_Map.htm template from one Hrm_Report_Deduct_Late
 * row and a related Hrm_Employee_Month row. Each constructor stores its selector and then calls
 * LoadData before LoadParameter, so the data set is filled before any parameter is read. The
 * selector is a PRKEY, a condition, a source row or a comma list of check IDs. LoadData picks the
 * header row and uses its EMPLOYEE_ID and REPORT_CODE to load the month rows into the same
 * mDataSet. GetParameter then turns each name from GetVarList into text taken from system
 * variables, the header row, the chosen month row or the checker ID lookup.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Check_In_Out_Map : TemplateHtm
    {
        /// <summary>
        /// Optional source row; when set, GetParameter picks the month row whose EMPLOYEE_ID equals
        /// this row's instead of simply the first month row.
        /// </summary>
        private DataRow _row;
        /// <summary>
        /// Selects the header row by PRKEY; LoadData calls ToString on it, so it must not be null,
        /// and a blank value makes LoadData fall back to Condittion.
        /// </summary>
        public object PrKeys = string.Empty;
        /// <summary>
        /// Comma-separated check IDs passed to ListCheckerId; when empty, LIST_CHECKER_ID resolves
        /// to an empty string.
        /// </summary>
        private string _ListChecker = string.Empty;

        /// <summary>
        /// Used when no PRKEY is known: PrKeys keeps its empty default, so LoadData filters by the
        /// given condition instead.
        /// </summary>
        public Rpt_Check_In_Out_Map(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, HRM_REPORT_TABLE.Hrm_Report_Deduct_Late)
        {
            Report_File_Name = "Rpt_Check_In_Out_Map.htm";
            this.Condittion = condittion;
            LoadData();
            LoadParameter();
        }

        public Rpt_Check_In_Out_Map(GARRERIAMain ftsmain, object prkey)
            : base(ftsmain, HRM_REPORT_TABLE.Hrm_Report_Deduct_Late)
        {
            PrKeys = prkey;
            Report_File_Name = "Rpt_Check_In_Out_Map.htm";
            this.Condittion = this.Condittion;
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Stores rowTransf so that GetParameter matches the month row by that row's EMPLOYEE_ID.
        /// </summary>
        public Rpt_Check_In_Out_Map(GARRERIAMain ftsmain, object prkey, DataRow rowTransf)
            : base(ftsmain, HRM_REPORT_TABLE.Hrm_Report_Deduct_Late)
        {
            PrKeys = prkey;
            Report_File_Name = "Rpt_Check_In_Out_Map.htm";
            _row = rowTransf;
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Takes the PRKEY as a string plus a list of check IDs; the base receives the table name
        /// as text rather than the enum value.
        /// </summary>
        public Rpt_Check_In_Out_Map(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            :
            base(garreriaMain, "Hrm_Report_Deduct_Late")
        {
            Report_File_Name = "Rpt_Check_In_Out_Map.htm";
            PrKeys = List_Prkey;
            _ListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }

        #region ILoadData Members

        public override void LoadData()
        {
            var strSqlCommand = string.Empty;
            DbCommand dbSqlStringCommand = null;

            strSqlCommand = "Select * from Hrm_Report_Deduct_Late";
            // A non-blank key takes priority over Condittion; quotes are doubled so the key stays
            // one SQL literal, e.g. ab'c becomes 'ab''c'.
            if (!StringHelper.IsEquals(PrKeys.ToString().Trim(), string.Empty))
            {
                strSqlCommand = strSqlCommand + " Where PRKEY = '" + PrKeys.ToString().Replace("'", "''") + "'";
            }
            else if (!StringHelper.IsEquals(Condittion, string.Empty))
            {
                // The condition is merged into the base query by StringHelper.Replace; with
                // neither key nor condition, Where (1=0) makes the query return no rows.
                if (Condittion != null) strSqlCommand = StringHelper.Replace(strSqlCommand, Condittion);
            }
            else
                strSqlCommand = StringHelper.Replace(strSqlCommand, "Where (1=0)");

            dbSqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);

            // The cached table is cleared before the reload only when it already holds more than
            // 30 rows.
            if (mDataSet.Tables.Contains(mTableName))
                if (mDataSet.Tables[mTableName].Rows.Count > 30)
                    mDataSet.Tables[mTableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbSqlStringCommand, mDataSet, mTableName);
            // Exposes the filled table and data set to the template base.
            this.DataTable = mDataSet.Tables[TableName];
            this.DataSet = mDataSet;
            LoadOtherDm();
            // The month lookup runs only when a header row exists; with none, the
            // Hrm_Employee_Month table is left as it was.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                var row = mDataSet.Tables[mTableName].Rows[0];
                // LIKE with wildcards on both sides matches any EMPLOYEE_ID containing the
                // header's value, e.g. 12 also matches 112 and 1203, so several month rows can
                // load and GetParameter later picks one of them.
                strSqlCommand = string.Format("Select * from Hrm_Employee_Month where EMPLOYEE_ID like '%{0}%' and REPORT_CODE = '{1}'", row["EMPLOYEE_ID"].ToString().Replace("'", "''"), row["REPORT_CODE"].ToString().Replace("'", "''"));
                dbSqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
                if (mDataSet.Tables.Contains("Hrm_Employee_Month"))
                    if (mDataSet.Tables["Hrm_Employee_Month"].Rows.Count > 30)
                        mDataSet.Tables["Hrm_Employee_Month"].Clear();
                // Loaded under its own table name in mDataSet so GetParameter can find it next to
                // the header table.
                this.GARRERIAMain.DbMain.LoadDataSet(dbSqlStringCommand, mDataSet, "Hrm_Employee_Month");
            }
        }

        /// <summary>
        /// Passes the given IDs through Functions.PopulateString into an IN list, reads back the
        /// CHECK_ID values found in HRM_CHECK_IN_OUT, removes duplicates and joins them with
        /// commas; null or empty input returns an empty string without running a query.
        /// </summary>
        private string ListCheckerId(string _ListChecker)
        {
            var result = string.Empty;
            if (!string.IsNullOrEmpty(_ListChecker))
            {
                var query = StringHelper.Replace(@"SELECT CHECK_ID FROM HRM_CHECK_IN_OUT WHERE CHECK_ID IN ({0})",
                    Functions.PopulateString(_ListChecker));
                var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                var dtList =
                    this.GARRERIAMain.DbMain.LoadDataTable(cmd, "CHECK_ID")
                        .AsEnumerable()
                        .Select(r => r.Field<string>("CHECK_ID"))
                        .Distinct()
                        .ToList();
                result = string.Join(",", dtList);
            }
            return result;
        }

        public override void LoadOtherDm()
        {
        }

        #endregion ILoadData Members

        #region ILoadParameter Members

        /// <summary>
        /// Resolves one template placeholder to text; names without a case give an empty string.
        /// </summary>
        public override string GetParameter(string paraName)
        {
            string garreriaCompanyName = string.Empty;
            // A missing or failing system variable is swallowed, so the name and address default
            // to empty; trailing '!' characters are stripped from both.
            try
            {
                garreriaCompanyName = GARRERIAMain.SystemVars["GARRERIA_COMPANY_NAME"].ToString().TrimEnd(new[] { '!' });
            }
            catch (Exception)
            {
            }
            string garreriaCompanyAddress = string.Empty;
            try
            {
                garreriaCompanyAddress = GARRERIAMain.SystemVars["GARRERIA_COMPANY_ADDRESS"].ToString().TrimEnd(new[] { '!' });
            }
            catch (Exception)
            {
            }

            // First header row, or null when LoadData found none; the three link cases below
            // return an empty string in that case.
            var row = mDataSet.Tables[mTableName].Rows.Count > 0 ? mDataSet.Tables[mTableName].Rows[0] : null;
            DataRow report = null;
            // With a source row, the month row must match its EMPLOYEE_ID exactly and stays null
            // if none does; without one, the first month row is used.
            if (_row != null)
            {
                if (mDataSet.Tables.Contains("Hrm_Employee_Month") && mDataSet.Tables["Hrm_Employee_Month"].Rows.Count > 0)
                {
                    var arr = mDataSet.Tables["Hrm_Employee_Month"].Select(string.Format("EMPLOYEE_ID = '{0}'", _row["EMPLOYEE_ID"].ToString().Replace("'", "''")));
                    if (arr.Length != 0)
                        report = arr[0];
                }
            }
            else if (mDataSet.Tables.Contains("Hrm_Employee_Month") && mDataSet.Tables["Hrm_Employee_Month"].Rows.Count > 0)
                report = mDataSet.Tables["Hrm_Employee_Month"].Rows[0];
            // Computed before the switch, so whenever _ListChecker is non-empty the checker query
            // runs on every call, whatever paraName is.
            var strListCheckerId = ListCheckerId(_ListChecker);

            switch (paraName)
            {
                case "GARRERIA_COMPANY_NAME":
                    // Unlike the guarded copy above, this case reads the system variable directly
                    // and trims both ends.
                    return GARRERIAMain.SystemVars["GARRERIA_COMPANY_NAME"].ToString().Trim();
                case "GARRERIA_COMPANY_ADDRESS":
                    return garreriaCompanyAddress;
                case "CURRENT_USER":
                    return GARRERIAMain.SystemVars["CURRENT_USER"].ToString().Trim();
                case "YEAR":
                    return GARRERIAMain.SystemVars["YEAR"].ToString().Trim();
                case "USER_NAME":
                    return GARRERIAMain.SystemVars["USER_NAME"].ToString().Trim();
                case "MONTH":
                    return GARRERIAMain.SystemVars["MONTH"].ToString().Trim();
                case "DAY":
                    // Builds localized text from today's date in the order Day text, day, Month
                    // text, month, Year text, year, separated by single spaces; e.g. day 7 and
                    // month 3 give the Day text, a space, 7, a space, the Month text, a space, 3,
                    // and so on.
                    var paraValue = new string[11];
                    paraValue[0] = GARRERIAMain.MsgManager.ResourceManager.GetString("Day");
                    paraValue[1] = " ";
                    paraValue[2] = DateTime.Today.Day.ToString();
                    paraValue[3] = " ";
                    paraValue[4] = GARRERIAMain.MsgManager.ResourceManager.GetString("Month");
                    paraValue[5] = " ";
                    paraValue[6] = DateTime.Today.Month.ToString();
                    paraValue[7] = " ";
                    paraValue[8] = GARRERIAMain.MsgManager.ResourceManager.GetString("Year");
                    paraValue[9] = " ";
                    paraValue[10] = DateTime.Today.Year.ToString();
                    return string.Concat(paraValue);
                case "EMPLOYEE_ID":
                    if (row != null)
                    {
                        // The second gotoOther argument comes from StringHelper.Replace over
                        // garreriaCompanyName with the row's EMPLOYEE_ID; the cast of the link
                        // text to string throws if the column holds DBNull.
                        var str = StringHelper.Replace(garreriaCompanyName, "WHERE (EMPLOYEE_ID = '%EMPLOYEE_ID%')", row["EMPLOYEE_ID"].ToString());
                        var emp_id = new string[5];
                        emp_id[0] = "<a onclick=\"return gotoOther(this.href,";
                        emp_id[1] = str;
                        emp_id[2] = ", '_blank');\" href=\"javascript:void(0)\">";
                        emp_id[3] = ((string)row["EMPLOYEE_ID"]).Trim();
                        emp_id[4] = "</a>";
                        return string.Concat(emp_id);
                    }
                    return "";
                case "EMPLOYEE_NAME":
                    if (row != null)
                    {
                        // Same anchor as the EMPLOYEE_ID case, with the trimmed EMPLOYEE_NAME as
                        // the link text.
                        var str = StringHelper.Replace(garreriaCompanyName, "WHERE (EMPLOYEE_ID = '%EMPLOYEE_ID%')", row["EMPLOYEE_ID"].ToString());
                        var emp_id = new string[5];
                        emp_id[0] = "<a onclick=\"return gotoOther(this.href,";
                        emp_id[1] = str;
                        emp_id[2] = ", '_blank');\" href=\"javascript:void(0)\">";
                        emp_id[3] = ((string)row["EMPLOYEE_NAME"]).Trim();
                        emp_id[4] = "</a>";
                        return string.Concat(emp_id);
                    }
                    return "";
                case "FULL_NAME":
                    if (row != null)
                    {
                        // Same anchor again, with the trimmed FULL_NAME as the link text.
                        var str = StringHelper.Replace(garreriaCompanyName, "WHERE (EMPLOYEE_ID = '%EMPLOYEE_ID%')", row["EMPLOYEE_ID"].ToString());
                        var emp_id = new string[5];
                        emp_id[0] = "<a onclick=\"return gotoOther(this.href,";
                        emp_id[1] = str;
                        emp_id[2] = ", '_blank');\" href=\"javascript:void(0)\">";
                        emp_id[3] = ((string)row["FULL_NAME"]).Trim();
                        emp_id[4] = "</a>";
                        return string.Concat(emp_id);
                    }
                    return "";
                case "EMPLOYEE_ID_2":
                    // The remaining cases except LIST_CHECKER_ID read columns of the chosen month
                    // row and return an empty string when no month row was found.
                    return report != null ? report["EMPLOYEE_ID_2"].ToString() : string.Empty;
                case "EMPLOYEE_NAME_2":
                    return report != null ? report["EMPLOYEE_NAME_2"].ToString() : string.Empty;
                case "FULL_NAME_2":
                    return report != null ? report["FULL_NAME_2"].ToString() : string.Empty;
                case "AMOUNT":
                    return report != null ? report["AMOUNT"].ToString() : string.Empty;
                case "TIMECODE":
                    return report != null ? report["TIMECODE"].ToString() : string.Empty;
                case "DOC_EMPLOYEE_ID":
                    return report != null ? report["DOC_EMPLOYEE_ID"].ToString() : string.Empty;
                case "DOC_EMPLOYEE_NAME":
                    return report != null ? report["DOC_EMPLOYEE_NAME"].ToString() : string.Empty;
                case "REPORT_LIST_ID":
                    return report != null ? report["REPORT_LIST_ID"].ToString() : string.Empty;
                case "REPORT_ID":
                    return report != null ? report["REPORT_ID"].ToString() : string.Empty;
                case "LIST_CHECKER_ID":
                    return strListCheckerId;
                case "REPORT_CODE":
                    return report != null ? report["REPORT_CODE"].ToString() : string.Empty;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the placeholder names; each one has a matching case in GetParameter.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(new[] {
                "GARRERIA_COMPANY_NAME",
                "GARRERIA_COMPANY_ADDRESS",
                "CURRENT_USER",
                "USER_NAME",
                "YEAR",
                "MONTH",
                "DAY",
                "EMPLOYEE_ID",
                "EMPLOYEE_NAME",
                "FULL_NAME",
                "EMPLOYEE_ID_2",
                "EMPLOYEE_NAME_2",
                "FULL_NAME_2",
                "AMOUNT",
                "TIMECODE",
                "DOC_EMPLOYEE_ID",
                "DOC_EMPLOYEE_NAME",
                "REPORT_LIST_ID",
                "REPORT_ID",
                "LIST_CHECKER_ID",
                "REPORT_CODE"
            });
        }

        #endregion ILoadParameter Members
    }
}
