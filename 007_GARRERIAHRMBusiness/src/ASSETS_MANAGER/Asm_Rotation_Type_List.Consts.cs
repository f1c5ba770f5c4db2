// Names that Asm_Rotation.cs read as Asm_Rotation_Type_List.X.Y.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Rotation_Type_List
	{
		public const string BK = "BK";
	}
}
