// Table names that Dm_Inout_Map.cs, Dm_Job_Content.cs, Dm_Job_Description.cs and Hr_Employee_Info_View_Now.CheckBusinessRules.cs
// read as TableName.X (qualified there as HR.TableName.X, since ObjectBase's TableName property hides the simple name).
namespace GARRERIA.HRMBusiness.HR
{
	public static partial class TableName
	{
		public const string DM_INOUT_MAP_TABLE = "Dm_Inout_Map";
		public const string DM_JOB_CONTENT_TABLE = "Dm_Job_Content";
		public const string DM_JOB_DESCRIPTION = "Dm_Job_Description";
		public const string DM_JOB_PRIORITY_LEVEL = "Dm_Job_Priority_Level";
		public const string HR_CUST_FILTER_TABLE = "Hr_Cust_Filter";
		public const string HR_JOB_GROUP_TABLE = "Hr_Job_Group";
		public const string HR_JOB_LEVEL_TABLE = "Hr_Job_Level";
		public const string HR_MODULE = "HR_MODULE";
		public const string HR_ORGANIZATION_TABLE = "Hr_Organization";
		public const string T_SYS_UserInfo = "T_SYS_UserInfo";
	}
}
