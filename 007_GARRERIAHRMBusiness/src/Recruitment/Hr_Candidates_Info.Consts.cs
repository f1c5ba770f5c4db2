// Names that Hr_Candidates_Info.cs read as Hr_Candidates_Info.X.Y.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Info
	{
		public string CmdText;
		public static class Fields
		{
			public const string CANDIDATES_ID = "CANDIDATES_ID";
		}
	}
}
