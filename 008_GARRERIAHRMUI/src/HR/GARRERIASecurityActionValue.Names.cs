// Toolbar item names that FrmHr_Employee_Update_Info.cs compares ItemClickEventArgs.Name with, as
// GARRERIASecurityActionValue.X: the names GARRERIAEditFormToolbar gives its save buttons.
namespace GARRERIA.HRMUI.HR
{
    internal static class GARRERIASecurityActionValue
    {
        public const string SAVE = "SAVE";
        public const string SAVE_AND_NEW = "SAVENEW";
        public const string SAVE_AND_CLOSE = "SAVECLOSE";
    }
}
