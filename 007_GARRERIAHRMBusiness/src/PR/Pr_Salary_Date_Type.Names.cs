// Names that Pr_Employee_Salary_12_Month.SumNumAndRounding.cs read as Pr_Salary_Date_Type.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Salary_Date_Type
    {
        public const string TABLE_TMP = "TABLE_TMP";
    }
}
