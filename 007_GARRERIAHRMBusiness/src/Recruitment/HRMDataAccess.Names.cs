// Names that Dm_Zone.cs, Hr_Candidates_Filters.cs, Mes_EventDef_Display.cs ... read as GARRERIA.HRMDataAccess.X.
namespace GARRERIA
{
	internal static partial class HRMDataAccess
	{
		public static class FTSSQLTable
		{
			public const string Dm_Comp = "";
			public const string Mes_EventDef = "";
		}
		public static class FieldNames
		{
			public static class Dm_Comp
			{
				public const string ID = "ID";
			}
			public static class Mes_EventDef
			{
				public const string ID = "ID";
			}
		}
		public static class TableHr_Advertising_Resources
		{
			public const string TableName = "TableHr_Advertising_Resources";
		}
		public static class TableHr_Candidates_Filters
		{
			public const string ADVERTISING_RESOURCES = "ADVERTISING_RESOURCES";
			public const string ATTRIBUTES = "ATTRIBUTES";
			public const string A_b = "A_b";
			public const string A_d = "A_d";
			public const string A_e = "A_e";
			public const string A_f = "A_f";
			public const string A_i = "A_i";
			public const string A_j = "A_j";
			public const string A_l = "A_l";
			public const string A_m = "A_m";
			public const string A_n = "A_n";
			public const string A_t = "A_t";
			public const string A_v = "A_v";
			public const string CENSUS = "CENSUS";
			public const string CITIES = "CITIES";
			public const string COMPANY = "COMPANY";
			public const string COUNTRIES = "COUNTRIES";
			public const string DATADELETE_DATE = "DATADELETE_DATE";
			public const string DATADELETE_USER = "DATADELETE_USER";
			public const string DATAINSERT_DATE = "DATAINSERT_DATE";
			public const string DATAINSERT_USER = "DATAINSERT_USER";
			public const string DATAUPDATE_DATE = "DATAUPDATE_DATE";
			public const string DATAUPDATE_USER = "DATAUPDATE_USER";
			public const string DATE_INTERVIEW = "DATE_INTERVIEW";
			public const string DATE_RECEIVED2 = "DATE_RECEIVED2";
			public const string DATE_RECEPTION = "DATE_RECEPTION";
			public const string DEFINED_INTERVIEW = "DEFINED_INTERVIEW";
			public const string DEGREES = "DEGREES";
			public const string DEPARTMENT2 = "DEPARTMENT2";
			public const string DEPARTMENTS = "DEPARTMENTS";
			public const string DESCRIPTION = "";
			public const string ENGLISH = "ENGLISH";
			public const string ESTIMATED_WAGE = "ESTIMATED_WAGE";
			public const string EXCLUDED_FIELDKEY = "EXCLUDED_FIELDKEY";
			public const string FAMILY_STATUS = "FAMILY_STATUS";
			public const string FIELDKEY = "FIELDKEY";
			public const string GENDER = "GENDER";
			public const string HR_CANDIDATES_FILTERS_ID = "HR_CANDIDATES_FILTERS_ID";
			public const string IDGUID = "IDGUID";
			public const string IMAGE = "IMAGE";
			public const string INDIVIDUAL_QUALIFICATIONS = "INDIVIDUAL_QUALIFICATIONS";
			public const string INTERVIEWEE = "INTERVIEWEE";
			public const string INTERVIEW_APPROVED = "INTERVIEW_APPROVED";
			public const string INTERVIEW_REJECTED = "INTERVIEW_REJECTED";
			public const string JOB_TITLE = "JOB_TITLE";
			public const string JOB_TITLE1 = "JOB_TITLE1";
			public const string LAST_DESIRED_WAGE = "LAST_DESIRED_WAGE";
			public const string LAST_WAGE = "LAST_WAGE";
			public const string NATIONALIDCARDNO = "NATIONALIDCARDNO";
			public const string NUMBER = "NUMBER";
			public const string NUMBER_OF_WORKING_YEARS = "NUMBER_OF_WORKING_YEARS";
			public const string N_CANDIDATES = "N_CANDIDATES";
			public const string ONE_INTERVIEWEE = "ONE_INTERVIEWEE";
			public const string ONE_INTERVIEWEE1 = "ONE_INTERVIEWEE1";
			public const string PERSONALITY_DESCRIPTION = "";
			public const string PROPOSED_DATE_INTERVIEW = "PROPOSED_DATE_INTERVIEW";
			public const string PROPOSED_DATE_INTERVIEW1 = "PROPOSED_DATE_INTERVIEW1";
			public const string RECEPTION_ADDRESS = "RECEPTION_ADDRESS";
			public const string RECEPTION_ADDRESS1 = "RECEPTION_ADDRESS1";
			public const string RECEPTION_TYPE = "RECEPTION_TYPE";
			public const string RECEPTION_TYPE1 = "RECEPTION_TYPE1";
			public const string RECEPTOR1 = "RECEPTOR1";
			public const string RECEPTOR2 = "RECEPTOR2";
			public const string RECORDTYPE = "RECORDTYPE";
			public const string REFERENCE2 = "REFERENCE2";
			public const string SKILLS = "SKILLS";
			public const string STATUS = "STATUS";
			public const string TOEFL = "TOEFL";
			public const string TOEIC = "TOEIC";
			public const string TableName = "TableHr_Candidates_Filters";
			public const string WORK_CONTACTS = "WORK_CONTACTS";
			public const string WORK_EXPERIENCE = "WORK_EXPERIENCE";
		}
		public static class TableHr_Census
		{
			public const string TableName = "TableHr_Census";
		}
		public static class TableHr_Cities
		{
			public const string TableName = "TableHr_Cities";
		}
		public static class TableHr_Countries
		{
			public const string TableName = "TableHr_Countries";
		}
		public static class TableHr_Degrees
		{
			public const string TableName = "TableHr_Degrees";
		}
		public static class TableHr_Gender
		{
			public const string TableName = "TableHr_Gender";
		}
		public static class TableHr_N_Candidates
		{
			public const string TableName = "TableHr_N_Candidates";
		}
		public static class TableHr_Number_Of_Working_Years
		{
			public const string TableName = "TableHr_Number_Of_Working_Years";
		}
		public static class TableHr_Qualification_Recordtype
		{
			public const string TableName = "TableHr_Qualification_Recordtype";
		}
		public static class TableHr_Reception_Type
		{
			public const string TableName = "TableHr_Reception_Type";
		}
		public static class TableHr_Staff_Lookups
		{
			public const string TableName = "TableHr_Staff_Lookups";
		}
		public static class TableHr_Status
		{
			public const string TableName = "TableHr_Status";
		}
		public static class TableNameList
		{
			public const string Dm_Comp = "Dm_Comp";
			public const string Mes_EventDef = "Mes_EventDef";
		}
	}
}
