// Names that Hr_Employee_Leave_About_Web.CheckIsUploaded.cs, Hr_Employee_Training.cs read as ConstTable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstTable
    {
        public const string COUNTRY_FIELD = "COUNTRY_FIELD";
        public const string HR_EMPLOYEE_LEAVE_ABOUT = "HR_EMPLOYEE_LEAVE_ABOUT";
    }
}
