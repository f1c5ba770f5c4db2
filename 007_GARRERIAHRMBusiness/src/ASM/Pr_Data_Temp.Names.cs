// Names that As_Rotation_Assets_Status.cs read as Pr_Data_Temp.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Pr_Data_Temp
	{
		public const string TABLE_NAME = "Pr_Data_Temp";
	}
}
