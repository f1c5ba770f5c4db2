// Names that Hr_Candidates_Position_New.cs read as ResoureText.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class ResoureText
	{
		public const string FAIL = "FAIL";
	}
}
