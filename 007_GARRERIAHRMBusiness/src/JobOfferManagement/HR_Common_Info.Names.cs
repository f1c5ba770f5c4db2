// Names that Job_Tran_Message.ObjectSwitch.cs read as HR_Common_Info.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class HR_Common_Info
	{
		public const string job_tran_group = "job_tran_group";
	}
}
