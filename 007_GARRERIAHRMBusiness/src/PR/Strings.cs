// The text test that Pr_Employee_Salary_Base_V1.cs calls as Strings.IsNullOrEmptyOrTrim, and the
// Visual Basic StrComp that Pr_Employee_Salary_Year.LoadDataAndConfig.cs calls through the same name.
namespace GARRERIA.HRMBusiness.PR
{
    internal static class Strings
    {
        /// <summary>True when value is null, empty or only white space.</summary>
        public static bool IsNullOrEmptyOrTrim(string value)
        {
            return value == null || value.Trim().Length == 0;
        }

        /// <summary>The Visual Basic comparison, which this class hides from the PR classes.</summary>
        public static int StrComp(string a, string b, Microsoft.VisualBasic.CompareMethod compare)
        {
            return Microsoft.VisualBasic.Strings.StrComp(a, b, compare);
        }
    }
}
