// Names that Pr_Employee_Salary_Year.LoadDataAndConfig.cs read as Pr_TimeKeeping_Attendence.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_TimeKeeping_Attendence
    {
        public static class COL
        {
            public const string TIMEKEEPING_ID = "TIMEKEEPING_ID";
            public const string VALUE = "VALUE";
            public const string VALUE_MARKED = "VALUE_MARKED";
        }
    }
}
