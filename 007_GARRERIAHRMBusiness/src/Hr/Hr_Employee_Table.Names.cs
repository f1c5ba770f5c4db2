// Names that Hr_Employee_Education.cs reads as Hr_Employee_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Table
    {
        public const string g_TableName = "g_TableName";
        public const string g_employee_id = "g_employee_id";
    }
}
