// Names that Hr_Shift_Plan_V4_Tmp.cs read as UID.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class UID
    {
        public const string HR_SHIFT_PLAN = "HR_SHIFT_PLAN";
    }
}
