// Names that Device_Remote_Connections.2.cs read as UploadAttLog.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class UploadAttLog
    {
        public const string allData = "allData";
    }
}
