// Names that Hr_Plan_OverTime_New.DayOffAndTotalTime.cs read as HrVariable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrVariable
    {
        public const string CheckCaRuleDayOff = "CheckCaRuleDayOff";
        public const string DAYOFWEEK = "DAYOFWEEK";
        public const string DENGAY = "DENGAY";
        public static class Hr_Plan_OverTime
        {
            public const string GIO_CHUAN = "GIO_CHUAN";
            public const string HESOLUONG = "HESOLUONG";
            public const string MA = "MA";
            public const string Table_Name = "Table_Name";
        }
        public static class MacConstValue
        {
            public const string SEMICOLON = "SEMICOLON";
            public const string UP_ON = "UP_ON";
        }
        public const string NGAY = "NGAY";
        public const string NGAY_LE = "NGAY_LE";
        public static class TableName
        {
            public const string NGAY_LE = "NGAY_LE";
        }
        public const string TuNgay = "TuNgay";
    }
}
