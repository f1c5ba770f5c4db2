// Names that Job_Request.cs, Job_Tran_Config.GetManager.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class FieldName
	{
		public const string CONFIG_ID = "CONFIG_ID";
		public const string CREATED_DATE = "CREATED_DATE";
		public const string EDITED_DATE = "EDITED_DATE";
		public const string EFFECTIVE_FROM_DATE = "EFFECTIVE_FROM_DATE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
	}
}
