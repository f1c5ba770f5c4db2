// Names that Dm_Uniform_Position.cs, Hr_Uniform_Employee_Register.cs read as TableNames.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class TableNames
	{
		public const string Abbreviation = "Abbreviation";
		public const string Code = "Code";
		public const string Dm_Workplace_Organise = "Dm_Workplace_Organise";
		public const string E0010 = "";
		public const string E0010_PK_PARAM = "E0010_PK_PARAM";
		public const string EMAIL = "EMAIL";
		public const string EMPLOYEE_COMBO = "EMPLOYEE_COMBO";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_ID_PARAM = "EMPLOYEE_ID_PARAM";
		public const string JOB_APPROVE_COMBO = "JOB_APPROVE_COMBO";
		public const string JOB_APPROVE_DEPARTMENT = "JOB_APPROVE_DEPARTMENT";
		public const string JOB_REQUEST_MASTER = "JOB_REQUEST_MASTER";
		public const string JOB_REQUEST_MASTER_COMBO = "JOB_REQUEST_MASTER_COMBO";
		public const string ORG = "ORG";
		public const string ORG_ONLY_DP_COMBO = "ORG_ONLY_DP_COMBO";
		public const string PK = "PK";
		public const string PK_PARAM = "PK_PARAM";
		public const string PROCESS_JOIN_PARAM = "PROCESS_JOIN_PARAM";
		public const string SUPVR_ID = "SUPVR_ID";
		public const string TRAN_STATUS = "TRAN_STATUS";
		public const string UNIFORM_EMPLOYEE_REGISTER = "UNIFORM_EMPLOYEE_REGISTER";
		public const string UNIFORM_EMPLOYEE_REGISTER_LE = "UNIFORM_EMPLOYEE_REGISTER_LE";
		public const string UserPK_PARAM = "UserPK_PARAM";
		public static class ShareDM
		{
			public const string Gender = "Gender";
			public const string Gender_LE = "Gender_LE";
			public const string WORK_LOCATION = "WORK_LOCATION";
			public const string WORK_LOCATION_COMBO = "WORK_LOCATION_COMBO";
		}
	}
}
