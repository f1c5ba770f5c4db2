// Names that Hr_Employee_EContract.cs reads as Hr_EmployeeCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_EmployeeCollection
    {
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
    }
}
