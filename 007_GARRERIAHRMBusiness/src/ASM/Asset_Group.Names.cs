// Names that As_Asset_Dep_Info.cs read as Asset_Group.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Asset_Group
	{
		public const string ModulePrimaryColumn = "ModulePrimaryColumn";
		public const string ModuleTableName = "ModuleTableName";
	}
}
