// Names that Hr_Candidates_Position_Manager.cs read as Hr_Candidates_Position_Detail.X.Y.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Position_Detail
	{
		public const string HIRED_DATE_FIELD = "HIRED_DATE_FIELD";
		public const string POSITION_ID = "POSITION_ID";
	}
}
