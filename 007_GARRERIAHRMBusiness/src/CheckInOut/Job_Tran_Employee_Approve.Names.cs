// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as Job_Tran_Employee_Approve.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Job_Tran_Employee_Approve
    {
        public const string TYPE_TIME_NOW = "TYPE_TIME_NOW";
    }
}
