// Names that Asm_Mt_Maintenance_Ticket.cs read as UtilityList.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class UtilityList
	{
		public const string FILE_GUID = "FILE_GUID";
		public const string ROW_GUID = "ROW_GUID";
		public const string ROW_ID = "ROW_ID";
	}
}
