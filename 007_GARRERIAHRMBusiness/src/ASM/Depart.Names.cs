// Names that As_Asset_Dep_Info.cs read as Depart.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Depart
	{
		public const string ModulePrimaryColumn = "ModulePrimaryColumn";
		public const string ModuleTableName = "ModuleTableName";
	}
}
