// Names that Dm_Stop_Reason.cs, Dm_Zone.cs read as FieldNames.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class FieldNames
	{
		public static class Dm_Stop_Reason
		{
			public const string Code = "Code";
		}
		public static class Dm_Zone
		{
			public const string Code = "Code";
		}
	}
}
