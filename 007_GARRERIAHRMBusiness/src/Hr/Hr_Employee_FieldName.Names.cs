// Names that Hr_Employee_Leave_About_Web.CheckReasonSetup.cs reads as Hr_Employee_FieldName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_FieldName
    {
        public const string EmployeeCode = "EmployeeCode";
        public const string EmployeeName = "EmployeeName";
    }
}
