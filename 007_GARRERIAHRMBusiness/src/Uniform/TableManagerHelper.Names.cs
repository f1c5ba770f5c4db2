// Names that Dm_Health_Criteria_Position_Temp.cs read as TableManagerHelper.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class TableManagerHelper
	{
		public static class Collection
		{
			public const string All = "All";
		}
	}
}
