// Names that Hr_Employee_View_Quick.LoadEmptyData.cs reads as hr_employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class hr_employee
    {
        public const string ATTENDANCESTATUS = "ATTENDANCESTATUS";
        public const string ATTENDANCESTATUS_DESC = "ATTENDANCESTATUS_DESC";
    }
}
