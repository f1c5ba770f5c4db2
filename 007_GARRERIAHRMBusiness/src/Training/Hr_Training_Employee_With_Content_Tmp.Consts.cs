// Members that Hr_Training_Employee_With_Content_Tmp reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Training
{
	public partial class Hr_Training_Employee_With_Content_Tmp
	{
		public const string CONTENT_DESCRIPTION_TRAINING = "";
		public const string CONTENT_TRAINING = "CONTENT_TRAINING";
		public const string CONTENT_TRAINING_ID = "CONTENT_TRAINING_ID";
		public const string CONTENT_TRAINING_NAME = "CONTENT_TRAINING_NAME";
		public const string FIELD_COMPANY_ID = "FIELD_COMPANY_ID";
		public const string FIELD_CONTRACT_TYPE_ID = "FIELD_CONTRACT_TYPE_ID";
		public const string FIELD_CREATED_BY = "FIELD_CREATED_BY";
		public const string FIELD_CREATED_DATE = "FIELD_CREATED_DATE";
		public const string FIELD_CREATED_MONTH = "FIELD_CREATED_MONTH";
		public const string FIELD_CREATED_YEAR = "FIELD_CREATED_YEAR";
		public const string FIELD_EMPLOYEE_ID = "FIELD_EMPLOYEE_ID";
		public const string FIELD_LAST_DELETION_FLAG = "FIELD_LAST_DELETION_FLAG";
		public const string FIELD_ORGANIZATION_STRUCTURE_ID = "FIELD_ORGANIZATION_STRUCTURE_ID";
		public const string FIELD_POSITION_ID = "FIELD_POSITION_ID";
		public const string FIELD_WORKING_STATUS = "FIELD_WORKING_STATUS";
		public const string MAX_DATE = "MAX_DATE";
		public const string MIN_DATE = "MIN_DATE";
		public const string PRI_TRAINING_EMPLOYEE_ID = "PRI_TRAINING_EMPLOYEE_ID";
		public const string TRAINING_DATE = "TRAINING_DATE";
		public const string TRAINING_STATUS = "TRAINING_STATUS";
	}
}
