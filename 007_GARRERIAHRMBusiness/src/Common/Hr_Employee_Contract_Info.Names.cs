// Names that BI_Data.LoadDataBiHrmSummary.cs reads as Hr_Employee_Contract_Info.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Hr_Employee_Contract_Info
    {
        public const string c_contract_no = "c_contract_no";
    }
}
