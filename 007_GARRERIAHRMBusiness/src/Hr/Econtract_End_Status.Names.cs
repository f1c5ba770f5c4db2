// Names that Hr_Employee_Contract.ContractPeriodAndLookups.cs reads as Econtract_End_Status.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Econtract_End_Status
    {
        public const string At_Employee = "At_Employee";
    }
}
