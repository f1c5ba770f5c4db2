// Names that Hr_Candidates_Interview_Schedule.cs read as Rec_Candidates_Manager.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Rec_Candidates_Manager
	{
		public const string ReferenceType = "ReferenceType";
	}
}
