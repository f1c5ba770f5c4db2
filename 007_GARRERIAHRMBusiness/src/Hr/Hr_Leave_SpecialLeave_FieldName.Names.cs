// Names that Hr_Employee_Leave_About_Web.CheckReasonSetup.cs reads as Hr_Leave_SpecialLeave_FieldName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Leave_SpecialLeave_FieldName
    {
        public const string EmployeeCode = "EmployeeCode";
        public const string No_OfDate = "No_OfDate";
    }
}
