// Names that Hr_Employee_Check.cs read as FieldData.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class FieldData
	{
		public const string BIRTH_DATE_FLD = "BIRTH_DATE_FLD";
		public const string BIRTH_PLACE_FLD = "BIRTH_PLACE_FLD";
		public const string CARD_ISSUE_DATE_FLD = "CARD_ISSUE_DATE_FLD";
		public const string CARD_ISSUE_PLACE_FLD = "CARD_ISSUE_PLACE_FLD";
		public const string CHECK_DATE_FLD = "CHECK_DATE_FLD";
		public const string CHECK_NO_FLD = "CHECK_NO_FLD";
		public const string CITIZEN_ID_FLD = "CITIZEN_ID_FLD";
		public const string EMPLOYEE_ID_FLD = "EMPLOYEE_ID_FLD";
		public const string EMPLOYEE_STATUS_FLD = "EMPLOYEE_STATUS_FLD";
		public const string FULL_NAME_FLD = "FULL_NAME_FLD";
		public const string GENDER_FLD = "GENDER_FLD";
		public const string ORG_ID_FLD = "ORG_ID_FLD";
		public const string ORG_TABLE = "ORG_TABLE";
		public const string PICTURE_FLD = "PICTURE_FLD";
		public const string SHORT_NAME_FLD = "SHORT_NAME_FLD";
		public const string TABLE_Hr_Employee_Check = "TABLE_Hr_Employee_Check";
	}
}
