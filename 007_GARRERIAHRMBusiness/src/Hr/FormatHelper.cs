// Hr_Employee_Manager.cs tests its values with FormatHelper.CheckNull(value, empty): whether the value is
// missing, that is null, empty or the given empty value.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FormatHelper
    {
        public static bool CheckNull(string value, string empty) { return string.IsNullOrEmpty(value) || value == empty; }
    }
}
