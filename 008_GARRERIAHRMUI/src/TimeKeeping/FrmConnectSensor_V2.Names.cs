// The separator FrmConnectSensor_V2 puts after each finger template it joins into the employee's
// finger-template text (GARRERIAUnicode.DefaultSplit). It is the one the same field already uses:
// FrmConnectSensor writes its templates into that text ending each with "|" and reads them back by
// splitting on '|'.
namespace GARRERIA.HRMUI.TimeKeeping
{
    internal static class GARRERIAUnicode
    {
        public const string DefaultSplit = "|";
    }
}
