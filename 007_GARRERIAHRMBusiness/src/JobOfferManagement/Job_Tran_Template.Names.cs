// Names that Job_Tran_Config.GetTemplateService.cs read as Job_Tran_Template.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Template
	{
		public const string AVAILABLE_APPROVED = "AVAILABLE_APPROVED";
		public const string AVAILABLE_CANCELED = "AVAILABLE_CANCELED";
		public const string AVAILABLE_CHECKED = "AVAILABLE_CHECKED";
		public const string AVAILABLE_REJECTED = "AVAILABLE_REJECTED";
		public const string AVAILABLE_SUBMITED = "AVAILABLE_SUBMITED";
		public const string FEXCEPTION_APPROVED = "FEXCEPTION_APPROVED";
		public const string FEXCEPTION_CHECKED = "FEXCEPTION_CHECKED";
		public const string FEXCEPTION_SUBMITED = "FEXCEPTION_SUBMITED";
		public const string FEXCEPTION_WITHDRAW = "FEXCEPTION_WITHDRAW";
		public const string LEAVE_APPROVED_K2 = "LEAVE_APPROVED_K2";
		public const string LEAVE_CANCELED = "LEAVE_CANCELED";
		public const string LEAVE_CHECKED = "LEAVE_CHECKED";
		public const string LEAVE_SUBMITED = "LEAVE_SUBMITED";
		public const string LEAVE_WITHDRAW = "LEAVE_WITHDRAW";
		public const string MERTINITY_APPROVED = "MERTINITY_APPROVED";
		public const string MERTINITY_CANCELED = "MERTINITY_CANCELED";
		public const string MERTINITY_CHECKED = "MERTINITY_CHECKED";
		public const string MERTINITY_REJECTED = "MERTINITY_REJECTED";
		public const string MERTINITY_SUBMITED = "MERTINITY_SUBMITED";
		public const string OFFER_APPROVED = "OFFER_APPROVED";
		public const string OFFER_CHECKED = "OFFER_CHECKED";
		public const string OFFER_SUBMITED = "OFFER_SUBMITED";
		public const string OFFER_WITHDRAW = "OFFER_WITHDRAW";
		public const string OVERTIME_APPROVED = "OVERTIME_APPROVED";
		public const string OVERTIME_CANCELED = "OVERTIME_CANCELED";
		public const string RESIGN_APPROVED = "RESIGN_APPROVED";
		public const string RESIGN_CANCELED = "RESIGN_CANCELED";
		public const string RESIGN_CHECKED = "RESIGN_CHECKED";
		public const string RESIGN_REJECT = "RESIGN_REJECT";
		public const string RESIGN_SUBMITED = "RESIGN_SUBMITED";
		public const string RESIGN_WITHDRAW = "RESIGN_WITHDRAW";
	}
}
