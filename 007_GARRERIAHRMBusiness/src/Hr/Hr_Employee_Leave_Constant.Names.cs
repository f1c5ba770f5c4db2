// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Employee_Leave_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Leave_Constant
    {
        public const string DAY_END = "";
        public const string DAY_START = "DAY_START";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string LEAVE_GROUP_DESC = "LEAVE_GROUP_DESC";
        public const string LEAVE_GROUP_NO = "LEAVE_GROUP_NO";
        public const string LEAVE_TYPE = "LEAVE_TYPE";
        public const string TABLE_LEAVE_GROUP = "TABLE_LEAVE_GROUP";
    }
}
