// Names that Job_Tran_Request.cs reads as ConstantStringHRM.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstantStringHRM
    {
        public const string SQL_MAKE = "";
        public const string TABLE_JOB_TRAN_REQUEST = "TABLE_JOB_TRAN_REQUEST";
        public const string WHERE_AND_EMPLOYEE_ID_EQUAL = "";
        public const string WHERE_DAY_END_SORTER_EQUAL = "";
        public const string WHERE_DAY_START_LONGER_EQUAL = "";
        public const string WHERE_STATUS = "";
    }
}
