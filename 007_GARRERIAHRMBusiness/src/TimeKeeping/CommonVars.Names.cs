// Names that Hr_Time_Work_V4.ShiftPlanUpdates.cs read as CommonVars.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CommonVars
    {
        public const string P_SHOW_PLAN_WEEKLY = "P_SHOW_PLAN_WEEKLY";
    }
}
