// Names that Dm_Time_CheckInOut.cs read as ConnectMode.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConnectMode
    {
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode SQLServer = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.SqlServer;
    }
}
