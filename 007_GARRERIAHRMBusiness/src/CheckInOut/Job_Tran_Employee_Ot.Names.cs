// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as Job_Tran_Employee_Ot.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Job_Tran_Employee_Ot
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
