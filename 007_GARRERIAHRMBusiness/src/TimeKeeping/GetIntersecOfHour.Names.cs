// Names that Hr_Time_Work_V3.9.cs read as GetIntersecOfHour.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GetIntersecOfHour
    {
        public const string The = "The";
    }
}
