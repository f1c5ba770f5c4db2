// Names that Hr_Employee_FingerDataFace.cs read as GARRERIATableFillModeCollection.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIATableFillModeCollection
    {
        public const string LAST_REFRESHED_LOCAL = "LAST_REFRESHED_LOCAL";
    }
}
