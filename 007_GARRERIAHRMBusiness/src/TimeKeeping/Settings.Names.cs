// Names that Hr_Time_Work_V4.WorkValueHelpers.cs read as Settings.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Settings
    {
        public const int RoundNumber = 0;
    }
}
