// Names that Hr_Employee_Contract.ContractPeriodAndLookups.cs reads as Hr_Contract_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Contract_Type
    {

        internal static class Fields
        {
            public const string CONTRACT_TYPE_ID = "CONTRACT_TYPE_ID";
            public const string CONTRACT_UNIT_ID = "CONTRACT_UNIT_ID";
        }
    }
}
