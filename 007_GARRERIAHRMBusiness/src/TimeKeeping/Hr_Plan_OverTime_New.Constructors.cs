// The constructors that the overtime screen (008 FrmHr_Plan_OverTime_New_EditList) and the job
// messages (JobOfferManagement/Job_Tran_Message.ObjectSwitch.cs) call: like Hr_Plan_OverTime_New(ftsmain),
// with isempty true only the settings and the field list are set up, no rows are read;
// nodanhmuc is handed to ObjectBase as the other business objects do.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New
    {
        public Hr_Plan_OverTime_New(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Plan_OverTime")
        {
            GetSystemVars();
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Hr_Plan_OverTime_New(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Plan_OverTime", nodanhmuc)
        {
            GetSystemVars();
            if (!isempty)
                LoadData();
            LoadFields();
        }
    }
}
