// Names that As_Asset_Dep_Info.cs read as AccountSubject.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class AccountSubject
	{
		public const string ModulePrimaryColumn = "ModulePrimaryColumn";
		public const string ModuleTableName = "ModuleTableName";
	}
}
