// The column names that Send_Mail_Leave (HR_Employee_Leave_About_V1.OneEmployeeUpdate.cs) reads the leave row with, as
// <Table>BO.Columns.X; each holds the column its name states.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Leave_AboutBO
    {
        internal static class Columns
        {
            public const string Id = "Id";
            public const string Hr_EmployeeId = "Hr_EmployeeId";
        }
    }

    internal static class Hr_EmployeeBO
    {
        internal static class Columns
        {
            public const string EMAIL_ADDRESS = "EMAIL_ADDRESS";
        }
    }

    internal static class Hr_DepartmentBO
    {
        internal static class Columns
        {
            public const string List_Mail_Group = "List_Mail_Group";
        }
    }

    internal static class Hr_SectionBO
    {
        internal static class Columns
        {
            public const string List_Mail_Group = "List_Mail_Group";
        }
    }
}
