// Names that MES_Po_Expense.cs read as Sto_StoresData.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class Sto_StoresData
	{
		public const string MESPOEXPENSE = "MESPOEXPENSE";
	}
}
