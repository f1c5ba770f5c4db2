// Names that Pr_OverTime_Column_Config.cs read as SQLStore.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SQLStore
    {
        public const string Pr_OverTime_Column_Config_Select_CommandText = "";
        public const string Pr_OverTime_Column_Config_Select_CommandText_For_LoadEmptyData = "";
    }
}
