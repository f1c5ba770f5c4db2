// Members that Hr_Assets_Transfer_V2 reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	public partial class Hr_Assets_Transfer_V2
	{
		public const string W_empty_field = "W_empty_field";
	}
}
