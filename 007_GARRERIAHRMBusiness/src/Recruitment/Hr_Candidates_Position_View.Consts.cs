// Names that Hr_Candidates_Position_View.4.cs, Hr_Candidates_Position_View.cs read as Hr_Candidates_Position_View.X.Y.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Position_View
	{
		public const string TABLE_NAME = "TABLE_NAME";
		public const string ViewName = "ViewName";
	}
}
