// Names that Pr_Employee_Salary_Eva.LoadDataAndConfig.cs read as Pr_Calculate_Config_Key.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Calculate_Config_Key
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string TABLE_CODE = "TABLE_CODE";
        public const string TABLE_CODE_LIST = "TABLE_CODE_LIST";
    }
}
