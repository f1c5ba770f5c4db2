// Names that Hr_Ins_Salary.cs read as M_HR_EMPLOYEE.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class M_HR_EMPLOYEE
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string TableName = "TableName";
    }
}
