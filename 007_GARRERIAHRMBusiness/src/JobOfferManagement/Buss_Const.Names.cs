// Names that Job_Tran_Config_View.cs read as Buss_Const.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Buss_Const
	{
		public const string APPROVED_BY = "APPROVED_BY";
		public const string APPROVED_DATE = "APPROVED_DATE";
		public const string APPROVED_STATUS = "APPROVED_STATUS";
		public const string AREA_ID = "AREA_ID";
		public const string BRANCH_ID = "BRANCH_ID";
		public const string COM_AREAS = "COM_AREAS";
		public const string COM_BRANCHES = "COM_BRANCHES";
		public const string COM_DIVISIONS = "COM_DIVISIONS";
		public const string COM_SECTIONS = "COM_SECTIONS";
		public const string CONFIG_ID = "CONFIG_ID";
		public const string CONTRACTS_TYPE_ID = "CONTRACTS_TYPE_ID";
		public const string DESCRIPTION = "";
		public const string DESC_V = "DESC_V";
		public const string DETAIL_STATUS = "DETAIL_STATUS";
		public const string DIVISION_ID = "DIVISION_ID";
		public const string FIELD01 = "FIELD01";
		public const string FIELD02 = "FIELD02";
		public const string FIELD08 = "FIELD08";
		public const string HRM_EMPLOYEE = "HRM_EMPLOYEE";
		public const string HRM_SIGN_TYPE = "HRM_SIGN_TYPE";
		public const string HRM_TIMEKEEPING_SHIFTS_ID = "HRM_TIMEKEEPING_SHIFTS_ID";
		public const string ID = "ID";
		public const string JOB_TRAN_CONFIG_VIEW = "JOB_TRAN_CONFIG_VIEW";
		public const string JOB_TRAN_RECEIVERS = "JOB_TRAN_RECEIVERS";
		public const string JOB_TRAN_STATUS = "JOB_TRAN_STATUS";
		public const string LASTDEGREE_ID = "LASTDEGREE_ID";
		public const string LAST_DEGREE_EXPERTISE_ID = "LAST_DEGREE_EXPERTISE_ID";
		public const string LAST_DEGREE_RANK_ID = "LAST_DEGREE_RANK_ID";
		public const string LAST_DEGREE_SPECIALITY_ID = "LAST_DEGREE_SPECIALITY_ID";
		public const string LAST_DEGREE_TYPE_ID = "LAST_DEGREE_TYPE_ID";
		public const string LAST_MAJOR_ID = "LAST_MAJOR_ID";
		public const string LAST_SCHOOL_ID = "LAST_SCHOOL_ID";
		public const string NOTE = "NOTE";
		public const string NOTE1 = "NOTE1";
		public const string PROVINCE_ID = "PROVINCE_ID";
		public const string RECEIVED_DATE = "RECEIVED_DATE";
		public const string REJECT_BY = "REJECT_BY";
		public const string REJECT_DATE = "REJECT_DATE";
		public const string SECTION_ID = "SECTION_ID";
		public const string SQL_10323 = "";
		public const string SQL_1047 = "";
		public const string SQL_BASE_CONFIG_ID = "";
		public const string SQL_HRM_EMP_JOBOFFER_FOR_CUSTOMER = "";
		public const string SQL_HRM_EMP_JOBOFFER_LOAD = "";
		public const string SQL_HRM_TIMEKEEPING_SHIFTS_ID = "";
		public const string SQL_ID_EQUALS = "";
		public const string SQL_JOB_TRAN_CONFIG_VIEW = "";
		public const string SQL_LOAD_EMPTY_DATA = "";
		public const string SQL_STP_10000_DM = "";
		public const string STATUS = "STATUS";
		public const string STP_10000 = "";
		public const string STP_10000_ID = "STP_10000_ID";
		public const string STP_10001_ID = "STP_10001_ID";
		public const string STP_10002_ID = "STP_10002_ID";
		public const string STP_10005_ID = "STP_10005_ID";
		public const string STP_10006_ID = "STP_10006_ID";
		public const string STP_10023_ID = "STP_10023_ID";
		public const string STP_10121 = "";
		public const string STP_20022_ID = "STP_20022_ID";
		public const string TIMEKEEPING_SHIFTS_ID = "TIMEKEEPING_SHIFTS_ID";
		public const string TITLES_ID = "TITLES_ID";
	}
}
