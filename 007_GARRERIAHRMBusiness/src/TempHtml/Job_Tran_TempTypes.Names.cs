// Names that Rpt_Email_Dm_Project.cs read as GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_TempTypes
	{
		public const string APPROVE = "APPROVE";
		public const string CANCEL = "CANCEL";
		public const string COMPLETE = "COMPLETE";
		public const string EXTEND = "EXTEND";
	}
}
