// Names that MELTETIX_Customer_Card_Reward.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class FieldName
	{
		public const string STATUS_ID = "STATUS_ID";
	}
}
