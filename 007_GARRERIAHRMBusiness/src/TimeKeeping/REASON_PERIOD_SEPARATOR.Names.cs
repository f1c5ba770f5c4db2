// Names that Hr_Shift_Plan_V2.4.cs read as REASON_PERIOD_SEPARATOR.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class REASON_PERIOD_SEPARATOR
    {
        public const string drFind = "drFind";
    }
}
