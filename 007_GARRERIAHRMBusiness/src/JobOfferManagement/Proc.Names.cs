// Names that Job_Tran_Config.SendEmail_Service.cs read as Proc.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Proc
	{
		public const string _Email_Direct_S10 = "_Email_Direct_S10";
	}
}
