// Names that Rpt_Hr_Employee_Leave_About_Print.cs reads as SqlProcedure.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlProcedure
    {
        public const string Hr_Employee_Leave_About_Get = "Hr_Employee_Leave_About_Get";
        public const string Hr_Employee_Leave_About_Get_List = "Hr_Employee_Leave_About_Get_List";
    }
}
