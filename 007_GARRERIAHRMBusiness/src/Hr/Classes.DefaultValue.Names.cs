// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs reads as GARRERIA.Base.Classes.DefaultValue.X.
namespace GARRERIA.Base.Classes
{
    internal static class DefaultValue
    {
        public const string AutoKey = "AutoKey";
        public const string CostID = "CostID";
        public const string CreateDate = "CreateDate";
        public const string EMP_ID = "EMP_ID";
        public const string EditDate = "EditDate";
        public const string Editor = "Editor";
        public const string Inactive = "Inactive";
        public const string LogAll = "LogAll";
        public const string Organization = "Organization";
        public const bool DEFAULT_NO = false;
        public const string DEFAULT_ONE_KEY = "DEFAULT_ONE_KEY";
        public const bool DEFAULT_YES = true;
    }
}
