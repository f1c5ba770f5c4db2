// Value tests that Hr_Employee_Infor.Update_EmployeeNow.cs and Hr_Employee_Politics.cs call as Utils.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Utils
    {
        /// <summary>Whether the value is missing: null, empty or the given empty value.</summary>
        public static bool IsNull(string value, string empty) { return string.IsNullOrEmpty(value) || value == empty; }

        /// <summary>Whether the text is a GUID.</summary>
        public static bool IsGuid(string text) { System.Guid g; return System.Guid.TryParse(text, out g); }
    }
}
