// Members of Hr_Shift_Plan_V4_Tmp that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V4_Tmp
    {
        private const string DayEnd = "DayEnd";
        private const string DayStart = "DayStart";
        private const string EmCode = "EmCode";
        private const string GUID = "GUID";
        private const string ModifiDate = "ModifiDate";
        private const string TIME_LONG_REPEAT_CD = "TIME_LONG_REPEAT_CD";
        private const string TimeWorkType = "TimeWorkType";
    }
}
