// Names that As_Assets_Maintenance_Plan.cs read as Hr_Maintenance_Status.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Hr_Maintenance_Status
	{
		public const string TABLE_NAME = "Hr_Maintenance_Status";
		public static class Field
		{
			public const string STATUS = "STATUS";
			public const string STATUS_NAME = "STATUS_NAME";
		}
	}
}
