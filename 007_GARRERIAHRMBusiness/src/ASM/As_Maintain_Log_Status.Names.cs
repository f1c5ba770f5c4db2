// Names that As_Assets_Maintenance_Plan.cs read as As_Maintain_Log_Status.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Maintain_Log_Status
	{
		public const string TABLE_NAME = "As_Maintain_Log_Status";
		public static class Field
		{
			public const string STATUS = "STATUS";
			public const string STATUS_NAME = "STATUS_NAME";
		}
	}
}
