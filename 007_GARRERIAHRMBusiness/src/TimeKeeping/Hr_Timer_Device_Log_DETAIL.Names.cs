// Names that Device_Remote_Connections.StartProcessGetData.cs read as Hr_Timer_Device_Log_DETAIL.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Timer_Device_Log_DETAIL
    {
        public const string IvcDeviceNumber = "IvcDeviceNumber";
        public const string IvcEmpCardId = "IvcEmpCardId";
        public const string IvcIsError = "IvcIsError";
        public const string IvcRecordTime = "IvcRecordTime";
        public const string IvcToLogId = "IvcToLogId";
        public const string IvcWorkId = "IvcWorkId";
    }
}
