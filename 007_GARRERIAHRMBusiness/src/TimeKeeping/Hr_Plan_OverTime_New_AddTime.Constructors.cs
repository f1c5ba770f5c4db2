// The constructor FrmHr_Plan_OverTime_New_AddTime_EditList calls with an empty flag: with isempty
// set the fields are built and no rows are read until the screen sets its filter and calls LoadData.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New_AddTime
    {
        public Hr_Plan_OverTime_New_AddTime(GARRERIAMain garreRiaMain, bool isempty) : base(garreRiaMain, "Hr_Plan_OverTime_New_AddTime")
        {
            this.LoadFields();
            if (!isempty)
            {
                this.LoadData();
            }
        }
    }
}
