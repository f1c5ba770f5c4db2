// Names that Hr_Candidates_Education.cs read as Hr_Candidates_Education_SQL.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates_Education_SQL
	{
		public const string LOAD_ALL = "LOAD_ALL";
	}
}
