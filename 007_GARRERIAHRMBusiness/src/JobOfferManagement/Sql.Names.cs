// Names that Job_Tran_Config.GetManager.cs read as Sql.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Sql
	{
		public const string LIST_COMMA_SEPARATOR = "LIST_COMMA_SEPARATOR";
		public const string PROC_CHECK_APPROVAL_DYNAMIC = "PROC_CHECK_APPROVAL_DYNAMIC";
		public const string ROLE_CAN_CHECK = "ROLE_CAN_CHECK";
	}
}
