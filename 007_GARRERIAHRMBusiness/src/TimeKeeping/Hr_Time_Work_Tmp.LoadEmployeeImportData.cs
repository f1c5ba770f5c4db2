/*
 * Loads attendance rows into the object's DataSet through SQL built from optional filters.
 * LoadDataWithEmployee reads a department's rows for a date range into the table named TableName
 * and keeps a copy named "Hr_Time_Work_Tmp_Original". It then calls LoadOtherDm and fills
 * "Hr_Work_Shift_Detail_Tmp" with every temporary employee joined to that employee's row for the
 * start day. LoadDataImport reads one day's rows for a given employee list, then calls
 * LoadOtherDm.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    using System;
    using System.Data.Common;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System.Data;
    using GARRERIA.Base.Classes;

    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        public void LoadDataWithEmployee(string employeeid, DateTime daystart, DateTime dayend, string list_pr_org)
        {
            // The requested range is stored on the instance before any query runs.
            this.cb8d368a79b7aad7e47559a9683fcd4d0 = daystart;
            this.c8243badc6a5905726e2f04ab7b07a33a = dayend;

            // Each row gets the employee name plus three subqueries: the employee id of the head
            // of the row's work place, and the code and name of its work-time type.
            string SqlCommand =
                    "select A.*, B.EMPLOYEE_NAME, "
                    + "EmpIdWorkPlace = (select EMPLOYEE_ID from V_HR_EMPLOYEE where ORG_ID = A.WORK_PLACE and IS_HEAD_ORG = 1),"
                    + "CODE = (select TYPE_WORKTIME_CD from Hr_Type_Worktime where TYPE_WORKTIME_ID = A.TYPE_WORKTIME_ID),"
                    + "NAME = (select TYPE_WORKTIME_NAME from Hr_Type_Worktime where TYPE_WORKTIME_ID = A.TYPE_WORKTIME_ID) "
                    + "from V_Hr_Time_Work_Tmp A, V_HR_EMPLOYEE B where A.EMPLOYEE_ID = B.EMPLOYEE_ID and B.DEPARTMENT_ID = " + Constants.FORMAT_PARAM + "DEPARTMENT_ID"
                    + " and WORK_DAY between " + Constants.FORMAT_PARAM + "daystart" + " and " + Constants.FORMAT_PARAM + "dayend";

            // An empty employeeid means the whole department. The same test guards the parameter
            // below, so both tests must stay matched.
            if (employeeid.Length > 0)
            {
                SqlCommand += " and A.EMPLOYEE_ID = " + Constants.FORMAT_PARAM + "EMPLOYEE_ID";
            }

            // The organization filter is added only when the system is multi-organization and the
            // user has no organization. "AND" is removed from its text because " and " is already
            // prepended.
            if (GARRERIAMain.IsMultiOrganization)
                if (GARRERIAMain.UserInfo.OrganizationID == string.Empty)
                {
                    SqlCommand += " and " + this.GetOrganizationFilter().Replace("AND", "");
                }

            if (list_pr_org.Length > 0)
            {
                // list_pr_org is raw SQL appended as given, with every upper-case "AND" removed by
                // a case-sensitive Replace.
                SqlCommand += " and " + list_pr_org.Replace("AND", "");
            }

            if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
            {
                SqlCommand += " and " + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID);
            }

            // INDEX is bracketed because it is a reserved word in SQL Server.
            SqlCommand += " order by EMPLOYEE_ID, WORK_DAY, [INDEX]";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
            // The department value comes from an instance field, not from a method argument.
            GARRERIAMain.DbMain.AddInParameter(cmd, "DEPARTMENT_ID", DbType.String, this.c6b4f6a366168592a05501d647adcafbb);
            GARRERIAMain.DbMain.AddInParameter(cmd, "daystart", DbType.DateTime, daystart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "dayend", DbType.DateTime, dayend);
            if (employeeid.Length > 0)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employeeid);
            }
            // Clear Table
            if (DataTable != null) DataTable.Clear();
            // Load Data Table
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable
            DataTable = DataSet.Tables[TableName];
            // The snapshot is taken right after loading and before LoadOtherDm runs. It gets its
            // own table name.
            this.c054437dbcf941561c09ac3317d27d58d = DataTable.Copy();
            this.c054437dbcf941561c09ac3317d27d58d.TableName = "Hr_Time_Work_Tmp_Original";
            this.LoadOtherDm();

            // The left join keeps employees with no row on daystart, leaving their TIME_IN,
            // TIME_OUT and WORK_TIMES null. WORK_TIMES is also null if any of IN, PAID or OUT is
            // null. Only daystart is used here, not dayend.
            string SqlCommand_Other =
                "select E.*, A.TIME_IN, A.TIME_OUT, A.[IN] + A.[PAID] + A.[OUT] as WORK_TIMES "
                + ", ORG_NAME = (select O.NAME from Hr_Organization_Tmp O where O.PR_ID = (select PR_ID from Hr_Employee where EMPLOYEE_ID = E.EMPLOYEE_ID))"
                + ", SALARY_LEVEL = (select M.SALARY_LEVEL from Hr_Salary_Level_Main_Tmp M where M.SALARY_LEVEL_ID = (select LEVEL_ID from Hr_Employee where EMPLOYEE_ID = E.EMPLOYEE_ID))"
                + " from Hr_Employee_Tmp E left join Hr_Time_Work_Tmp A "
                + " on A.WORK_DAY = " + Constants.FORMAT_PARAM + "daystart"
                + " AND A.EMPLOYEE_ID = E.EMPLOYEE_ID where 1 = 1"
                + " order by EMPLOYEE_ID, WORK_DAY";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand_Other);
            GARRERIAMain.DbMain.AddInParameter(cmd, "daystart", DbType.DateTime, daystart);
            // The old rows are cleared so that those from an earlier call are not kept with the
            // new load.
            if (DataSet.Tables["Hr_Work_Shift_Detail_Tmp"] != null)
            {
                DataSet.Tables["Hr_Work_Shift_Detail_Tmp"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Work_Shift_Detail_Tmp");

        }

        public void LoadDataImport(string list_employeeid, DateTime date_import, string list_pr_org, out string msg_err)
        {
            msg_err = string.Empty;
            // Clear Table
            if (DataTable != null) DataTable.Clear();

            string SqlCommand =
                "select A.*, B.EMPLOYEE_NAME, "
                + "EmpIdWorkPlace = (select EMPLOYEE_ID from V_HR_EMPLOYEE where ORG_ID = A.WORK_PLACE and IS_HEAD_ORG = 1),"
                + "CODE = (select TYPE_WORKTIME_CD from Hr_Type_Worktime where TYPE_WORKTIME_ID = A.TYPE_WORKTIME_ID),"
                + "NAME = (select TYPE_WORKTIME_NAME from Hr_Type_Worktime where TYPE_WORKTIME_ID = A.TYPE_WORKTIME_ID) "
                + " from Hr_Time_Work_Tmp A, V_HR_EMPLOYEE B where A.EMPLOYEE_ID = B.EMPLOYEE_ID and A.WORK_DAY = "
                + Constants.FORMAT_PARAM + "WORK_DAY";
            // list_employeeid follows IN directly, so it must be a full parenthesised list such as
            // "('E1','E2')".
            if (list_employeeid.Length > 0)
            {
                SqlCommand += " AND A.EMPLOYEE_ID IN " + list_employeeid;
            }
            if (list_pr_org.Length > 0)
            {
                // Unlike LoadDataWithEmployee, this appends list_pr_org with any AND words left
                // in.
                SqlCommand += " AND " + list_pr_org;
            }
            if (GARRERIAMain.IsMultiOrganization)
                if (GARRERIAMain.UserInfo.OrganizationID == string.Empty)
                {
                    SqlCommand += " and " + this.GetOrganizationFilter().Replace("AND", "");
                }
            SqlCommand += " ORDER BY EMPLOYEE_ID, WORK_DAY, [INDEX]";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
            // WORK_DAY is compared for equality, so date_import must match the stored value, time
            // part included.
            GARRERIAMain.DbMain.AddInParameter(cmd, "WORK_DAY", DbType.DateTime, date_import);
            // Load Data Table
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable
            DataTable = DataSet.Tables[TableName];
            // Other DataTable
            this.LoadOtherDm();
        }
    }
}
