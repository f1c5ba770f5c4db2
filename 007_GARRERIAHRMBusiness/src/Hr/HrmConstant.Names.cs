// Names that Job_Tran_Request.cs reads as HrmConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrmConstant
    {
        public const string FIELD_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FIELD_ID = "ID";
        public const string FIELD_ID_LIST_NAME = "ID_LIST_NAME";
        public const string FIELD_JOB_TRAN_ID = "JOB_TRAN_ID";
        public const string FIELD_STATUS_ID = "STATUS_ID";
        public const string FIELD_VALUE_T_CM = "VALUE_T_CM";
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
