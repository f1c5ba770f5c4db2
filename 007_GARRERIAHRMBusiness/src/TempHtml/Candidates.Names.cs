// Names that Rpt_Hr_Candidates_Position.cs read as Candidates.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Candidates
	{
		public const string ADD_CANDIDATES = "ADD_CANDIDATES";
	}
}
