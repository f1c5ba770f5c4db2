// Names that callers read as Hr_Employee_Leave_About_New.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_New
    {
        public static class Current
        {
            public static System.Data.DataTable MainTable;
        }
    }
}
