// Names that Pr_Employee_Salary_Eva.5.cs read as To_Date.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class To_Date
    {
        public const int Day = 0;
    }
}
