// Names that Job_Request.cs, Job_Tran_Config.GetListEmailCC.cs, Job_Tran_Delegation.cs ... read as Constants.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Constants
	{
		public const string ARG_DELEGATION_IDS = "ARG_DELEGATION_IDS";
		public const string ARRAY_SEPERATOR = "ARRAY_SEPERATOR";
		public const int EmptyNumber = 0;
		public const string FIELD_ACTIONDATE = "FIELD_ACTIONDATE";
		public const string FIELD_CANDIDATEID = "FIELD_CANDIDATEID";
		public const string FIELD_CHECKCANDIDATEID = "FIELD_CHECKCANDIDATEID";
		public const string FIELD_CODE = "FIELD_CODE";
		public const string FIELD_CONFIGSTEPEMPID = "FIELD_CONFIGSTEPEMPID";
		public const string FIELD_DELEGATEID = "FIELD_DELEGATEID";
		public const string FIELD_DELEGATE_EMPLOYEE_ID = "FIELD_DELEGATE_EMPLOYEE_ID";
		public const string FIELD_DESCRIPTION = "";
		public const string FIELD_EMPLOYEEID = "FIELD_EMPLOYEEID";
		public const string FIELD_ENDTIME = "FIELD_ENDTIME";
		public const string FIELD_FRMCONFIGSTEPKEY = "FIELD_FRMCONFIGSTEPKEY";
		public const string FIELD_ID = "FIELD_ID";
		public const string FIELD_ISDELEGATE = "FIELD_ISDELEGATE";
		public const string FIELD_IS_ACTIVE = "FIELD_IS_ACTIVE";
		public const string FIELD_JOB_TRAN_ID = "FIELD_JOB_TRAN_ID";
		public const string FIELD_REFID = "FIELD_REFID";
		public const string FIELD_REFTABLE = "FIELD_REFTABLE";
		public const string FIELD_SHOPID = "FIELD_SHOPID";
		public const string FIELD_STARTTIME = "FIELD_STARTTIME";
		public const string FIELD_STATUSKEY = "FIELD_STATUSKEY";
		public const string FIELD_STEP_EMPLOYEE_ID = "FIELD_STEP_EMPLOYEE_ID";
		public const string FIELD_STEP_NO = "FIELD_STEP_NO";
		public const string SYS_ASSESSOR_JOB_TRANS = "SYS_ASSESSOR_JOB_TRANS";
		public const string FIELD_STEP_STATE = "FIELD_STEP_STATE";
		public const string FIELD_USER_ID = "FIELD_USER_ID";
		public const string SPNAME_HRM_GET_JOB_DELEGATION = "SPNAME_HRM_GET_JOB_DELEGATION";
		public const string SPTABLE_PREFIX = "SPTABLE_PREFIX";
		public const string SQL_DELEGATE_STEP_EMPLOYEE = "";
		public const string SQL_FALSE_CONDITION = "";
		public const string SQL_JOB_DELEGATION_EMPLOYEE_FILTER = "";
		public const string SQL_JOB_DELEGATION_END_RANGE = "";
		public const string SQL_JOB_DELEGATION_JOB_TRAN_FILTER = "";
		public const string SQL_JOB_DELEGATION_ORDER_BY = "";
		public const string STR_BLANK_STRING = "STR_BLANK_STRING";
		public const string STR_CLOSE_BRACKET = "STR_CLOSE_BRACKET";
		public const string STR_DATE_FORMAT = "STR_DATE_FORMAT";
		public const string STR_ENDQUALIFIER = "STR_ENDQUALIFIER";
		public const string STR_LOAD_STRUCTURE = "STR_LOAD_STRUCTURE";
		public const string STR_SQL_AND = "";
		public const string STR_SQL_END = "";
		public const string STR_SQL_OR = "";
		public const string SYS_JOB_TRAN_STATUS = "SYS_JOB_TRAN_STATUS";
		public const string TABLE_JOB_TRAN_DELEGATE_STEP = "TABLE_JOB_TRAN_DELEGATE_STEP";
		public static class CommandType
		{
			public const string Text = "Text";
		}
		public static class Dm_Employee
		{
			public const string ColEmployee_Id = "ColEmployee_Id";
			public const int Position = 0;
		}
		public static class JobTransactionApproval
		{
			public const string ColEmployee_Id_F = "ColEmployee_Id_F";
			public const string ColEmployee_Id_S = "ColEmployee_Id_S";
			public const string ColJob_Tran_Id = "ColJob_Tran_Id";
			public const string ColJob_Tran_Status_Id = "ColJob_Tran_Status_Id";
			public const string ColList_Employee_Approved = "ColList_Employee_Approved";
			public const string ColList_Employee_Check = "ColList_Employee_Check";
			public const string ColList_Pr_Organization_Id = "ColList_Pr_Organization_Id";
			public const string ColPr_Organization_Id_F = "ColPr_Organization_Id_F";
			public const string ColTableConJoin_Where = "ColTableConJoin_Where";
			public const string ColWhereJob = "ColWhereJob";
			public const string Collective = "Collective";
			public const int IColFrKey = 0;
			public const int IColFrKeyValue = 0;
			public const int IColJob_Tran_Id = 0;
			public const int IColJoin = 0;
			public const int IColListPrKey = 0;
			public const int IColListValue = 0;
			public const int IColList_Service_Id = 0;
			public const int IColSupplierFrKey = 0;
			public const string Job_Tran_Id = "Job_Tran_Id";
			public const string List_Pr_Organization_Id = "List_Pr_Organization_Id";
			public const string LoadAllByFrKeyReferenceFrKey = "LoadAllByFrKeyReferenceFrKey";
			public const string LoadAllByListFrKeyAndJob = "LoadAllByListFrKeyAndJob";
			public const string OrderByList = "OrderByList";
			public const string Query = "";
			public const string QueryPasitionIdByEmp = "";
			public const string SelectByPrKey = "SelectByPrKey";
			public const string SelectColumns = "SelectColumns";
			public const string SelectColumnsReference = "SelectColumnsReference";
			public const string TableConJoin = "TableConJoin";
			public const string WhereJob_Tran_Id = "WhereJob_Tran_Id";
			public const string WhereList_Pr_Organization_Id = "WhereList_Pr_Organization_Id";
		}
		public static class JobTransactions
		{
			public const string OrderBy = "OrderBy";
		}
		public static class JobTransactionsApprovalConstants
		{
			public const string ColJob_Tran_Id = "ColJob_Tran_Id";
		}
	}
}
