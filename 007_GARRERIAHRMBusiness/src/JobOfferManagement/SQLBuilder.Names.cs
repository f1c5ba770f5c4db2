// Names that Job_Tran_Config_Employee_Step.GetDataInformation.cs read as SQLBuilder.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class SQLBuilder
	{
		public const string FindData = "FindData";
	}
}
