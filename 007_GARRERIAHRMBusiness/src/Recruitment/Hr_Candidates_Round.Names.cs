// Names that Hr_Candidates_Info.cs read as Hr_Candidates_Round.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates_Round
	{
		public static class Fields
		{
			public const string RESULT = "RESULT";
			public const string ROW_KEY = "ROW_KEY";
		}
	}
}
