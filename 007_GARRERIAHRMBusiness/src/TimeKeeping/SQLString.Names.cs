// Names that Hr_Plan_Overtime.cs, Hr_Plan_Overtime_List_Employee_V2.cs, Hr_Plan_OverTime_New.EmailServices.cs ...
// read as SQLString.X. The column names have the value their names state; the SQL statements,
// procedure names and sort expressions are not in the tree and read as empty.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static class SQLString
    {
        public const string Employees = "Employees";
        public const string IDEmployee = "IDEmployee";
        public const string ID_POSITION = "ID_POSITION";
        public const string IsSend = "IsSend";
        public const string OUT1 = "OUT1";
        public const string Preprocessing = "Preprocessing";
        public const string StartDate = "StartDate";
        public const string OUT1DESC = "";
        public const string StartDateASC = "";
        public const string CHECK_EXITST_OVERTIME = "";
        public const string CHECK_EXITST_OVERTIME_ORG = "";
        public const string GET_TIME_OVERTIME = "";
        public const string GET_TIME_OVERTIME_ORG = "";
        public const string GetEmailStep = "";
        public const string HR_PLAN_OVERTIME_LOAD = "";
        public const string HR_PLAN_OVERTIME_TABLE_WEB = "";
        public const string Hr_Plan_Overtime_List_Employee_V2_Load_By_Day_Out_Late = "";
        public const string SP_GET_LEVEL_ORG = "";

        public static class HR_CHECK_LOCK_DATA_BY_ORGANIZATIONID { public static string GetText() { return string.Empty; } }
        public static class IMPORT_HR_TIME_WORK_BYMAXPR_ORGANIZATIONID { public static string GetText() { return string.Empty; } }
        public static class IMPORT_HR_TIME_WORK_CHECK_PR_ORGID { public static string GetText() { return string.Empty; } }
        public static class IMPORT_HR_TIME_WORK_MAXPR_ORGANIZATIONID { public static string GetText() { return string.Empty; } }
    }
}
