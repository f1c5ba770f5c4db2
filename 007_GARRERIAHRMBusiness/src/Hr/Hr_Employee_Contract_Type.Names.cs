// Names that Hr_Employee_Contract.ContractPeriodAndLookups.cs reads as Hr_Employee_Contract_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Contract_Type
    {

        internal static class Fields
        {
            public const string CONTRACT_END_ECONTRACT_STATUS_ID = "CONTRACT_END_ECONTRACT_STATUS_ID";
            public const string CONTRACT_ID = "CONTRACT_ID";
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
            public const string ESIGN_STATUS_ID = "ESIGN_STATUS_ID";
        }
    }
}
