// Names that Hr_Employee_Leave_About_Web.SetJobTran.cs reads as Hr_Job_Tran_Field.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Job_Tran_Field
    {
        public const string APPROVE_STATUS = "APPROVE_STATUS";
        public const string TIME_ZONE_STATUS = "TIME_ZONE_STATUS";
        public const string WORK_HOURS_NUM_ = "WORK_HOURS_NUM_";
    }
}
