// Names that Hr_Candidates_Info.cs read as Hr_Recruitment_Plan_List.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment_Plan_List
	{
		public static class Fields
		{
			public const string POSITION_ID = "POSITION_ID";
		}
	}
}
