// Names that Asm_Purchase_Request.cs read as DataManager.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class DataManager
	{
		public const string EN_ROW_TYPE_APPROVE_NULL = "EN_ROW_TYPE_APPROVE_NULL";
	}
}
