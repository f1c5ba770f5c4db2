// Names that Job_Statement_List.cs read as CommonUtils.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class CommonUtils
	{
		public const string STATEMENT_BY_ORGANIZATIONS = "";
	}
}
