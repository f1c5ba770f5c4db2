// Names that Hr_Candidates_Position_New.cs read as ColumnName.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class ColumnName
	{
		public const string ASSIGNMENT_DATE_FROM = "ASSIGNMENT_DATE_FROM";
		public const string ASSIGNMENT_DATE_TO = "ASSIGNMENT_DATE_TO";
		public const string CANDIDATES_ID = "CANDIDATES_ID";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string LEVEL = "LEVEL";
		public const string RECRUITMENT_PLANS_ID = "RECRUITMENT_PLANS_ID";
		public const string RECRUITMENT_POSITION_ID = "RECRUITMENT_POSITION_ID";
		public const string STATUS = "STATUS";
		public const string TABLE_NAME = "ColumnName";
		public const string TYPE = "TYPE";
	}
}
