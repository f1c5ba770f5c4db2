// Names that MES_Po_Expense.cs read as STOStores.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class STOStores
	{
		public const string TABLE_NAME = "STOStores";
	}
}
