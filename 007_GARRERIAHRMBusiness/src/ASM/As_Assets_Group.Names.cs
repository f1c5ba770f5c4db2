// Names that As_Rotation_Assets_Status_Manager.cs read as As_Assets_Group.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Assets_Group
	{
		public const string CODE = "CODE";
		public const string NAME = "NAME";
		public const string TABLE_NAME = "As_Assets_Group";
	}
}
