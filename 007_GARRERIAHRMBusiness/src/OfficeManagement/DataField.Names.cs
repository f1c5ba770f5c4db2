// Names that Ofm_Work_Info.cs read as DataField.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class DataField
	{
		public static class General
		{
			public const string CHECK = "CHECK";
		}
	}
}
