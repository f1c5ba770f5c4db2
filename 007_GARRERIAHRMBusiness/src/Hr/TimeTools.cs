// Hr_Employee_Leave_About_New.cs starts its date range at TimeTools.Now.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TimeTools
    {
        public static System.DateTime Now { get { return System.DateTime.Now; } }
    }
}
