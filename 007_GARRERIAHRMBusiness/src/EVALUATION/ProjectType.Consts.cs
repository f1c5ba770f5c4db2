// Names that Dm_Project.cs, Hr_Employee_Task_Assign.LoadOtherDm.cs, Hr_Employee_Task_Assign_Gantt.cs read as ProjectType.X.Y.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class ProjectType
	{
		public const string CUSTOMER = "CUSTOMER";
		public const string DMLNV = "DMLNV";
		public const string EXTERNAL = "EXTERNAL";
		public const string INTERNAL = "INTERNAL";
		public const string MILESTONE = "MILESTONE";
		public const string OPERATIONAL = "OPERATIONAL";
		public const string OTHER = "OTHER";
		public const string PRODUCT = "PRODUCT";
		public const string PROJECT = "PROJECT";
		public const string SUBTASK = "SUBTASK";
		public const string TABLE_NAME = "ProjectType";
		public const string TASK = "TASK";
		public const string V3 = "V3";
	}
}
