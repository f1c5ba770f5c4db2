// The view-only flag that FrmPr_Project_Job_Employee_EditDetail.cs reads (LoadData, SetControls) and
// that no piece of the form or its base declares. Nothing in the tree sets it, so the form opens
// editable, as its constructor's callers (the list's new/edit actions) use it.
namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Project_Job_Employee_EditDetail
    {
        private bool FlagViewsOnly = false;
    }
}
