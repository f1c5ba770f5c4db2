// Names that Ofm_Plan_Stationery.cs read as BusinessConst.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	internal static partial class BusinessConst
	{
		public const int FORMAT_SOURCE = 0;
	}
}
