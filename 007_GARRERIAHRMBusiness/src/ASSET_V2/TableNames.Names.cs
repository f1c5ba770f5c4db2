// Names that Hr_Inv_Asset.cs read as TableNames.X.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static partial class TableNames
	{
		public const string Hr_Inv_Asset = "Hr_Inv_Asset";
		public const string Ln_loan_DESCRIPTION = "";
	}
}
