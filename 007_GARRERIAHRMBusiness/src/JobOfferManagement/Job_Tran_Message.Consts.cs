// Names that Rpt_Email_TaskAssign.cs read as Job_Tran_Message.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran_Message
	{
		public const string CONST_COLUMN_MESSAGE = "CONST_COLUMN_MESSAGE";
		public const string INSDATE = "INSDATE";
	}
}
