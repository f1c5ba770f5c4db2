// Names that Dm_Group_Task.cs read as table_chung.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class table_chung
	{
		public static class TableArgs
		{
			public const string initSelect = "initSelect";
		}
	}
}
