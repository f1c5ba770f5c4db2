// Names that Hr_Candidates_Other.cs read as DefaultValue.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DefaultValue
	{
		public const string PARAM_CANDIDATES_ID = "PARAM_CANDIDATES_ID";
		public const string PARAM_WHERE = "PARAM_WHERE";
		public const string SQLQUERY_TEXT = "";
		public const string TABLENAME_HR_CANDIDATES_OTHER = "TABLENAME_HR_CANDIDATES_OTHER";
	}
}
