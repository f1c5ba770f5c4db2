// Names that As_Rotation_Assets_Status.cs read as Pr_Hr_Organization_Const.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Pr_Hr_Organization_Const
	{
		public const string TABLE_NAME = "Pr_Hr_Organization_Const";
	}
}
