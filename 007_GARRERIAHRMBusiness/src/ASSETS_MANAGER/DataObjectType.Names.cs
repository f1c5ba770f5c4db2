// Names that Asm_Assets.cs read as DataObjectType.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class DataObjectType
	{
		public const string Asm_Assets = "Asm_Assets";
	}
}
