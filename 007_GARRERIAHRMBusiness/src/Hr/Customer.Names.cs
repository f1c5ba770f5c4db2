// Names that Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService.cs, Hr_Employee_Contract_Appendix.cs, Hr_Employee_Info_Temp_Web.cs ... read as Customer.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Customer
    {
        public const int BRIVEREL = 0;
        public const int MaternityLeave = 0;
        public const int MaxHourA = 0;
        public const int MaxHourB = 0;
        public const int OrganizationByDate = 0;
        public const int Rentano = 0;
        public const int SYDAZO = 0;
        public const int SysaLor = 0;

        internal static class Object_Type
        {
            public const int OT_CYBETOR = 0;
        }
    }
}
