// The whole minutes of a time span, as Hr_Time_Work_V3 calls it through ConvertMinuteTimeSpan.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3
    {
        private static int ConvertMinuteTimeSpan(TimeSpan span)
        {
            return (int)span.TotalMinutes;
        }
    }
}
