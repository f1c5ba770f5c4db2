// Members that Mes_Item_Step reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.MES
{
	public partial class Mes_Item_Step
	{
		public const string PageIndex = "PageIndex";
		public const string PageSize = "PageSize";
	}
}
