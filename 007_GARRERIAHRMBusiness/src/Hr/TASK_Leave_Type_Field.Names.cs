// Names that Hr_Employee_Leave_About_Web.SetJobTran.cs reads as TASK_Leave_Type_Field.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TASK_Leave_Type_Field
    {
        public const string IS_CHECK_TIME = "IS_CHECK_TIME";
        public const string LEAVETYPECODE = "LEAVETYPECODE";
        public const string LEAVETYPEID = "LEAVETYPEID";
    }
}
