// Names that Hr_recruitment_request_new.cs read as CommandString.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class CommandString
	{
		public const string QueryStep1 = "";
		public const string QueryStep2 = "";
		public const string QueryStep3 = "";
		public const string QueryStep4 = "";
		public const string QueryStep5 = "";
		public const string TableEmp = "TableEmp";
	}
}
