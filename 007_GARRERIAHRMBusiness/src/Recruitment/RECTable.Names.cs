// Names that Hr_recruitment_request_new.cs read as GARRERIA.HRMBusiness.RECTable.X.
namespace GARRERIA.HRMBusiness
{
	internal static partial class RECTable
	{
		public const string HR_RECRUITMENT_REQUEST = "HR_RECRUITMENT_REQUEST";
	}
}
