// Names that As_Rotation_Assets_Status_Manager.cs read as Core_SystemVariables.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Core_SystemVariables
	{
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string USER_NAME = "USER_NAME";
	}
}
