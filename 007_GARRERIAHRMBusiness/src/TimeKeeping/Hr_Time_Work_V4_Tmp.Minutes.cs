// The whole minutes of a time span, as Hr_Time_Work_V4_Tmp calls it through GetTotalMinutes.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp
    {
        private static int GetTotalMinutes(TimeSpan span)
        {
            return (int)span.TotalMinutes;
        }
    }
}
