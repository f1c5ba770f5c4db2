// Names that Hr_Vote_Create.cs read as DataMap.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class DataMap
	{
		public static class TableName
		{
			public const string HcThongKeMail = "HcThongKeMail";
		}
	}
}
