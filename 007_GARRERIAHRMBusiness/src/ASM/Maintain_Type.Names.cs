// Names that As_Assets_Maintenance_Plan.cs read as Maintain_Type.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Maintain_Type
	{
		public const string BY_DAY = "BY_DAY";
		public const string BY_MONTH = "BY_MONTH";
		public const string BY_YEAR = "BY_YEAR";
		public const string TABLE_NAME = "Maintain_Type";
		public static class Field
		{
			public const string RECURRING = "RECURRING";
			public const string RECURRING_NAME = "RECURRING_NAME";
		}
	}
}
