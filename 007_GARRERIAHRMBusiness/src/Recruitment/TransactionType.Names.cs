// Names that Hr_recruitment_request_new.cs read as TransactionType.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class TransactionType
	{
		public const string BROWSER = "BROWSER";
		public const string CHECKER = "CHECKER";
	}
}
