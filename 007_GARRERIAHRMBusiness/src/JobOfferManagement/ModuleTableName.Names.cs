// Names that Job_RQ_File_Attach.cs, Job_Request.cs read as ModuleTableName.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class ModuleTableName
	{
		public const string Job_RQ_File_Attach = "Job_RQ_File_Attach";
		public const string Job_Request = "Job_Request";
	}
}
