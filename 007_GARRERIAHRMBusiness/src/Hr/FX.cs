// Hr_Employee_Info_Temp_Web_Quick.cs joins the pieces of its SELECT text with FX.JoinStr.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FX
    {
        public static string JoinStr(string[] parts) { return string.Concat(parts); }
    }
}
