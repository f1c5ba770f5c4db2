// Names that Hr_Candidates_Position_New.cs read as Hr_Candidates_Reception_Status.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates_Reception_Status
	{
		public const string ACCEPTED = "ACCEPTED";
	}
}
