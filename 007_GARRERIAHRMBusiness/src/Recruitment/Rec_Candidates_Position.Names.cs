// Names that Hr_Candidates_Info_New.LoadDataByOrg.cs read as Rec_Candidates_Position.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Rec_Candidates_Position
	{
		public const string Job_Id = "Job_Id";
	}
}
