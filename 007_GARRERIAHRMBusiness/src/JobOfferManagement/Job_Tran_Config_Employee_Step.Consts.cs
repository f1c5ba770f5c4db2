// Names that Asm_Mt_Maintenance_Ticket.cs, Asm_Purchase.cs, Dg_Plan_Source.cs ... read as Job_Tran_Config_Employee_Step.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran_Config_Employee_Step
	{
		public const string EMPLOYEE_STEP = "EMPLOYEE_STEP";
		public const string SchemaTableName = "Job_Tran_Config_Employee_Step";
		public const string TableNameList = "TableNameList";
		public const string _Current_Step_Employee_Id = "_Current_Step_Employee_Id";
		public const string _Next_Employee_Id = "_Next_Employee_Id";
		public const string _Next_Step_Employee_Id = "_Next_Step_Employee_Id";
		public const string c3986228b9fc9ef76b015b51ef9e4dcda = "";
		public const string c785f68cc2135a7229cceff3d04c77aa0 = "";
		public const string c85b3e3ae3a6a532a73f114a75d760457 = "";
		public const string c9fe4290b4b6301c9da62729ceef9c9ac = "";
		public const string ca2cd86e519d6d64c47d4c779fa8f682c = "";
		public const string col_object_id = "col_object_id";
		public const string col_organization_type = "col_organization_type";
		public static class ECustomer
		{
			public const string CALDAVIA = "CALDAVIA";
		}
		public static class TableType
		{
			public const string JOB_TRAN_CONFIG_EMPLOYEE_STEP_ALTERNATIVE = "JOB_TRAN_CONFIG_EMPLOYEE_STEP_ALTERNATIVE";
		}
		public static class _
		{
			public const string ALLOW_TO_EDIT = "ALLOW_TO_EDIT";
			public const string COUNT_AFTER = "COUNT_AFTER";
			public const string COUNT_BEFORE = "COUNT_BEFORE";
			public const string COUNT_DAY = "COUNT_DAY";
			public const string DATE_APPLY = "DATE_APPLY";
			public const string FR_KEY_STEP = "FR_KEY_STEP";
			public const string JD_ID = "JD_ID";
			public const string ORDERED = "ORDERED";
			public const string ORG_STRUCTURE = "ORG_STRUCTURE";
			public const string STEP_APPROVER = "STEP_APPROVER";
			public const string STEP_CHECKER = "STEP_CHECKER";
			public const string STEP_ID = "STEP_ID";
			public const string STEP_NAME = "STEP_NAME";
			public const string SYSTIMESTAMP = "SYSTIMESTAMP";
			public const string TIME_APPROVE = "TIME_APPROVE";
			public const string UNIT_APPROVE = "UNIT_APPROVE";
			public const string USER_TYPE_1 = "USER_TYPE_1";
			public const string USER_TYPE_ID_1 = "USER_TYPE_ID_1";
		}
		public static class eCourt
		{
			public const string AUTHORISE = "AUTHORISE";
			public const string REQUEST = "REQUEST";
			public const string VERIFY = "VERIFY";
		}
		public static class eIncEmp_type
		{
			public const string Manager = "Manager";
		}
	}
}
