// Names that As_Asset_Inventory.cs read as SQLConstant.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class SQLConstant
	{
		public const string SQL_SELECT = "";
		public static class SQLStatement
		{
			public const int AfterNVL = 0;
			public const int From = 0;
			public const int OrderBy = 0;
			public const int SqlText = 0;
			public const int Top = 0;
			public const int Value = 0;
			public const int WhereKey = 0;
		}
	}
}
