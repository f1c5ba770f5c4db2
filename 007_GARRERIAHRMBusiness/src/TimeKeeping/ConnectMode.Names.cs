// Names that Dm_Time_CheckInOut.cs read as ConnectMode.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConnectMode
    {
        public const string SQLServer = "";
    }
}
