// Names that Pr_Employee_Salary_Eva_NS.5.cs read as EvaluationToDate.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class EvaluationToDate
    {
        public const int Day = 0;
    }
}
