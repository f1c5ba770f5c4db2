// Names that Hr_Contract_Provider_Manager.cs read as Hr_Contract_Provider.X.Y.
namespace GARRERIA.HRMBusiness.Building
{
	public partial class Hr_Contract_Provider
	{
		public const string CommonRateField = "CommonRateField";
		public const string RateField = "RateField";
		public const string ReportDateField = "ReportDateField";
		public const string ReportNoField = "ReportNoField";
		public const string TranIdField = "TranIdField";
	}
}
