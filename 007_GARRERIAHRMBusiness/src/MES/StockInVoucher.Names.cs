// Names that MES_Po_Expense.cs read as StockInVoucher.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class StockInVoucher
	{
		public const string STATUS = "STATUS";
	}
}
