// Names that Ofm_Work_Info.cs read as DataField.X.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class DataField
	{
		public static class General
		{
			public const bool CHECK = true;
		}
	}
}
