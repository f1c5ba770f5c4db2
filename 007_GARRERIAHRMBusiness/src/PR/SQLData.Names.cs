// Names that Pr_Salary_Column_Config.cs, Pr_Salary_Advance_Rq_Detail.cs read as SQLData.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SQLData
    {
        public const string Pr_Salary_Advance_Rq_Detail = "Pr_Salary_Advance_Rq_Detail";
        public const string Pr_Salary_Advance_Rq_Detail_Load = "Pr_Salary_Advance_Rq_Detail_Load";
        public const string Pr_Salary_Column = "Pr_Salary_Column";
        public const string Pr_Salary_Column_Config_empty = "Pr_Salary_Column_Config_empty";
    }
}
