// Names that Job_Collection_View_New.cs, Job_Colllection_New.cs read as FieldsName.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class FieldsName
	{
		public const string forBilledRevenue = "forBilledRevenue";
		public const string forClosingBalance = "forClosingBalance";
		public const string forCollection = "forCollection";
		public const string forCollectionPercentage = "forCollectionPercentage";
		public const string forCollectionTarget = "forCollectionTarget";
		public const string forCreditLimit = "forCreditLimit";
		public const string forCreditOverDue = "forCreditOverDue";
		public const string forDealDate = "forDealDate";
		public const string forDueBalance = "forDueBalance";
		public const string forDueBalanceHeadCount = "forDueBalanceHeadCount";
		public const string forID = "forID";
		public const string forIsMagic80 = "forIsMagic80";
		public const string forIsNDGRThreashhold = "forIsNDGRThreashhold";
		public const string forLastTRToTR = "forLastTRToTR";
		public const string forMarkmagic80 = "forMarkmagic80";
		public const string forMarkndgrthreshhold = "forMarkndgrthreshhold";
		public const string forNetRevenue = "forNetRevenue";
		public const string forRanked = "forRanked";
		public const string forRemarks = "forRemarks";
		public const string forSalesPersonal = "forSalesPersonal";
		public const string forTRToTR = "forTRToTR";
		public const string forThreeDaysCollectionPercentage = "forThreeDaysCollectionPercentage";
		public const string forTotalMark = "forTotalMark";
	}
}
