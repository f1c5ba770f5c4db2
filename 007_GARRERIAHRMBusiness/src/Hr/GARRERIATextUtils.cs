// Hr_Employee_Leave_Man.cs joins its SQL pieces with GARRERIATextUtils.ConcatStrArgs.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIATextUtils
    {
        public static string ConcatStrArgs(params string[] parts) { return string.Concat(parts); }
    }
}
