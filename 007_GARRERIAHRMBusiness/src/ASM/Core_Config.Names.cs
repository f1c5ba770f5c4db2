// Names that As_Rotation_Assets_Status_Manager.cs read as Core_Config.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Core_Config
	{
		public const string MessageErrorPrefix = "MessageErrorPrefix";
	}
}
