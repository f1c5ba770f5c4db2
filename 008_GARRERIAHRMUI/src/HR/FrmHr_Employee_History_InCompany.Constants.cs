// The name that FrmHr_Employee_History_InCompany.cs reads as Constants.X: the table the list shows
// (the table of its business class Hr_Employee_History_InCompany).
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_History_InCompany
    {
        private static class Constants
        {
            public const string HR_EMPLOYEE_HISTORY_INCOMPANY = "HR_EMPLOYEE_HISTORY_INCOMPANY";
        }
    }
}
