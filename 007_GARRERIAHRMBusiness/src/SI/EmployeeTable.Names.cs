// Names that Si_Ins_Employee_V1.cs read as EmployeeTable.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class EmployeeTable
    {
        public const string EFFECTIVE_DATE = "EFFECTIVE_DATE";
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
        public const string EMPLOYEE_TABLE = "EMPLOYEE_TABLE";
        public const string INS_PERIOD_ID = "INS_PERIOD_ID";
        public const string LEAVE_STATUS = "LEAVE_STATUS";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string REC_DATE = "REC_DATE";
        public const string TEXT = "TEXT";
        public const string TRANSFER_STATUS = "TRANSFER_STATUS";
    }
}
