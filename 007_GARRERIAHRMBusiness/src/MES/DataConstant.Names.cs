// Names that Mes_Item_Step.cs read as DataConstant.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class DataConstant
	{
		public const string PageIndex = "PageIndex";
	}
}
