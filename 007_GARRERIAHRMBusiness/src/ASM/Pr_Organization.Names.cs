// Names that As_Rotation_Assets_Status_Manager.cs read as Pr_Organization.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Pr_Organization
	{
		public const string ID = "ID";
		public const string NAME = "NAME";
		public const string TABLE_NAME = "Pr_Organization";
	}
}
