// Names that Pr_Salary_Column_Config.cs read as DB.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DB
    {
        public const string DBO = "DBO";
    }
}
