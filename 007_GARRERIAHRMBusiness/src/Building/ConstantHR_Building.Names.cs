// Names that Hr_Building.cs read as ConstantHR_Building.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ConstantHR_Building
	{
		public const string DMCurrency = "DMCurrency";
		public const string DMOrganization = "DMOrganization";
		public const string ErrorMessageDMNotFound = "ErrorMessageDMNotFound";
		public const string ErrorMessageNoDataInput = "ErrorMessageNoDataInput";
		public const string Fields = "Fields";
		public const string TableName = "ConstantHR_Building";
		public static class EnumHR_Building
		{
			public const int Address = 0;
			public const int AreaID = 0;
			public const int BalanceAccountID = 0;
			public const int BalanceAccountName = 0;
			public const int BankAccountID = 0;
			public const int BankAccountName = 0;
			public const int BankAccountName2 = 0;
			public const int BankAccountName3 = 0;
			public const int BankBranchAddress = 0;
			public const int BankBranchAddress2 = 0;
			public const int BankBranchAddressEng = 0;
			public const int BankID2 = 0;
			public const int BankID3 = 0;
			public const int BankInfor1 = 0;
			public const int BankInfor2 = 0;
			public const int BankInfor3 = 0;
			public const int BankPositionResent = 0;
			public const int Birthday = 0;
			public const int BuildingCode = 0;
			public const int BuildingID = 0;
			public const int BuildingName = 0;
			public const int BuildingTypeID = 0;
			public const int CaptialInfor = 0;
			public const int CareerInfor = 0;
			public const int CashAccountID = 0;
			public const int CashAccountName = 0;
			public const int CompanyID = 0;
			public const int CreatedDate = 0;
			public const int CreatedUserID = 0;
			public const int CurrencyID = 0;
			public const int CurrencyPersonal = 0;
			public const int Description = 0;
			public const int Email = 0;
			public const int IndustryID = 0;
			public const int InsuranceNo = 0;
			public const int JobTitleResent = 0;
			public const int LastUpdatedDate = 0;
			public const int LastUpdatedUserID = 0;
			public const int Middle = 0;
			public const int NameResent = 0;
			public const int NationID = 0;
			public const int NationName = 0;
			public const int No = 0;
			public const int Notes = 0;
			public const int Ord = 0;
			public const int OrganizationID = 0;
			public const int OrganizationLevelID = 0;
			public const int PositionResent = 0;
			public const int ProvinceID = 0;
			public const int Signature = 0;
			public const int StatusID = 0;
			public const int Street = 0;
			public const int TaxAuthorityName = 0;
			public const int TaxNo = 0;
			public const int TaxNoPersonal = 0;
			public const int Telephone = 0;
			public const int TranId = 0;
			public const int WardID = 0;
			public const int WebSite = 0;
		}
	}
}
