// Names that Hr_Candidates_Other_New.cs read as LetterPhrase.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class LetterPhrase
	{
		public const string Count = "Count";
	}
}
