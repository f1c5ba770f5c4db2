// Names that Tank_Log_Realtime.cs read as Query.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class Query
	{
		public const string LOAD_BY_QUA_TRINH = "LOAD_BY_QUA_TRINH";
	}
}
