// Names that Hr_Candidate_Benefit.cs, Hr_Recruitment_Channels.cs read as GARRERIADatabase.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class GARRERIADatabase
	{
		public const string VIEW_ID = "VIEW_ID";
	}
}
