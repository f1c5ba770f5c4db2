// Names that Hr_Candidates_Experience.cs read as Resource.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Resource
	{
		public const string ADDRESS = "ADDRESS";
		public const string CANDIDATES_ID = "CANDIDATES_ID";
		public const string COMPANY_NAME = "COMPANY_NAME";
		public const string CONTENT_WORK = "CONTENT_WORK";
		public const string CREATE_BY = "CREATE_BY";
		public const string CREATE_DATE = "CREATE_DATE";
		public const string CREATE_DATE_ORDER = "CREATE_DATE_ORDER";
		public const string DATE_FROM = "DATE_FROM";
		public const string DATE_FROM_ORDER = "DATE_FROM_ORDER";
		public const string DATE_TO = "DATE_TO";
		public const string DATE_TO_ORDER = "DATE_TO_ORDER";
		public const string DEPT_NAME = "DEPT_NAME";
		public const string HR_CANDIDATES_EXPERIENCE = "HR_CANDIDATES_EXPERIENCE";
		public const string LEVEL_ID = "LEVEL_ID";
		public const string MODIFY_DATE = "MODIFY_DATE";
		public const string MODIFY_DATE_ORDER = "MODIFY_DATE_ORDER";
		public const string NOTE = "NOTE";
		public const string POSITION_NAME = "POSITION_NAME";
		public const string RESIGN_REASON = "RESIGN_REASON";
		public const string WAGE = "WAGE";
		public const string WAGE_TIME = "WAGE_TIME";
	}
}
