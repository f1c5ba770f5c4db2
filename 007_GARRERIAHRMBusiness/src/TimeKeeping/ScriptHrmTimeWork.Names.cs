// Names that Hr_Time_Work_V4_Tmp.8.cs read as ScriptHrmTimeWork.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ScriptHrmTimeWork
    {
        public const string TimeWorkV4TemCheckValue = "TimeWorkV4TemCheckValue";
        public const string TimeWorkV4TemCheckValueMonth = "TimeWorkV4TemCheckValueMonth";
        public const string TimeWorkV4TemSaveValue = "TimeWorkV4TemSaveValue";
    }
}
