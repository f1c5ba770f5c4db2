// Names that As_Asset_Dep_Info.cs read as ModuleField.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ModuleField
	{
		public const string ASSET_COST = "ASSET_COST";
		public const string PK = "PK";
	}
}
