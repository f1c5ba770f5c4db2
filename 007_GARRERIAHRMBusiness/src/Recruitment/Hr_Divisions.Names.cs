// Names that Hr_recruitment_request_new.cs read as Hr_Divisions.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Divisions
	{
		public const string NAME = "NAME";
		public const string PR_DIVISION_ID = "PR_DIVISION_ID";
		public const string TABLE_NAME = "Hr_Divisions";
	}
}
