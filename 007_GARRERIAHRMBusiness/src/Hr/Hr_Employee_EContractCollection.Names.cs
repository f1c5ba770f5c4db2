// Names that Hr_Employee_EContract.cs reads as Hr_Employee_EContractCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_EContractCollection
    {
        public const string HR_EMPLOYEE_ECONTRACT = "HR_EMPLOYEE_ECONTRACT";
    }
}
