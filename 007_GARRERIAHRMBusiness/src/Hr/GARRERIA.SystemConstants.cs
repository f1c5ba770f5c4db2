// The table and column names that Job_Tran_Request.cs reads as GARRERIA.SystemConstants.Tables.X.Y and
// .Columns.X.Y: a table constant holds the name of its table, a column constant the column its name states.
// SystemConstants is a partial class so that other callers' names can join it.
namespace GARRERIA
{
    public static partial class SystemConstants
    {
        public static class Columns
        {
            public static class HR
            {
                public static class Hr_Employee
                {
                    public const string strOrgId = "OrgId";
                    public const string strOrgName = "OrgName";
                }
            }
        }
        public static class Tables
        {
            public static class HR
            {
                public static class Hr_Employee
                {
                    public const string strEmployeeId = "EmployeeId";
                }
                public static class Hr_Employee_Transfer
                {
                    public const string strDay_End = "Day_End";
                    public const string strDay_Start = "Day_Start";
                }
                public static class Job_Title
                {
                    public const string strTableName = "Job_Title";
                }
            }
            public static class HRM
            {
                public static class Job_Salary_Transfer
                {
                    public const string strStatusId = "StatusId";
                }
            }
            public static class Hrm_Job
            {
                public static class Job_Open_Reason
                {
                    public const string strTableName = "Job_Open_Reason";
                }
                public static class Job_Priority_Level
                {
                    public const string strTableName = "Job_Priority_Level";
                }
                public static class Job_Tran_Type
                {
                    public const string strJob_Tran_Type_Name = "Job_Tran_Type_Name";
                    public const string strTableName = "Job_Tran_Type";
                }
                public static class Job_Type
                {
                    public const string strTableName = "Job_Type";
                }
            }
            public static class Job
            {
                public static class Job_Tran_Config_Employee_Step
                {
                    public const string strTableName = "Job_Tran_Config_Employee_Step";
                }
                public static class Job_Tran_Request
                {
                    public const string strEmployeeId = "EmployeeId";
                    public const string strStatusId = "StatusId";
                    public const string strTableName = "Job_Tran_Request";
                }
                public static class Job_Tran_Request_Step
                {
                    public const string strEmployeeId = "EmployeeId";
                    public const string strTableName = "Job_Tran_Request_Step";
                }
            }
        }
    }
}
