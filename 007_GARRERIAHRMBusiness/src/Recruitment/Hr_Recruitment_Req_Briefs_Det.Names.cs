// Names that Hr_recruitment_request_new.cs read as Hr_Recruitment_Req_Briefs_Det.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment_Req_Briefs_Det
	{
		public const string TABLE_NAME = "Hr_Recruitment_Req_Briefs_Det";
	}
}
