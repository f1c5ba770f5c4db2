// Names that Dm_Time_CheckInOut.cs read as ResourceHRManager.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ResourceHRManager
    {
        public const string Date = "Date";
        public const string MessageValueNotImport = "MessageValueNotImport";
        public const string MessageWrongFormatDate = "MessageWrongFormatDate";
    }
}
