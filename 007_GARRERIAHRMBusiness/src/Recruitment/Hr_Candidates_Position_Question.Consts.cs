// Members that Hr_Candidates_Position_Question reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Position_Question
	{
		public const string Require = "Require";
	}
}
