// Names that Asm_Purchase_OrderCostdetail.cs read as TableNameType.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class TableNameType
	{
		public const string Db = "Db";
	}
}
