// Names that Hr_Time_Work_V3.LoadOtherDm.cs read as Hr_Time_Timekeeping.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Timekeeping
    {
        public const int idx = 0;
        public const string mc_EmployeeId = "mc_EmployeeId";
        public const string mc_Id = "mc_Id";
        public const string mc_TableName = "mc_TableName";
    }
}
