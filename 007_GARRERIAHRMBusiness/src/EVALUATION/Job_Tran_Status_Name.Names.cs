// Names that Dm_Project.cs read as Job_Tran_Status_Name.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Job_Tran_Status_Name
	{
		public const string PROJECT_TRAN_STATUS_ID = "PROJECT_TRAN_STATUS_ID";
		public const string TABLE_NAME = "Job_Tran_Status_Name";
	}
}
