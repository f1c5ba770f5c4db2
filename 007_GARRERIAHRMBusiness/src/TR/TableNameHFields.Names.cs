// Names that Rq_Advance_Payment.cs read as TableNameHFields.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class TableNameHFields
	{
		public const string CURRENCY_EX_TYPE_DM = "CURRENCY_EX_TYPE_DM";
	}
}
