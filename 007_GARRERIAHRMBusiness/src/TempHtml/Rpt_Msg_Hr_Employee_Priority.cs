/*
 * Builds an HTML message for a job transaction by filling the template named in Report_File_Name
 * with values looked up by parameter name. Each constructor stores the employee key (and
 * optionally a transferred row), then calls Load_Data and LoadParameter in that order. Load_Data
 * fills the main table with job transactions in a fixed set of statuses and, when at least one row
 * comes back, a second "ORG_TRANS_PATH" table of unit paths for the first row. GetParameter reads
 * both tables together with system variables to build each value, and GetVarList gives the names
 * it is asked for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.TempHtml
{
    // << ==== AUTO CODING HERE - DO NOT TOUCH ANYTHING ABOVE ====
    public class Rpt_Msg_Hr_Employee_Priority : TemplateHtm
    {
        // ==== AUTO CODING HERE - DO NOT TOUCH ANYTHING ABOVE ==== >>
        // Instance Variables
        // << Write your declarations here
        object p_employee_id;
        /// <summary>
        /// Set only by the second constructor and null otherwise; when present, GetParameter uses
        /// its Job_Tran_Obj_Id to choose which ORG_TRANS_PATH row supplies the manager names.
        /// </summary>
        DataRow r_row;
        // >>
        #region Constructors

        public Rpt_Msg_Hr_Employee_Priority(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "TempHtml.Rpt_Msg_Hr_Employee_Priority")
        {
            Report_File_Name = "Rpt_Msg_Hr_Employee_Priority.htm";
            // << Your extra code here
            p_employee_id = pr_key;
            // p_employee_id is assigned first because Load_Data reads it to choose between the
            // per-employee filter and the not-null filter.
            Load_Data(null);
            LoadParameter();
            // >>   
        }

        public Rpt_Msg_Hr_Employee_Priority(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf) : base(garreriaMain, "TempHtml.Rpt_Msg_Hr_Employee_Priority")
        {
            Report_File_Name = "Rpt_Msg_Hr_Employee_Priority.htm";
            // << Your extra code here
            p_employee_id = pr_key;
            // r_row must also be set before the data and parameter steps so that GetParameter sees
            // the transferred row.
            r_row = rowTransf;
            Load_Data(null);
            LoadParameter();
            // >>   
        }

        // << ==== AUTO CODING HERE - DO NOT TOUCH ANYTHING BELOW ====
        private void Load_Data(DataTable dataSet)
        {
            string sqlCmd = "";
            DbCommand dbCommand;

            // The status list is built by concatenating the Job_Tran_Status values into quoted SQL
            // literals, so the query returns only transactions in those states; repeated entries
            // in the IN list do not change the result.
            sqlCmd = @"select Job_Tran_Key, JOB_TRAN_STATUS, Job_Tran_Obj_Id, Job_Tran_Approve_Date, Job_Tran_Syn_Date, Job_Tran_Employee_Id, Emp_Full_Name_Th, Emp_Full_Name_En
                        from Job_Trans tran
                        left join V_HR_EMPLOYEE e on(tran.Job_Tran_Obj_Id = e.Emp_Employee_Id)
                        where job_tran_status in ('" + Job_Tran_Status.WITHDRAW + "', '" + Job_Tran_Status.CANCEL + "','" + Job_Tran_Status.CANCEL
                        + "' , '" + Job_Tran_Status.DRAFT + "', '" + Job_Tran_Status.REJECT + "','" + Job_Tran_Status.DRAFT
                        + "' , '" + Job_Tran_Status.CHECK + "', '" + Job_Tran_Status.CHECKED + "','" + Job_Tran_Status.CHECK + "')";

            // <--- Rpt_Msg_Hr_Employee_Priority
            if (p_employee_id != null && !String.IsNullOrEmpty(p_employee_id.ToString()))
            {
                // A non-null employee key whose string form is non-empty narrows the result to
                // that employee through the joined employee view.
                sqlCmd += " and emp_employee_id = @Job_Tran_Obj_Id";
            }
            else
            {
                // With no key, every matching transaction that has an object id is kept.
                sqlCmd += " and Job_Tran_Obj_Id is not null";
            }

            // Rpt_Msg_Hr_Employee_Priority --->
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            // The parameter is added in both branches, even though only the per-employee branch
            // refers to it.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Job_Tran_Obj_Id", DbType.String, p_employee_id);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                // Only the first transaction row drives the path lookup; any further rows are not
                // used for it.
                DataRow r = mDataSet.Tables[mTableName].Rows[0];
                // Rows come back sorted by order_by, so when GetParameter takes the first row
                // without a transferred row, it gets the lowest order_by value.
                sqlCmd = @"  select unit_path, orgn_name, org_type
                                                from Org_Unit o
                                                left join Org_Units_Path p on (o.Orgn_Key = p.Unit_Orgn_Key)
                                                where orgn_id = @orgn_id and org_type = @org_type and Unit_Obj_Type = 'Emp'
                                                order by order_by;";

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "orgn_id", DbType.String, r["Job_Tran_Obj_Id"]);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "org_type", DbType.String, r["Org_Type"]);
                // The ORG_TRANS_PATH table is created only when a transaction row exists. With no
                // transactions, GetParameter finds no table and leaves the path row null.
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, "ORG_TRANS_PATH");
            }
        }

        /// <summary>
        /// Resolves one template placeholder per call, and rebuilds the base URLs and the chosen
        /// rows on every call before switching on the name.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // Stays empty if public_url is missing or cannot be read, because the exception is
            // swallowed; links then start with "/".
            string root_path = "";
            try
            {
                // The trailing slash is trimmed because each link adds its own "/" separator,
                // which avoids a doubled slash.
                root_path = this.GARRERIAMain.SystemVars["public_url"].ToString().TrimEnd('/');
            }
            catch (Exception) { }


            string pic_name = "";
            try
            {
                pic_name = this.GARRERIAMain.SystemVars["HRM_IMAGE_URL"].ToString().TrimEnd('/');
            }
            catch (Exception) { }

            // Null when the main table has no rows, in which case every link case returns an empty
            // string.
            DataRow rTransator = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                rTransator = mDataSet.Tables[mTableName].Rows[0];
            }

            DataRow r = null;
            if (r_row != null)
            {
                if (mDataSet.Tables["ORG_TRANS_PATH"] != null && mDataSet.Tables["ORG_TRANS_PATH"].Rows.Count > 0)
                {
                    // Matches paths that end in "/" plus the transferred row's id; for id "E01",
                    // "…/A/E01" matches but "…/E012" does not.
                    DataRow[] arr = mDataSet.Tables["ORG_TRANS_PATH"].Select(string.Format("unit_path like '%/{0}'", r_row["Job_Tran_Obj_Id"]));
                    if (arr.Length > 0)
                    {
                        r = arr[0];
                    }
                }
            }
            else if (mDataSet.Tables["ORG_TRANS_PATH"] != null && mDataSet.Tables["ORG_TRANS_PATH"].Rows.Count > 0)
            {
                // Without a transferred row, the first path row is used.
                r = mDataSet.Tables["ORG_TRANS_PATH"].Rows[0];
            }

            switch (paraname)
            {
                // << Write your parameter name here
                case "p_date_now": return DateTime.Now.ToString();
                case "HRM_WEB_URL":
                    // These system-variable cases are not wrapped in try blocks like the two
                    // lookups above, so a failed lookup here is not caught in this method.
                    return this.GARRERIAMain.SystemVars["HRM_WEB_URL"].ToString().Trim();
                case "pic_name":
                    return this.GARRERIAMain.SystemVars["HRM_IMAGE_URL"].ToString().Trim();
                case "public_url":
                    return this.GARRERIAMain.SystemVars["public_url"].ToString().Trim();
                case "p_processgroup":
                    return this.GARRERIAMain.SystemVars["HRM_PROCESSGROUP_NEW_OLD"].ToString().Trim();
                case "p_company_name":
                    return this.GARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();
                case "HRM_LOGO_URL":
                    return this.GARRERIAMain.SystemVars["HRM_LOGO_URL"].ToString().Trim();
                case "HRM_MAIL_URL":
                    return this.GARRERIAMain.SystemVars["HRM_MAIL_URL"].ToString().Trim();
                case "p_app_url_transprocess":
                    if (rTransator != null)
                    {
                        string job_tran_obj_id = String.Format("{0}/{1}", root_path, rTransator["Job_Tran_Obj_Id"].ToString());
                        // With public_url "root/" and id "E01", the result is an anchor whose href
                        // is "root/E01".
                        return "<a href=\"" + job_tran_obj_id + "\">Click here</a>";
                    }
                    return "";
                case "p_app_url_new_org":
                    if (rTransator != null)
                    {
                        string emp_pic_name = String.Format("{0}/{1}", root_path, rTransator["Job_Tran_Obj_Id"].ToString());
                        return "<a href=\"" + emp_pic_name + "/HRM_EMP_MANAGE_ORG.aspx\">Click here</a>";
                    }
                    return "";
                case "p_app_url_add":
                    if (rTransator != null)
                    {
                        // EscapeDataString also encodes the "/" separator; for image URL "img" and
                        // id "E01", the query text becomes "img%2FE01".
                        string link_add = Uri.EscapeDataString(String.Format("{0}/{1}", pic_name, rTransator["Job_Tran_Obj_Id"].ToString()));
                        string view_url = String.Format("{0}/Default.aspx?{1}", root_path, link_add);
                        // The "&cs=y" suffix is appended after the escaped part, so it stays a
                        // separate query argument: "root/Default.aspx?img%2FE01&cs=y".
                        return "<a href=\"" + view_url + "&cs=y\">Click here</a>";
                    }
                    return "";
                case "p_mgr1_name":
                    if (r != null)
                    {
                        // Each p_mgrN_name case reads the column of the same name from the
                        // selected path row, and returns empty when no path row was chosen.
                        return r["p_mgr1_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr2_name":
                    if (r != null)
                    {
                        return r["p_mgr2_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr3_name":
                    if (r != null)
                    {
                        return r["p_mgr3_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr4_name":
                    if (r != null)
                    {
                        return r["p_mgr4_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr5_name":
                    if (r != null)
                    {
                        return r["p_mgr5_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr6_name":
                    if (r != null)
                    {
                        return r["p_mgr6_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr7_name":
                    if (r != null)
                    {
                        return r["p_mgr7_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr8_name":
                    if (r != null)
                    {
                        return r["p_mgr8_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr9_name":
                    if (r != null)
                    {
                        return r["p_mgr9_name"].ToString();
                    }
                    return string.Empty;
                case "p_mgr10_name":
                    if (r != null)
                    {
                        return r["p_mgr10_name"].ToString();
                    }
                    return string.Empty;
                    // >>
            }
            // Names with no case, including "p_orgn_name_th" from GetVarList, resolve to an empty
            // string.
            return "";
        }

        /// <summary>
        /// Lists the placeholder names passed to GetParameter; a name added here needs a matching
        /// case in GetParameter to produce anything but an empty string.
        /// </summary>
        public override List<String> GetVarList()
        {
            string[] arr =
            {
                // << Write your field name
                "HRM_WEB_URL",
                "p_processgroup",
                "pic_name",
                "public_url",
                "p_company_name",
                "HRM_LOGO_URL",
                "HRM_MAIL_URL",
                "p_orgn_name_th",
                "p_date_now",
                "p_app_url_transprocess",
                "p_app_url_new_org",
                "p_app_url_add",
                "p_mgr1_name",
                "p_mgr2_name",
                "p_mgr3_name",
                "p_mgr4_name",
                "p_mgr5_name",
                "p_mgr6_name",
                "p_mgr7_name",
                "p_mgr8_name",
                "p_mgr9_name",
                "p_mgr10_name",
                // >>
            };
            // A new list is built on each call, so callers can change it without affecting later
            // calls.
            return new List<string>(arr);
        }
        
        // ==== AUTO CODING HERE - DO NOT TOUCH ANYTHING ABOVE ==== >>
        #endregion
        #region Business Properties and Method
        #endregion
    }
}
// ==== AUTO CODING HERE - DO NOT TOUCH ANYTHING BELOW ====
