// Names that Mes_Log_Adj_Po.cs read as GARRERIA_tablename.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class GARRERIA_tablename
	{
		public const string MES_LOG_ADJ_PO = "MES_LOG_ADJ_PO";
	}
}
