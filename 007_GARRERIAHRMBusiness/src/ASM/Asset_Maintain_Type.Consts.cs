// Names that As_Assets_Maintenance_Plan.cs read as Asset_Maintain_Type.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Asset_Maintain_Type
	{
		public const string BY_MONTH_NUMBER = "BY_MONTH_NUMBER";
		public const string TABLE_NAME = "Asset_Maintain_Type";
		public static class Field
		{
			public const string RECURRING = "RECURRING";
			public const string RECURRING_NAME = "RECURRING_NAME";
		}
	}
}
