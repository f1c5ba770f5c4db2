// Names that Hr_Time_Work_V3.9.cs read as _.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _
    {
        public const string Hr_Shift = "Hr_Shift";
        public const string Hr_Workday = "Hr_Workday";
    }
}
