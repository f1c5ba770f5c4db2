// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as Job_Tran_Employee_Leave.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Job_Tran_Employee_Leave
    {
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string STATUS = "STATUS";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
