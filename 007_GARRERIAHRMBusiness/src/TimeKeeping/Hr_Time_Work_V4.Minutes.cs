// The whole minutes of a time span, as Hr_Time_Work_V4 calls it through ToMinutes.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4
    {
        private static int ToMinutes(TimeSpan span)
        {
            return (int)span.TotalMinutes;
        }
    }
}
