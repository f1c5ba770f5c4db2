// Names that Hr_Employee_Leave_About_Web.LoadDataByID.cs reads as DatabaseCommon.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DatabaseCommon
    {
        public const string C_LOAD_BY_ID = "C_LOAD_BY_ID";
        public const string C_SELECT_DM_LOADBY_ID = "";
        public const string C_SELECT_WHERE = "";
        public const string C_WHERE_IN = "";
        public const string TBNAME_TB_HR_EMPLOYEE_LEAVE_ABOUT_WEB = "TBNAME_TB_HR_EMPLOYEE_LEAVE_ABOUT_WEB";
    }
}
