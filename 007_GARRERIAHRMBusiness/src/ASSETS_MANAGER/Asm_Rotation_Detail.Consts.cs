// Names that Asm_Rotation_Manager.cs read as Asm_Rotation_Detail.X.Y.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Rotation_Detail
	{
		public const string CONST_FIELD_ASSETSNO = "CONST_FIELD_ASSETSNO";
	}
}
