// Names that Ofm_Tran_Stationery.cs read as DBTableName.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	internal static partial class DBTableName
	{
		public const string PR_HR_EMPLOYEE = "PR_HR_EMPLOYEE";
	}
}
