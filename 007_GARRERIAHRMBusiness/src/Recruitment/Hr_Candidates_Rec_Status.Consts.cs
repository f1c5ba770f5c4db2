// Names that Hr_Candidates_Position_View.LoadData.cs read as Hr_Candidates_Rec_Status.X.Y.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Rec_Status
	{
		public const string NEW = "NEW";
	}
}
