// Names that Hr_Candidates_Other_New.cs read as LetterConst.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class LetterConst
	{
		public const string DefaultPhoto = "DefaultPhoto";
		public const string NOLOCK = "NOLOCK";
	}
}
