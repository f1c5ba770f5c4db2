// Names that Rpt_Evaluation_Kpi_New.cs read as CustomerType.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class CustomerType
	{
		public const int Customer01 = 0;
	}
}
