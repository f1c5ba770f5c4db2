// Names that Job_Tran_Config.12.cs read as Q_Dm_Employee_Info.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Q_Dm_Employee_Info
	{
		public const string _HRM_bp1_Dm_Employee_Info_LN_Sendmail = "_HRM_bp1_Dm_Employee_Info_LN_Sendmail";
	}
}
