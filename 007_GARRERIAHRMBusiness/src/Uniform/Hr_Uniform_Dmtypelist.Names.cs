// Names that Hr_Uniform_Info_View.cs read as Hr_Uniform_Dmtypelist.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Hr_Uniform_Dmtypelist
	{
		public const string DMTableName = "DMTableName";
		public const string FinAggregatedValue = "FinAggregatedValue";
		public const string Org_ID_hiendai = "Org_ID_hiendai";
		public const string Position_ID_hiendai = "Position_ID_hiendai";
		public const string Quantity = "Quantity";
		public const string Quantity_dm = "Quantity_dm";
		public const string Quantity_sd = "Quantity_sd";
	}
}
