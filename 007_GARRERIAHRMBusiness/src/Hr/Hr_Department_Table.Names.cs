// Names that Rpt_Hr_Employee_Leave_About_Print.cs reads as Hr_Department_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Department_Table
    {
        public const string DESCRIPTION = "DESCRIPTION";
    }
}
