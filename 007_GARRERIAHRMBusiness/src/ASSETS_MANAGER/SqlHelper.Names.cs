// Names that Asm_Assets_Location.cs read as SqlHelper.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SqlHelper
	{
		public const string select_room_manager = "select_room_manager";
		public const string url_google_for_location = "url_google_for_location";
	}
}
