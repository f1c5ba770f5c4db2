// Hr_Employee_Leave_About_V1.4.cs converts its amounts with Conversion.ToInt32.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Conversion
    {
        public static int ToInt32(object value) { return System.Convert.ToInt32(value); }
    }
}
