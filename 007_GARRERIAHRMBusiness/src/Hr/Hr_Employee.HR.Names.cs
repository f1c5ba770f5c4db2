// Names that Hr_Employee_Leave_About_New.LoadDataByOrg.cs, Hr_Employee_Temp_Import.DataRulesImport.cs, Hr_Employee_View_Quick.LoadEmptyData.cs read as Hr_Employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee
    {
        public const string ACTUALSALARY = "ACTUALSALARY";
        public const string ACTUAL_SUPERANNUATION = "ACTUAL_SUPERANNUATION";
        public const string BASIC_ACTUAL_SALARY = "BASIC_ACTUAL_SALARY";
        public const string COL_Is_Deleted = "Is_Deleted";
        public const string COL_Is_Probationary = "Is_Probationary";
        public const string DEPARTMENT_ID = "DEPARTMENT_ID";
        public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
        public const string FULL_NAME = "FULL_NAME";
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
        public const string HR_EMPLOYEE_ID = "HR_EMPLOYEE_ID";
        public const string MESSAGE_ERROR_DELETE = "MESSAGE_ERROR_DELETE";
        public const string NumberOfShift = "NumberOfShift";
        public const string ShiftToleranceWorkdayEarly = "ShiftToleranceWorkdayEarly";
        public const string ShiftToleranceWorkdayLate = "ShiftToleranceWorkdayLate";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string ERROR_DESCRIBE = "ERROR_DESCRIBE";
        public const string Employee_Id = "Employee_Id";
        public const string FIRST_NAME = "FIRST_NAME";
        public const string GCC_ID = "GCC_ID";
        public const string HR_PE_DATETIME = "HR_PE_DATETIME";
        public const string HR_PE_DATE_OT = "HR_PE_DATE_OT";
        public const string HR_PE_FIRST_IN_COUNT = "HR_PE_FIRST_IN_COUNT";
        public const string NICKNAME = "NICKNAME";
        public const string Organization_Id = "Organization_Id";
        public const string Position_Id = "Position_Id";
        public const string Pr_Key = "Pr_Key";
        public const string REASON = "REASON";
        public const string STATUS = "STATUS";
    }
}
