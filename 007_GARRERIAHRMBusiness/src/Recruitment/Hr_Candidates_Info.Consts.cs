// Names that Hr_Candidates_Info.cs read as Hr_Candidates_Info.X.Y.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Info
	{
		public System.Data.Common.DbCommand CmdText;
		public static class Fields
		{
			public const string BIRTH_DAY = "BIRTH_DAY";
			public const string BIRTH_YEAR = "BIRTH_YEAR";
			public const string CANDIDATES_ID = "CANDIDATES_ID";
			public const string COMMUNES_ID = "COMMUNES_ID";
			public const string COMMUNES_NAME = "COMMUNES_NAME";
			public const string DISTRICT_ID = "DISTRICT_ID";
			public const string DISTRICT_NAME = "DISTRICT_NAME";
			public const string EMAIL = "EMAIL";
			public const string FIRST_NAME = "FIRST_NAME";
			public const string FULL_NAME = "FULL_NAME";
			public const string IDENTITY_NO = "IDENTITY_NO";
			public const string ID_PERMANENT_ADDRESS = "ID_PERMANENT_ADDRESS";
			public const string ID_TEMPORARY_ADDRESS = "ID_TEMPORARY_ADDRESS";
			public const string MIDDLE_NAME = "MIDDLE_NAME";
			public const string PERMANENT_RESIDENT_BOOK_ADD = "PERMANENT_RESIDENT_BOOK_ADD";
			public const string PER_COMMUNES_ID = "PER_COMMUNES_ID";
			public const string PER_DISTRICT_ID = "PER_DISTRICT_ID";
			public const string PER_PROVINCES_ID = "PER_PROVINCES_ID";
			public const string PLANNED_HAND_IN_DATE = "PLANNED_HAND_IN_DATE";
			public const string PROVINCES_ID = "PROVINCES_ID";
			public const string PROVINCES_NAME = "PROVINCES_NAME";
			public const string RECRUITMENT_STATUS = "RECRUITMENT_STATUS";
			public const string TEMPORARY_RESIDENT_BOOK_ADD = "TEMPORARY_RESIDENT_BOOK_ADD";
			public const string VIEW_COUNT = "VIEW_COUNT";
		}
	}
}
