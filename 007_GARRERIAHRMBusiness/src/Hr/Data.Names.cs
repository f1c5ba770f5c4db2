// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs reads as Data.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Data
    {

        internal static class AppSetting
        {
            public const int DEFAULT_FIRST_DAY_OF_MONTH = 0;
            public const double DEFAULT_MINUS_ONE = 1;
            public const int DEFAULT_NO = 0;
            public const int DEFAULT_ONE = 1;
            public const int DEFAULT_TWELVE = 0;
        }
    }
}
