// Names that Asm_Rotation_Manager.cs read as TableName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class TableName
	{
		public const string Asm_Rotation = "Asm_Rotation";
	}
}
