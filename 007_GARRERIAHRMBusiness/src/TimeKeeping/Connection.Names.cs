// Names that Dm_Time_Device.GetEnrollTimeLog.cs read as Connection.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Connection
    {
        public static class SQLParamaterHRM
        {
            public static class cTime_Log_Select
            {
                public const string TIME_FROM_DATE = "TIME_FROM_DATE";
                public const string TIME_TO_DATE = "TIME_TO_DATE";
            }
        }
        public static class StorageProcedure_Execute
        {
            public static class HRM
            {
                public const string SP_Time_Time_Log_Select = "";
            }
            public const string PARAMETER_SEPARATOR = "PARAMETER_SEPARATOR";
        }
    }
}
