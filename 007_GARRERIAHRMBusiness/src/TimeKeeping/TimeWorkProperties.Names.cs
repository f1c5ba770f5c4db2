// Names that Hr_Shift_Plan_V4_Tmp.cs read as TimeWorkProperties.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TimeWorkProperties
    {
        public const string SHIFT_PREFIX = "SHIFT_PREFIX";
    }
}
