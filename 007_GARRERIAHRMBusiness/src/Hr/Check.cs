using System.Text.RegularExpressions;

namespace GARRERIA.HRMBusiness.HR
{
    internal static class Check
    {
        public static bool IsValidEmail(string value)
        {
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
