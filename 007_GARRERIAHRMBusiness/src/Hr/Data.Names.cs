// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs reads as Data.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Data
    {

        internal static class AppSetting
        {
            public const string DEFAULT_FIRST_DAY_OF_MONTH = "DEFAULT_FIRST_DAY_OF_MONTH";
            public const string DEFAULT_MINUS_ONE = "DEFAULT_MINUS_ONE";
            public const string DEFAULT_NO = "DEFAULT_NO";
            public const string DEFAULT_ONE = "DEFAULT_ONE";
            public const string DEFAULT_TWELVE = "DEFAULT_TWELVE";
        }
    }
}
