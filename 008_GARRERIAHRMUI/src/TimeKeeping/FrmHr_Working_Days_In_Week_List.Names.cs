// Column name that FrmHr_Working_Days_In_Week_List reads as Ts_Catalog_Dd.X: the value column of
// its day-code lookup table "Ts_Catalog_Dd".
namespace GARRERIA.HRMUI.TimeKeeping
{
    internal static class Ts_Catalog_Dd
    {
        public const string DD_VALUE = "DD_VALUE";
    }
}
