// Names that Hr_Employee_Leave_About_Web.LoadDataByOrg.cs reads as NameTable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class NameTable
    {
        public const string HR_Job_Transaction = "HR_Job_Transaction";
        public const string Hr_Employee_Leave = "Hr_Employee_Leave";
        public const string Hr_Employee_Leave_Step_Currently = "Hr_Employee_Leave_Step_Currently";
    }
}
