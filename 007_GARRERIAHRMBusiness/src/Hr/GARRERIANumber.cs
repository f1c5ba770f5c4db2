// Hr_Employee_Assets_Manager.cs compares amounts with GARRERIANumber.GARRERIANotEquals.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIANumber
    {
        public static bool GARRERIANotEquals(decimal first, decimal second) { return first != second; }
    }
}
