// Names that Tank_Log_Realtime.cs read as CommonTableName.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CommonTableName
	{
		public const int TANK_LOG_REALTIME = 0;
	}
}
