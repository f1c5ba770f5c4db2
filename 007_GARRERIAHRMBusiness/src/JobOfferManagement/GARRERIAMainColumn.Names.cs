// Names that Job_Tran_Config.SendEmail_Service.cs read as GARRERIAMainColumn.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class GARRERIAMainColumn
	{
		public const string BEN_LOGIN_ID = "BEN_LOGIN_ID";
		public const string BEN_P_KEY = "BEN_P_KEY";
	}
}
