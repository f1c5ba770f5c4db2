// Names that Rpt_Hr_Plan_OverTime_Cancel.cs, Hr_Work_Online_Plan.cs, Hr_Employee_Tardiness_Leave_Early.cs ... read as FieldName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FieldName
    {
        public const string AUTHENTICATION_MODE = "AUTHENTICATION_MODE";
        public const string CONNECT_TYPE = "CONNECT_TYPE";
        public const string CREATED_BY = "CREATED_BY";
        public const string CREATED_DATE = "CREATED_DATE";
        public const string Call_Id = "Call_Id";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedDate = "CreatedDate";
        public const string DATE = "DATE";
        public const string DATE_TIME_1 = "DATE_TIME_1";
        public const string DATE_TIME_2 = "DATE_TIME_2";
        public const string DAY_OF_WEEK = "DAY_OF_WEEK";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string Employee = "Employee";
        public const string Fullname = "Fullname";
        public const string GROUP_TRANS = "GROUP_TRANS";
        public const string HRM_TIME_LOG_ID = "HRM_TIME_LOG_ID";
        public const string HandOverPerson = "HandOverPerson";
        public const string HandleBy = "HandleBy";
        public const string INOUT_FUNCTION = "INOUT_FUNCTION";
        public const string INPUT_MODE = "INPUT_MODE";
        public const string IP_ADDRESS = "IP_ADDRESS";
        public const string IS_INTERNET = "IS_INTERNET";
        public const string IS_TODO = "IS_TODO";
        public const string JOB_TRAN_CONFIG_STEP_ID = "JOB_TRAN_CONFIG_STEP_ID";
        public const string JOB_TRAN_ID = "JOB_TRAN_ID";
        public const string JOB_TRAN_STATUS_ID = "JOB_TRAN_STATUS_ID";
        public const string MACHINE_ID = "MACHINE_ID";
        public const string MACHINE_NO = "MACHINE_NO";
        public const string MACHINE_TYPE = "MACHINE_TYPE";
        public const string MODIFIED_BY = "MODIFIED_BY";
        public const string MODIFIED_DATE = "MODIFIED_DATE";
        public const string Major = "Major";
        public const string ModifiedBy = "ModifiedBy";
        public const string ModifiedDate = "ModifiedDate";
        public const string Name_Position = "Name_Position";
        public const string ON_DATE = "ON_DATE";
        public const string PORT = "PORT";
        public const string Prkey = "Prkey";
        public const string Reason = "Reason";
        public const string Reg_Online = "Reg_Online";
        public const string Reg_Online_From = "Reg_Online_From";
        public const string Reg_Online_Unit = "Reg_Online_Unit";
        public const string TIME_2 = "TIME_2";
        public const string Tran_Date = "Tran_Date";
        public const string USER_ID = "USER_ID";
        public const string USER_ID_MACHINE = "USER_ID_MACHINE";
        public const string WORKING_IP_ADDRESS = "WORKING_IP_ADDRESS";
        public const string Worker = "Worker";
    }
}
