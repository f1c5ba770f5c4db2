// Names that Hr_Employee_EContract.cs reads as SystemVarsList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemVarsList
    {
        public const string V1105_USE_ECONTRACT = "V1105_USE_ECONTRACT";
        public const string V1203_WORKFLOW_ACTIVE = "V1203_WORKFLOW_ACTIVE";
    }
}
