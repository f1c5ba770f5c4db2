// Names that Hr_Time_Work_V4.ShiftPlanUpdates.cs read as CommonInt.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CommonInt
    {
        public const short OneValue = 0;
    }
}
