// Names that Pr_Salary_Column_Config.cs read as CodeMessage.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CodeMessage
    {
        public const string ERR_HRM_48 = "ERR_HRM_48";
        public const string ERR_HRM_54 = "ERR_HRM_54";
        public const string ERR_HRM_55 = "ERR_HRM_55";
        public const string HRM_ALL_BY_DISPLAY = "HRM_ALL_BY_DISPLAY";
    }
}
