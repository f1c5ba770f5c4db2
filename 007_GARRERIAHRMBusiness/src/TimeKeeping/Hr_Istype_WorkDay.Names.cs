// Names that Hr_Time_Work_V3.LoadOtherDm.cs read as Hr_Istype_WorkDay.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Istype_WorkDay
    {
        public const int idx = 0;
        public const string mc_TableName = "mc_TableName";
    }
}
