// Names that Dm_Tr_Project_Fee.cs, Dm_Tr_Rate.cs, Dm_Tr_Rate_Rcee.cs read as Dbms.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Dbms
	{
		public const string HRM_Tr_Project_Fee = "HRM_Tr_Project_Fee";
		public const string HRM_Tr_Rate = "HRM_Tr_Rate";
		public const string HRM_Tr_Rate_Rcee = "HRM_Tr_Rate_Rcee";
		public const string Percentage = "Percentage";
	}
}
