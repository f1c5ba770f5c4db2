// The customer numbers that Job_Tran_Config_View.cs compares GARRERIAMain.Customer with, cast as
// (AppCustomer): an enum. The number itself is not in the tree (0, as the other customer ids of 007).
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal enum AppCustomer
	{
		NORVOVAN
	}
}
