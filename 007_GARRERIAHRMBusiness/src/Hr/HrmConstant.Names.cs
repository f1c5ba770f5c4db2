// Names that Job_Tran_Request.cs reads as HrmConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrmConstant
    {
        public const string FIELD_EMPLOYEE_ID = "FIELD_EMPLOYEE_ID";
        public const string FIELD_ID = "FIELD_ID";
        public const string FIELD_ID_LIST_NAME = "FIELD_ID_LIST_NAME";
        public const string FIELD_JOB_TRAN_ID = "FIELD_JOB_TRAN_ID";
        public const string FIELD_STATUS_ID = "FIELD_STATUS_ID";
        public const string FIELD_VALUE_T_CM = "FIELD_VALUE_T_CM";
        public const string MOSS_ID_EMPLOYEE = "MOSS_ID_EMPLOYEE";
        public const string ORDER = "ORDER";
        public const string TABLE_CHUC_DANH = "TABLE_CHUC_DANH";
        public const string TABLE_PR_ORG = "TABLE_PR_ORG";
        public const string WHERE_ID_EQUAL = "";
        public const string WHERE_ID_LIST = "";
        public const string WHERE_ID_LIST_WITH_BRACKET = "";
        public const string WHERE_PERMISION_ORG = "";
    }
}
