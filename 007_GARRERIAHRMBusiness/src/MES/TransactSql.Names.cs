// Names that Mes_Item_Step.cs read as TransactSql.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class TransactSql
	{
		public const string NoCommand = "NoCommand";
	}
}
