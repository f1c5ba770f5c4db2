// Names that Asm_Rotation_Manager.cs read as ValueDataType.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class ValueDataType
	{
		public const string FLAG_NO = "FLAG_NO";
	}
}
