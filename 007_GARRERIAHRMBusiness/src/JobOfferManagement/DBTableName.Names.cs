// Names that Job_Tran_Config_Employee_Step.GetManager_2.cs read as DBTableName.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class DBTableName
	{
		public const string Cat_Resource = "Cat_Resource";
		public const string Job_Tran_Status = "Job_Tran_Status";
	}
}
