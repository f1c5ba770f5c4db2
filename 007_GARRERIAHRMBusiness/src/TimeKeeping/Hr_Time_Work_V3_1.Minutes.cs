// The whole minutes of a time span, as Hr_Time_Work_V3_1 calls it through Get_Total_Minutes.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1
    {
        private static int Get_Total_Minutes(TimeSpan span)
        {
            return (int)span.TotalMinutes;
        }
    }
}
