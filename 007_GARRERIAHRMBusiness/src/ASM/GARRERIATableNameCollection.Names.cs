// Names that As_Assets_Task_TeamplateDaily.cs read as GARRERIATableNameCollection.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIATableNameCollection
	{
		public const string AS_ASSETS_TASK = "AS_ASSETS_TASK";
		public const string AS_ASSETS_TASKAS_ASSETS_TASK_TEAMPLATEDAILY = "AS_ASSETS_TASKAS_ASSETS_TASK_TEAMPLATEDAILY";
		public const string AS_ASSETS_TASK_CLASS = "AS_ASSETS_TASK_CLASS";
		public const string AS_ASSETS_TASK_TEAMPLATEDAILY = "AS_ASSETS_TASK_TEAMPLATEDAILY";
	}
}
