// Names that As_Assets_Task_TeamplateDaily.cs read as GARRERIAFieldCollection.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIAFieldCollection
	{
		public const string ASSETS_NO = "ASSETS_NO";
		public const string AS_ASSETS_TASK_ASSETS_GROUP = "AS_ASSETS_TASK_ASSETS_GROUP";
		public const string AS_ASSETS_TASK_Ascode = "AS_ASSETS_TASK_Ascode";
		public const string AS_ASSETS_TASK_CLASS_NAME = "AS_ASSETS_TASK_CLASS_NAME";
		public const string AS_ASSETS_TASK_CLASS_NO = "AS_ASSETS_TASK_CLASS_NO";
		public const string AS_ASSETS_TASK_TEAMPLATE_NAME = "AS_ASSETS_TASK_TEAMPLATE_NAME";
		public const string AS_ASSETS_TASK_TEAMPLATE_NO = "AS_ASSETS_TASK_TEAMPLATE_NO";
		public const string COMMENTS = "COMMENTS";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
	}
}
