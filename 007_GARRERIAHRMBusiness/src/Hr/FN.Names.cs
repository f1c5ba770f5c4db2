// Names that Hr_Employee_Contract.AddAndUpdate.cs, Hr_Employee_Leave_About_Web.CheckSabbatical.cs read as FN.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FN
    {
        public const string Dm_Hr_Leave_Reason = "Dm_Hr_Leave_Reason";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string END_DATE = "END_DATE";
        public const string FROM_DATE = "FROM_DATE";
        public const string Hr_Timesheet_Year_Sabbatical = "Hr_Timesheet_Year_Sabbatical";
        public const string LEAVE_CODE = "LEAVE_CODE";
        public const string QUANTITY = "QUANTITY";
        public const string START_DATE = "START_DATE";
        public const string TOTAL_QUANTITY_SOURCES = "TOTAL_QUANTITY_SOURCES";
        public const string TRAN_ID = "TRAN_ID";
        public const string TRAN_STATUS = "TRAN_STATUS";
        public const string WORK_START = "WORK_START";
    }
}
