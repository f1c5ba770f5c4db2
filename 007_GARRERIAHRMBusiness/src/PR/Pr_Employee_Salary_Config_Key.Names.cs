// Names that Pr_Employee_Salary_Eva.LoadDataAndConfig.cs read as Pr_Employee_Salary_Config_Key.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Employee_Salary_Config_Key
    {
        public const string CAL_POSITION_TYPE = "CAL_POSITION_TYPE";
        public const string COL_NAME = "COL_NAME";
    }
}
