namespace GARRERIA.Base.Security
{
    /// <summary>
    /// Ids of the system variables of the monthly attendance service, each its own name. The
    /// service's method path is not in the source tree (empty).
    /// </summary>
    public static partial class SystemVars
    {
        public const string APIMONTHATTENDURL = "APIMONTHATTENDURL";
        public const string APIMONTHATTENDPUTMETHOD = "APIMONTHATTENDPUTMETHOD";
        public const string APIMONTHATTENDUSERNAME = "APIMONTHATTENDUSERNAME";
        public static readonly string API_MONTH_ATTEND_ORGANIZATION_METHOD = string.Empty;
    }
}
