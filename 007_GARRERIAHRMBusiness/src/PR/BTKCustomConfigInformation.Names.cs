// Names that Pr_Employee_Salary_Config_V1.cs read as BTKCustomConfigInformation.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class BTKCustomConfigInformation
    {
        public const string tablename_BTKConfig_ThuePhaiDong = "tablename_BTKConfig_ThuePhaiDong";
        public const string tablename_SR_ReduceSalonFee = "tablename_SR_ReduceSalonFee";
    }
}
