// The statement texts that Emp_Internal_Request.cs reads through its alias GARRERIASql (GARRERIA.Base.Systems.GARRERIACallSql).
// Their text is not in the source tree: each reads as empty, so the statements built with them keep only their own part.
namespace GARRERIA.Base.Systems
{
	internal static class GARRERIACallSql
	{
		public const string HRM1900071_SELECT_BY_IDLIST_B = "";
		public const string HRM1900091_SELECT_EMPTY = "";
	}
}
