// Hr_Employee_Leave_About_V1.OnRowValidating.cs converts its amounts with Conversion.ToInt32; FrmHr_Document_Filestream_EditList.cs
// reads its paths with Conversion.cStr, the one of GARRERIA.Tools.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Conversion
    {
        public static int ToInt32(object value) { return System.Convert.ToInt32(value); }

        public static string cStr(object value) { return GARRERIA.Tools.Conversion.cStr(value); }
    }
}
