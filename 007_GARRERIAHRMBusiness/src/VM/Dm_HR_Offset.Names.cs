// Names that Dm_Shift_Locker.cs read as Dm_HR_Offset.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Dm_HR_Offset
	{
		public static class TableStruct
		{
			public static class TableInfo
			{
				public const string TableDescription = "";
			}
		}
	}
}
