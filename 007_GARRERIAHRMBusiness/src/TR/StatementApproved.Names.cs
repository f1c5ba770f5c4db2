// Names that Job_Statement_List.cs read as StatementApproved.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class StatementApproved
	{
		public const short NO = 0;
	}
}
