// Names that Job_Statement_List.cs read as StatementStatus.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class StatementStatus
	{
		public const string NEW = "NEW";
	}
}
