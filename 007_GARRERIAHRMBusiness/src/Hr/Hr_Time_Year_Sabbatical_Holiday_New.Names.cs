// Names that Hr_Employee_Leave_About_Web.CheckSabbaticalNew.cs reads as Hr_Time_Year_Sabbatical_Holiday_New.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Time_Year_Sabbatical_Holiday_New
    {
        public const string HOLIDAY_SURPLUS = "HOLIDAY_SURPLUS";
    }
}
