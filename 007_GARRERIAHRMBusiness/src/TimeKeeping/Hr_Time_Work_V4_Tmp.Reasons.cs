// The shared settings that Hr_Time_Work_V4_Tmp.LoadVariablesStatic (Hr_Time_Work_V4_Tmp.UspWrappers.cs)
// fills from the system variables and the reason table, next to Is_Working: static, so every
// later scoring run reads the values of the last load.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp
    {
        private static int _R_HOLIDAY;
        private static bool Is_Show_Time;
        private static string Default_Time_Work_Type;

        public static string Is_Before { get; private set; }
        public static string Is_Come { get; private set; }
        public static string Is_Check_Odd { get; private set; }
        public static string Is_Forget { get; private set; }
        public static string Is_Unknow { get; private set; }
        public static string Is_Weekend { get; private set; }
        public static string Is_Holiday { get; private set; }
    }
}
