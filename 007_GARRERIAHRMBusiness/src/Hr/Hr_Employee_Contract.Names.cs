// Names that callers read as Hr_Employee_Contract.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract
    {
        public const string FC_EMPLOYEE_CONTRACT_TYPE_ID = "EMPLOYEE_CONTRACT_TYPE_ID";
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FC_EXPIRE_DATE = "EXPIRE_DATE";
        public const string FC_EXPIRE_DATE_OLD = "EXPIRE_DATE_OLD";
        public const string FC_START_DATE = "START_DATE";
        public const string FLD_DATETIME_PROCESS_TYPE = "DATETIME_PROCESS_TYPE";
        public const string FLD_SIGNED_DATE = "SIGNED_DATE";
        public const string FLD_VARCHAR_BLOB = "";
        public static class Fields
        {
            public const string CONTRACT_DAY_END = "";
            public const string CONTRACT_DAY_START = "CONTRACT_DAY_START";
            public const string CONTRACT_ID = "CONTRACT_ID";
            public const string CONTRACT_PERIOD = "CONTRACT_PERIOD";
            public const string CONTRACT_TYPE_ID = "CONTRACT_TYPE_ID";
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        }
    }
}
