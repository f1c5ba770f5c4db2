// Names that Rpt_Email_TaskAssign.cs read as Error_Log.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Error_Log
	{
		public const string CONST_SEND_NOTIFICATION = "CONST_SEND_NOTIFICATION";
		public const string CommandText_GetEmptyData = "";
		public const string CommandText_Gettransaction = "";
	}
}
