// Names that Hr_Shift_Plan_V2.4.cs read as REASON_DATE_FORMAT.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class REASON_DATE_FORMAT
    {
        public const string Several = "Several";
    }
}
