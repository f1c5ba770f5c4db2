// Names that Hr_Employee_Matrix.cs reads as GARRERIA.HRMBusiness.EmployeeManagement.X.
namespace GARRERIA.HRMBusiness
{
    internal static class EmployeeManagement
    {
        internal static class Hr_Personal_Sub_Information
        {
            internal static class TableInfo
            {
                public const string Hr_PERSONAL_SUB_INFORMATION_TABLE = "";
            }
        }
    }
}
