// Helpers Hr_Time_Work_V4_Tmp.CompareEmpAndColumns.cs calls: Calculator_For_Hour rounds worked hours as
// Hr_Time_Work_V3_1.Cal_Time does (it calls it), Set_Decimal_Empty clears an amount.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp
    {
        private static decimal Calculator_For_Hour(TimeSpan t, int n)
        {
            return Hr_Time_Work_V3_1.Cal_Time(t, n);
        }

        internal static void Set_Decimal_Empty(ref decimal value)
        {
            value = 0;
        }
    }
}
