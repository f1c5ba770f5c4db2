// Names that Hr_Time_Work_V3.13.cs read as _default_time.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _default_time
    {
        public const string Later = "Later";
    }
}
