// Names that Hr_Candidates_Filters.cs read as GARRERIA.HRMConstant.X.
namespace GARRERIA
{
	internal static partial class HRMConstant
	{
		public static class StoreProcedure
		{
			public const string HR_PROC_LOAD_EMPTY_DM = "HR_PROC_LOAD_EMPTY_DM";
		}
		public static class Table
		{
			public const string HR_CONST = "HR_CONST";
		}
	}
}
