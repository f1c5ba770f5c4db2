// Names that Dm_Project.cs read as Work_Mail_List_Employee_Request.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Work_Mail_List_Employee_Request
	{
		public const string WORK_MAIL_LIST = "WORK_MAIL_LIST";
	}
}
