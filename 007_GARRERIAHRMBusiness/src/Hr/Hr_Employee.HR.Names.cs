// Names that Hr_Employee_Leave_About_New.13.cs, Hr_Employee_Temp_Import.3.cs, Hr_Employee_View_Quick.6.cs read as Hr_Employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee
    {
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
