// Names that Hr_Employee_Leave_About_Web.SetJobTran.cs, Rpt_Hr_Employee_Leave_About_Print.cs read as Hr_Employee_Leave_About_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Leave_About_Table
    {
        public const string DECISION_ID = "DECISION_ID";
        public const string ID = "ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
