// Names that As_Asset_Dep_Info.cs read as EmployeeInfo.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class EmployeeInfo
	{
		public const string ModulePrimaryColumn = "ModulePrimaryColumn";
		public const string ModuleTableName = "ModuleTableName";
	}
}
