// Worked hours helpers that pieces of Hr_Time_Work_V4 call and none declares:
// Cal_WT_DecimalPlace (Hr_Time_Work_V4.ColumnTableT.cs) rounds worked hours as Hr_Time_Work_V3_1.Cal_Time
// does, by calling it; Cal_WT_In_Lot with two spans (HR_Time_Work_V4.CalculateTimeLogEmployee.cs: punch in and out,
// then the start and end of the lot's first and second part) adds the time worked inside each
// part, each counted by the one-span Cal_WT_In_Lot.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4
    {
        private static decimal Cal_WT_DecimalPlace(TimeSpan t, int n)
        {
            return Hr_Time_Work_V3_1.Cal_Time(t, n);
        }

        public static decimal Cal_WT_In_Lot(DateTime hIn, DateTime hOut, DateTime hStartFirst, DateTime hEndFirst,
            DateTime hStartSecond, DateTime hEndSecond, int sothapphan)
        {
            return Cal_WT_In_Lot(hIn, hOut, hStartFirst, hEndFirst, sothapphan)
                + Cal_WT_In_Lot(hIn, hOut, hStartSecond, hEndSecond, sothapphan);
        }
    }
}
