// Names that Dm_Timesheet_Year_Sabbatical_New.4.cs, Hr_Employee_Contract_Appendix.cs, Hr_Employee_Info_Temp_Web.cs ... read as Customer.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Customer
    {
        public const string BRIVEREL = "BRIVEREL";
        public const string MaternityLeave = "MaternityLeave";
        public const string MaxHourA = "MaxHourA";
        public const string MaxHourB = "MaxHourB";
        public const string OrganizationByDate = "OrganizationByDate";
        public const string Rentano = "Rentano";
        public const string SYDAZO = "SYDAZO";
        public const string SysaLor = "SysaLor";

        internal static class Object_Type
        {
            public const string OT_CYBETOR = "OT_CYBETOR";
        }
    }
}
