// Names that Hr_Building.cs read as ConstantHR_Building.X (Fields[(int)EnumHR_Building.Column] gives a column's name).
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ConstantHR_Building
	{
		public const string DMCurrency = "DMCurrency";
		public const string DMOrganization = "DMOrganization";
		public const string ErrorMessageDMNotFound = "ErrorMessageDMNotFound";
		public const string ErrorMessageNoDataInput = "ErrorMessageNoDataInput";
		/// <summary>The column names of the building table, by EnumHR_Building.</summary>
		public static readonly string[] Fields = System.Enum.GetNames(typeof(EnumHR_Building));
		public const string TableName = "ConstantHR_Building";
		public enum EnumHR_Building
		{
			Address,
			AreaID,
			BalanceAccountID,
			BalanceAccountName,
			BankAccountID,
			BankAccountName,
			BankAccountName2,
			BankAccountName3,
			BankBranchAddress,
			BankBranchAddress2,
			BankBranchAddressEng,
			BankID2,
			BankID3,
			BankInfor1,
			BankInfor2,
			BankInfor3,
			BankPositionResent,
			Birthday,
			BuildingCode,
			BuildingID,
			BuildingName,
			BuildingTypeID,
			CaptialInfor,
			CareerInfor,
			CashAccountID,
			CashAccountName,
			CompanyID,
			CreatedDate,
			CreatedUserID,
			CurrencyID,
			CurrencyPersonal,
			Description,
			Email,
			IndustryID,
			InsuranceNo,
			JobTitleResent,
			LastUpdatedDate,
			LastUpdatedUserID,
			Middle,
			NameResent,
			NationID,
			NationName,
			No,
			Notes,
			Ord,
			OrganizationID,
			OrganizationLevelID,
			PositionResent,
			ProvinceID,
			Signature,
			StatusID,
			Street,
			TaxAuthorityName,
			TaxNo,
			TaxNoPersonal,
			Telephone,
			TranId,
			WardID,
			WebSite
		}
	}
}
