// Names that As_Assets_Maintenance_Plan.cs read as As_Rotation_Assets_Status_Manager.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Rotation_Assets_Status_Manager
	{
		public static class Field
		{
			public const string STATUS = "STATUS";
		}
	}
}
