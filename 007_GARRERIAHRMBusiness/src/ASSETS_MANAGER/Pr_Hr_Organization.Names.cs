// Names that Asm_Rotation_Manager.cs read as Pr_Hr_Organization.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Pr_Hr_Organization
	{
		public const string TABLE_NAME = "Pr_Hr_Organization";
	}
}
