// Names that Hr_Employee_Leave_About_Web.CheckIsUploaded.cs reads as Const.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Const
    {
        public const string DYNAMIC_SQL = "";
        public const string HR_EMPLOYEE_LEAVE_ABOUT = "HR_EMPLOYEE_LEAVE_ABOUT";
    }
}
