// Names that As_Assets_Maintenance_Plan.cs read as As_Assets_Maintenance_Log.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Assets_Maintenance_Log
	{
		public const string TABLE_NAME = "As_Assets_Maintenance_Log";
	}
}
