// Names that Hr_Candidates_Position_View.LoadEmptyData.cs read as Rec_Round.X.Y.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Rec_Round
	{
		public const string ONBOARD_ROUND = "ONBOARD_ROUND";
	}
}
