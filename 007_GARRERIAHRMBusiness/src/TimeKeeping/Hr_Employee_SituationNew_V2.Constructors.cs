// The constructor FrmHr_Employee_SituationNew calls with the period dates, as Hr_Employee_Situation_Month has.
using System;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Employee_SituationNew_V2
    {
        public Hr_Employee_SituationNew_V2(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isempty)
            : base(ftsmain, "tkc_employee_situation")
        {
            _Day_Start = day_start;
            _Day_End = day_end;
            _Is_empty = isempty;
            // LoadData reads no rows while _Is_empty is set; the lookups and fields are built either way.
            LoadData();
            LoadOtherDm();
            LoadFields();
        }
    }
}
