// Names that Dm_Shift_Locker.cs read as Dm_HR_Offset_Fields.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Dm_HR_Offset_Fields
	{
		public const string SOURCEID = "SOURCEID";
		public const string offsetDay = "offsetDay";
		public const string offsetType = "offsetType";
	}
}
