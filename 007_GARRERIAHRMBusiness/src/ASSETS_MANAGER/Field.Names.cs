// Names that Asm_Mt_Config_Detail.cs read as Field.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Field
	{
		public const string ALL_FIELDS = "*";
	}
}
