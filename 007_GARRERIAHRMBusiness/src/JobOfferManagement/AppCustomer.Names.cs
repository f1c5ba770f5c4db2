// Names that Job_Tran_Config_View.cs read as AppCustomer.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class AppCustomer
	{
		public const string NORVOVAN = "NORVOVAN";
	}
}
