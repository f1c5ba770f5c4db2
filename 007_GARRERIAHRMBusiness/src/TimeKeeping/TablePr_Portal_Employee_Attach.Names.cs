// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Portal_Employee_Attach.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Portal_Employee_Attach
    {
        public const string PORTAL_EMPLOYEE_ATTACH_ID_COL = "PORTAL_EMPLOYEE_ATTACH_ID_COL";
    }
}
