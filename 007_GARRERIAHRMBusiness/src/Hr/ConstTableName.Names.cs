// Names that Hr_Employee_Leave_About_Web.CheckSabbaticalNew.cs reads as ConstTableName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstTableName
    {
        public const string Hrm_Time_Leave_Reason = "Hrm_Time_Leave_Reason";
        public const string Hrm_Time_Year_Sabbatical_Holiday_New = "Hrm_Time_Year_Sabbatical_Holiday_New";
    }
}
