// Names that Pr_Salary_Column_Config.cs read as MasterData.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class MasterData
    {
        public const string Pr_Salary_Column_Config = "Pr_Salary_Column_Config";
    }
}
