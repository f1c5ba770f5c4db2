// The two names that FrmPr_Sa_Lock.cs compares (Constant.EMPLOYEE_AUTH == (int)HRMAuthConstant.EDIT) and
// that no file of the tree declares. Their numbers are not in the source tree; like the packed numbers
// (IntConstants) they read as zero, so the comparison holds, which is what LoadData's comment describes
// (the first call creates the lock object empty). Nested, so that no other file of GARRERIA.HRMUI.PR
// sees a second Constant.
namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Sa_Lock
    {
        private static class Constant
        {
            internal const int EMPLOYEE_AUTH = 0;
        }

        private enum HRMAuthConstant
        {
            EDIT = 0
        }
    }
}
