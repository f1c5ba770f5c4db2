// Names that Tank_Log_Realtime.cs read as CommonFieldName.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CommonFieldName
	{
		public const int CREATE_BY = 0;
		public const int CREATE_DATE = 0;
		public const int ENDPOINT = 0;
		public const int ID = 0;
		public const int MESSAGE = 0;
		public const int PASS = 0;
		public const int QUA_TRINH = 0;
		public const int RETRY_TIMES = 0;
		public const int STATUS = 0;
		public const int TANK_ID = 0;
		public const int TIME = 0;
		public const int UPDATE_BY = 0;
		public const int UPDATE_DATE = 0;
	}
}
