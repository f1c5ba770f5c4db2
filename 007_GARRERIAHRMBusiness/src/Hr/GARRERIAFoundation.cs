// Hr_Employee_View_Web.cs tests its key with GARRERIAFoundation.CheckIsEmpty(value, empty): whether the value is
// missing, that is null, empty or the given empty value.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAFoundation
    {
        public static bool CheckIsEmpty(string value, string empty) { return string.IsNullOrEmpty(value) || value == empty; }
    }
}
