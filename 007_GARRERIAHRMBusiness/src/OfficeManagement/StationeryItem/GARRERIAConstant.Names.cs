// Names that Ofm_Plan_Stationery.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	internal static partial class GARRERIAConstant
	{
		public static class DataBaseObject
		{
			public static class TablePr_Hr_Organization
			{
				public const int TableName = 0;
			}
		}
	}
}
