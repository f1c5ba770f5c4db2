// Names that Dm_Develop_Politics.cs reads as FieldNameConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldNameConstant
    {
        public const string ATTACH_FILE_1 = "ATTACH_FILE_1";
        public const string ATTACH_FILE_2 = "ATTACH_FILE_2";
        public const string ATTACH_FILE_3 = "ATTACH_FILE_3";
        public const string CLASSIFY_ID = "CLASSIFY_ID";
        public const string CREATED_BY = "CREATED_BY";
        public const string CREATED_DATE = "CREATED_DATE";
        public const string CURRENCY_ID = "CURRENCY_ID";
        public const string DEVELOP_CODE = "DEVELOP_CODE";
        public const string DEVELOP_MANY = "DEVELOP_MANY";
        public const string DEVELOP_TYPE = "DEVELOP_TYPE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FROM_DATE = "FROM_DATE";
        public const string GROUP_ID = "GROUP_ID";
        public const string IS_PAID = "IS_PAID";
        public const string MODIFIED_BY = "MODIFIED_BY";
        public const string MODIFIED_DATE = "MODIFIED_DATE";
        public const string NOTE_1 = "NOTE_1";
        public const string NOTE_2 = "NOTE_2";
        public const string NOTE_3 = "NOTE_3";
        public const string REMARK = "REMARK";
        public const string SESSION_ID = "SESSION_ID";
        public const string STATUS = "STATUS";
        public const string TOTAL_MONEY = "TOTAL_MONEY";
        public const string TO_DATE = "TO_DATE";
        public const string TYPE_ID = "TYPE_ID";
        public const string WORKPLACE_ID = "WORKPLACE_ID";
    }
}
