// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs reads as GARRERIA.Base.Classes.DefaultValue.X.
namespace GARRERIA.Base.Classes
{
    internal static class DefaultValue
    {
        public const string DEFAULT_NO = "DEFAULT_NO";
        public const string DEFAULT_ONE_KEY = "DEFAULT_ONE_KEY";
        public const string DEFAULT_YES = "DEFAULT_YES";
    }
}
