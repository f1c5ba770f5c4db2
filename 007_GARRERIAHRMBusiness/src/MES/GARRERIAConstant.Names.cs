// Names that Mes_Log_Adj_Po.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class GARRERIAConstant
	{
		public const int DefaultStringLength = 0;
	}
}
