// Names that Hr_Time_Work_Manual_Ration.cs read as HRMSysCfg.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRMSysCfg
    {
        public const string ALGORITHM = "ALGORITHM";
        public const string LIST_COEFFICIENT = "LIST_COEFFICIENT";
        public const string TIME_KEEPING_AUTO_LOCK_DATA = "TIME_KEEPING_AUTO_LOCK_DATA";
    }
}
