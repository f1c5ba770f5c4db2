// The date and text checks that Hr_Employee_Contract_Appendix.cs calls as DateTimeUtilities.CheckMinDateTime and
// MyString.IsNotNullOrEmpty.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DateTimeUtilities
    {
        /// <summary>A date before the first one the database stores (an unset date) is raised to that first date.</summary>
        public static void CheckMinDateTime(ref System.DateTime value)
        {
            if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }
    }

    internal static class MyString
    {
        public static bool IsNotNullOrEmpty(string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}
