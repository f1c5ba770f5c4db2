// Names that As_Assets_Maintenance_Log.cs read as ObjectName.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ObjectName
	{
		public const string As_Assets_Maintenance_Log = "As_Assets_Maintenance_Log";
	}
}
