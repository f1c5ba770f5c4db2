// Names that As_Assets_Maintenance_Log.cs read as Enums.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Enums
	{
		public static class IsNullable
		{
			public const string No = "No";
			public const string Yes = "Yes";
		}
		public static class IsPrimaryKey
		{
			public const string No = "No";
			public const string Yes = "Yes";
		}
	}
}
