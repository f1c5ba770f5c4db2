// Stand-in for DevExpress (members the 003 user form calls), on System.Windows.Forms.
// Written from GARRERIA's call sites; not DevExpress code.
namespace DevExpress.Utils
{
    public partial class WaitDialogForm
    {
        /// <summary>The value FrmAdminUser_New hands GARRERIAMain.WaitDialogShow with its caption; no step count.</summary>
        public const int WaitToDialog = 0;
    }
}
