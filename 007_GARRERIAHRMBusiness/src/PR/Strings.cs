// The text test that Pr_Employee_Salary_Base_V1.cs calls as Strings.IsNullOrEmptyOrTrim.
namespace GARRERIA.HRMBusiness.PR
{
    internal static class Strings
    {
        /// <summary>True when value is null, empty or only white space.</summary>
        public static bool IsNullOrEmptyOrTrim(string value)
        {
            return value == null || value.Trim().Length == 0;
        }
    }
}
