// Table, column and form names that FrmPr_Bugdet_Salary_EditList.cs reads as TablesName.X,
// ResourceNames.X and ConstFrmHRM.X (each its own name).
namespace GARRERIA.HRMUI.PR
{
    internal static class TablesName
    {
        public const string HRM_DIC_DATATYPESELECT = "HRM_DIC_DATATYPESELECT";
        public const string HRM_ORGANIZATION = "HRM_ORGANIZATION";
        public const string PR_BUGDET_SALARYCOLUMS = "PR_BUGDET_SALARYCOLUMS";
        public const string PR_STATUSLEVELS = "PR_STATUSLEVELS";
    }

    internal static class ResourceNames
    {
        public const string DATATYPEID = "DATATYPEID";
        public const string DATATYPENAME = "DATATYPENAME";
        public const string LEVELIDPATH_VIEW_NAME = "LEVELIDPATH_VIEW_NAME";
        public const string NAME = "NAME";
    }

    internal static class ConstFrmHRM
    {
        public const string FrmPr_Bugdet_Salary = "FrmPr_Bugdet_Salary";
    }
}
