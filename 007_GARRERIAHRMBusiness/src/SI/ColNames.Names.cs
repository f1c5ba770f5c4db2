// Names that Si_Option.cs read as GARRERIA.Base.ColNames.X.
namespace GARRERIA.Base
{
    internal static partial class ColNames
    {
        public const string DESCRIPTION = "DESCRIPTION";
        public const string INTERFACE = "INTERFACE";
        public const string INTERFACE10 = "INTERFACE10";
        public const string INTERFACE2 = "INTERFACE2";
        public const string INTERFACE3 = "INTERFACE3";
        public const string INTERFACE4 = "INTERFACE4";
        public const string INTERFACE5 = "INTERFACE5";
        public const string INTERFACE6 = "INTERFACE6";
        public const string INTERFACE7 = "INTERFACE7";
        public const string INTERFACE8 = "INTERFACE8";
        public const string INTERFACE9 = "INTERFACE9";
        public const string IS_SYSTEM = "IS_SYSTEM";
        public const string IS_USE = "IS_USE";
        public const string KEY_ID = "KEY_ID";
        public const string LAST_CONFIG = "LAST_CONFIG";
        public const string LAST_CONFIG_BY = "LAST_CONFIG_BY";
        public const string LOCK_ROW = "LOCK_ROW";
        public const string ORG_ID = "ORG_ID";
        public const string SETTING_ID = "SETTING_ID";
        public const string VALUE_C = "VALUE_C";
        public const string VALUE_D = "VALUE_D";
        public const string VALUE_N = "VALUE_N";
        public const string YEARS = "YEARS";
    }
}
