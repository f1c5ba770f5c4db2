// Names that As_Asset_Inventory_Detail.cs, As_Asset_Inventory_period_detail.cs read as As_Asset_Inventory.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Asset_Inventory
	{
		public static class TableNames
		{
			public const string ROOT = "ROOT";
		}
	}
}
