// Names that Hr_Candidates_Info.cs read as Hr_Recruitment_Plan.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment_Plan
	{
		public static class Fields
		{
			public const string RECRUITMENT_ID = "RECRUITMENT_ID";
		}
	}
}
