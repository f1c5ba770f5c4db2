// Names that callers read as Dm_Employee_Status.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Employee_Status
    {
        public const string EMPLOYEESTATUSID = "EMPLOYEESTATUSID";
        public const string STATUSNAME = "STATUSNAME";
        public const string TABLE = "TABLE";
    }
}
