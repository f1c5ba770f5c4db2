// Names that Hr_Time_Work_V4.15.cs read as HourWorkStep.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HourWorkStep
    {
        public const string rowUpdate = "";
    }
}
