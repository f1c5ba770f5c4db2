// Names that Asm_Mt_Maintenance_Ticket.cs read as AssetsManager.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class AssetsManager
	{
		public const string ACCEPT_DATE = "ACCEPT_DATE";
		public const string ASM_MT_TICKET = "ASM_MT_TICKET";
		public const string ASSETS_ID = "ASSETS_ID";
		public const string ASSETS_TYPE = "ASSETS_TYPE";
		public const string ASSIGN_DATE = "ASSIGN_DATE";
		public const string ASSIGN_LAST_DATE = "ASSIGN_LAST_DATE";
		public const string COST = "COST";
		public const string CREATE_DATE = "CREATE_DATE";
		public const string CREATOR = "CREATOR";
		public const string CREATOR_NAME = "CREATOR_NAME";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string END_DATE = "END_DATE";
		public const string ESTIMATED_FINISH_TIME = "ESTIMATED_FINISH_TIME";
		public const string FINISH_TIME = "FINISH_TIME";
		public const string FR_KEY = "FR_KEY";
		public const string HANDLER = "HANDLER";
		public const string HANDLE_TYPE = "HANDLE_TYPE";
		public const string IS_DAMAGE = "IS_DAMAGE";
		public const string IS_LOST = "IS_LOST";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string LAST_DATE = "LAST_DATE";
		public const string PRIORITY_DESCRIPTION = "";
		public const string PRIORITY_ID = "PRIORITY_ID";
		public const string PR_ORG = "PR_ORG";
		public const string ROW_GUID = "ROW_GUID";
		public const string START_DATE = "START_DATE";
		public const string START_DATE_TIME = "START_DATE_TIME";
		public const string STATUS = "STATUS";
		public const string STATUS_ID = "STATUS_ID";
		public const string STATUS_LAST_DATE = "STATUS_LAST_DATE";
		public const string TICKET_CONTENT = "TICKET_CONTENT";
		public const string TICKET_DATE = "TICKET_DATE";
		public const string UPDATE_DATE = "UPDATE_DATE";
	}
}
