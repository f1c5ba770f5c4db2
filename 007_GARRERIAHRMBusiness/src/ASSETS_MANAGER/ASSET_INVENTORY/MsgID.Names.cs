// Names that Asm_Asset_Inventory.cs read as MsgID.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class MsgID
	{
		public const string INV_TYPE_PERIODIC = "INV_TYPE_PERIODIC";
		public const string INV_TYPE_WEIRDO = "INV_TYPE_WEIRDO";
		public const string STATUS_CLOSE = "STATUS_CLOSE";
		public const string STATUS_DOING = "STATUS_DOING";
		public const string STATUS_PLAN = "STATUS_PLAN";
	}
}
