// Names that Asm_MtDm_Job.cs, Asm_MtDm_Job_Group.cs, Asm_MtDm_Job_Type.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class FieldName
	{
		public const string Book_id = "Book_id";
		public const string Code = "Code";
		public const string Group_id = "Group_id";
		public const string Group_name = "Group_name";
		public const string Group_remark = "Group_remark";
		public const string Job_duration = "Job_duration";
		public const string Job_end = "Job_end";
		public const string Job_id = "Job_id";
		public const string Job_name = "Job_name";
		public const string Job_priority = "Job_priority";
		public const string Job_remark = "Job_remark";
		public const string Job_repeat = "Job_repeat";
		public const string Job_repeat_hour = "Job_repeat_hour";
		public const string Job_repeat_munite = "Job_repeat_munite";
		public const string Job_start = "Job_start";
		public const string Job_starttime = "Job_starttime";
		public const string System_id = "System_id";
		public const string Type_id = "Type_id";
		public const string Type_name = "Type_name";
		public const string Type_no = "Type_no";
		public const string Type_remark = "Type_remark";
		public const string Type_tcong = "Type_tcong";
		public const string Type_type = "Type_type";
	}
}
