// Names that Hr_recruitment_request_new.cs read as Asset_code.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Asset_code
	{
		public const string ASSET_CODE_DESC = "ASSET_CODE_DESC";
		public const string ASSET_CODE_ID = "ASSET_CODE_ID";
		public const string TABLE_NAME = "Asset_code";
	}
}
