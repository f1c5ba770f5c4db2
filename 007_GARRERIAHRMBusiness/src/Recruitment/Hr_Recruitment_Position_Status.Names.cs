// Names that Hr_Candidates_Position_View.LoadData.cs read as Hr_Recruitment_Position_Status.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment_Position_Status
	{
		public const string Is_Review = "Is_Review";
	}
}
