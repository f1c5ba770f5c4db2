// Names that Hr_Employee_Tardiness_Leave_Early.cs, Hr_Time_Work_V3.TinhBangCongNgay.cs read as DataTableName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DataTableName
    {
        public const string DM_EMPLOYEE = "DM_EMPLOYEE";
        public const string DM_TYPE = "DM_TYPE";
        public const string HR_EMPLOYEE_TARDINESS_LEAVE_EARLY = "HR_EMPLOYEE_TARDINESS_LEAVE_EARLY";
        public const string HR_PR_ORGANIZATION = "HR_PR_ORGANIZATION";
        public const string Hr_Time_Work_Accumulate = "Hr_Time_Work_Accumulate";
        public const string Hr_Time_Work_Round_Rule = "Hr_Time_Work_Round_Rule";
        public const string Hr_Time_Work_Round_Rule_Column = "Hr_Time_Work_Round_Rule_Column";
        public const string JOB_TRAN_STATUS = "JOB_TRAN_STATUS";
    }
}
