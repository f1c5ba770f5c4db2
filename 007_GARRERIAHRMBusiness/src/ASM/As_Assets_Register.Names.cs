// Names that As_Assets_Maintenance_Plan.cs read as As_Assets_Register.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Assets_Register
	{
		public const string TABLE_NAME = "As_Assets_Register";
	}
}
