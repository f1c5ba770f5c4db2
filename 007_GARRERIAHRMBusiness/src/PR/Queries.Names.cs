// Names that DmPr_Salary_Advance_Position_Config.cs read as Queries.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Queries
    {
        public static class Pr_SalaryAdvancePosition
        {
            public const string AD_SELECT_BY_PK = "";
        }
    }
}
