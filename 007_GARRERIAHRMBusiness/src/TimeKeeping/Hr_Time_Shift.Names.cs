// Names that Hr_Time_Work_V3.LoadOtherDm.cs read as Hr_Time_Shift.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Shift
    {
        public const int idx = 0;
        public const string mc_Id = "mc_Id";
        public const string mc_ShiftName = "mc_ShiftName";
        public const string mc_TableName = "mc_TableName";
    }
}
