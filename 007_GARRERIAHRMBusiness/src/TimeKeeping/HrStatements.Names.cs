// Names that Hr_Plan_OverTime_New.DayOffAndTotalTime.cs read as HrStatements.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrStatements
    {
    }
}
