// The address separators that HR_NOTIFICATIONS_LOG.cs reads as GARRERIA.Global.GARRERIAMailUtilsMain.X: the comma and
// the semicolon their names give.
namespace GARRERIA.Global
{
    internal static class GARRERIAMailUtilsMain
    {
        public const string _comma = ",";
        public const string _semi_colon = ";";
    }
}
