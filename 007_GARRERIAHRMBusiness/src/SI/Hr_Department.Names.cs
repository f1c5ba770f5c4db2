// Names that Si_Ins_Employee.cs read as Hr_Department.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Hr_Department
    {
        public const string DEPARTMENT_ID = "DEPARTMENT_ID";
        public const string DEPARTMENT_NAME = "DEPARTMENT_NAME";
        public const string HR_DEPARTMENT = "HR_DEPARTMENT";
    }
}
