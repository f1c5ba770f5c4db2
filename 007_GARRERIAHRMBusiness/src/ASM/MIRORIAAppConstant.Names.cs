// Names that As_Rotation_Assets_Status_Manager.cs read as MIRORIAAppConstant.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class MIRORIAAppConstant
	{
		public const string CAP_1 = "CAP_1";
	}
}
