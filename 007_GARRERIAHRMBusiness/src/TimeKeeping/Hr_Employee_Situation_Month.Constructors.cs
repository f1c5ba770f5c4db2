// The constructor without the empty flag:
// FrmHr_Employee_Situation_Month creates the object for its period and shows its rows.
using System;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Employee_Situation_Month
    {
        public Hr_Employee_Situation_Month(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : this(ftsmain, day_start, day_end, false)
        {
        }
    }
}
