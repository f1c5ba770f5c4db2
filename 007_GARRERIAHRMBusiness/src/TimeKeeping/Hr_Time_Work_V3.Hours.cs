// The rounding of worked time that Hr_Time_Work_V3.TinhThoiGianLamViec.cs calls CalcRound: the same work as
// Hr_Time_Work_V3_1.Cal_Time, which it calls.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3
    {
        private static decimal CalcRound(TimeSpan t, int n)
        {
            return Hr_Time_Work_V3_1.Cal_Time(t, n);
        }
    }
}
