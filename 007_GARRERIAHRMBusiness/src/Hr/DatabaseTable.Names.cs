// Names that Rpt_Hr_Employee_Leave_About_Print.cs reads as DatabaseTable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DatabaseTable
    {
        public const string Hr_Employee_Department_View = "Hr_Employee_Department_View";
        public const string Hr_Employee_Info_View = "Hr_Employee_Info_View";
        public const string Hr_Employee_Leave_About = "Hr_Employee_Leave_About";
        public const string Hr_Employee_Position = "Hr_Employee_Position";
    }
}
