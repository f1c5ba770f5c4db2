// The rounding of worked hours that Hr_Time_Work_Tmp.CalcWorking.cs calls TimeSpanToDecimal: the same
// work as Hr_Time_Work_V3_1.Cal_Time, which it calls.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp
    {
        private static decimal TimeSpanToDecimal(TimeSpan t, int n)
        {
            return Hr_Time_Work_V3_1.Cal_Time(t, n);
        }
    }
}
