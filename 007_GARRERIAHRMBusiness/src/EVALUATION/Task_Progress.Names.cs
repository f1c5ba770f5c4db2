// Names that Dm_Project.cs read as Task_Progress.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Task_Progress
	{
		public const string ID_FIELD = "ID_FIELD";
		public const string NAME_FIELD = "NAME_FIELD";
		public const string TABLE_NAME = "Task_Progress";
	}
}
