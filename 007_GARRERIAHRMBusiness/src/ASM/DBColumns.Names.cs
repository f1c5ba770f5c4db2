// Names that As_Request_Type.cs read as DBColumns.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class DBColumns
	{
		public static class TABLE_ASM_REQUEST_TYPE
		{
			public const string DESC = "DESC";
			public const string ID = "ID";
		}
	}
}
