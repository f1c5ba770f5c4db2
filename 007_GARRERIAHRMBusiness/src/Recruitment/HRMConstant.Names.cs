// Names that Hr_Candidates_Filters.cs read as GARRERIA.HRMConstant.X.
namespace GARRERIA
{
	internal static partial class HRMConstant
	{
		public static class Table
		{
			public const string HR_CONST = "HR_CONST";
		}
	}
}
