// Names that Hr_Plan_Stoppage.cs read as XHRM_RelationName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class XHRM_RelationName
    {
        public const string HR_PLAN_EXTRA_WORK_UR_HR_EMP_GENERAL_IN001 = "HR_PLAN_EXTRA_WORK_UR_HR_EMP_GENERAL_IN001";
    }
}
