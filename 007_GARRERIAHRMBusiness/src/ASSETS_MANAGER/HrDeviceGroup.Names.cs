// Names that Asm_Purchase.cs read as GARRERIA.HRMBusiness.HrDeviceGroup.X.
namespace GARRERIA.HRMBusiness
{
	internal static partial class HrDeviceGroup
	{
		public static class HrDeviceGroupExcute
		{
			public const string SchemaTableName = "HrDeviceGroupExcute";
		}
	}
}
