// Names that As_Assets_Maintenance_Plan.cs read as As_Maintenance_Plan.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal partial class As_Maintenance_Plan
	{
		public const string TABLE_NAME = "As_Maintenance_Plan";
	}
}
