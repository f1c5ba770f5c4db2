// Names that Hr_Plan_OverTime_New.LoadData.cs read as EPConstant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class EPConstant
    {
        public const string C_EP_HR_PR_ORGANIZATION_LIST = "C_EP_HR_PR_ORGANIZATION_LIST";
        public const string C_EP_HR_WORK_OVERTIME = "C_EP_HR_WORK_OVERTIME";
        public const string C_EP_PRLST_RAPPROLEVEL = "C_EP_PRLST_RAPPROLEVEL";
        public const string C_EP_PRLST_RSIGNROLELVL = "C_EP_PRLST_RSIGNROLELVL";
    }
}
