// Names that callers read as Hr_Employee_Status.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Status
    {
        public const string EMPLOYEE_STATUS_ID = "EMPLOYEE_STATUS_ID";
        public const string EMPLOYEE_STATUS_NAME = "EMPLOYEE_STATUS_NAME";
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FC_EMPLOYEE_STATUS_ID = "EMPLOYEE_STATUS_ID";
        public const string FC_ENTRY_DATE = "ENTRY_DATE";
        public const string FC_HR_STATUS_DATE = "HR_STATUS_DATE";
        public const string HR_EMPLOYEE_STATUS = "HR_EMPLOYEE_STATUS";
    }
}
