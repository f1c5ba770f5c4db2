using System;

// Mes_Report_Line_Detail.cs: Sh.ToInt, the rounded seconds as a whole number.
namespace GARRERIA.HRMBusiness.Rendara
{
    internal static class Sh
    {
        internal static int ToInt(decimal value)
        {
            return Convert.ToInt32(value);
        }
    }
}
