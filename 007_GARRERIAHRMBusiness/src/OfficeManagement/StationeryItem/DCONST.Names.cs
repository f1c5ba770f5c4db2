// Names that Ofm_Plan_Stationery.cs read as DCONST.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	internal static partial class DCONST
	{
		public const string ACTIVE = "ACTIVE";
		public const string ACTIVE_EFFECT_BY = "ACTIVE_EFFECT_BY";
		public const string ACTIVE_EFFECT_DATE = "ACTIVE_EFFECT_DATE";
		public const string ACTIVE_EFFECT_TIME = "ACTIVE_EFFECT_TIME";
		public const string AND = "";
		public const string BETWEEN_PRA = "BETWEEN_PRA";
		public const string CLOSE_BRACKET = "";
		public const string COMMENTS = "COMMENTS";
		public const string CREATE_BY = "CREATE_BY";
		public const string CREATE_DATE = "CREATE_DATE";
		public const string CREATE_TIME = "CREATE_TIME";
		public const string DESCRIPTION = "";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string END_DATE_FILTER = "END_DATE_FILTER";
		public const string FORMAT_DATE = "FORMAT_DATE";
		public const string HRM_JOB_OPENING = "HRM_JOB_OPENING";
		public const int I0 = 0;
		public const int I1 = 1;
		public const int I1753 = 1753;
		public const int I2 = 2;
		public const int I3 = 3;
		public const int I4 = 4;
		public const string IS_ACTIVE_EFFECT = "IS_ACTIVE_EFFECT";
		public const string IS_APPROVED = "IS_APPROVED";
		public const string LESS_EQUAL = "LESS_EQUAL";
		public const string LIKE = "";
		public const string MODIFY_BY = "MODIFY_BY";
		public const string MODIFY_DATE = "MODIFY_DATE";
		public const string MODIFY_TIME = "MODIFY_TIME";
		public const string NOTE = "NOTE";
		public const string OFM_PLAN_OF_STATIONERY = "OFM_PLAN_OF_STATIONERY";
		public const string OFM_PLAN_OF_STATIONERY_GET_PRKEY_DATE = "OFM_PLAN_OF_STATIONERY_GET_PRKEY_DATE";
		public const string OFM_PLAN_OF_STATIONERY_PRKEY = "OFM_PLAN_OF_STATIONERY_PRKEY";
		public const string OFM_PLAN_OF_STATIONERY_TRAN_ID = "OFM_PLAN_OF_STATIONERY_TRAN_ID";
		public const string OFM_PLAN_OF_STATIONERY_V = "OFM_PLAN_OF_STATIONERY_V";
		public const string OFM_STATIONERY_ITEM = "OFM_STATIONERY_ITEM";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string PREFIX_PRKEY = "PREFIX_PRKEY";
		public const string PR_HR_ACTIVE_MARCO = "PR_HR_ACTIVE_MARCO";
		public const string PR_HR_ORGANIZATION = "PR_HR_ORGANIZATION";
		public const string PR_KEY = "PR_KEY";
		public const string ROW_GUID = "ROW_GUID";
		public const string SPACE = " ";
		public const string SR_ORGANIZATION_ID = "SR_ORGANIZATION_ID";
		public const string START_DATE_FILTER = "START_DATE_FILTER";
		public const string STATUS_ID = "STATUS_ID";
		public const string STATUS_NOTE = "STATUS_NOTE";
		public const string TAB = "TAB";
		public const string TITLE = "TITLE";
		public const string TRAN_ID = "TRAN_ID";
		public const string TRUE_VALUE = "TRUE_VALUE";
		public const string UNKNOWN = "UNKNOWN";
		public const string VIEW_DLG_EMPLOYEE = "VIEW_DLG_EMPLOYEE";
	}
}
