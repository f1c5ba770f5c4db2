// Names that Dm_Project.cs read as Job_Severity.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Job_Severity
	{
		public const string ID_FIELD = "ID_FIELD";
		public const string NAME_FIELD = "NAME_FIELD";
		public const string TABLE_NAME = "Job_Severity";
	}
}
