// Names that Hr_Employee_Leave_About_V1.OnRowValidating.cs reads as Dm_Timesheet_Year_Sabbatical_Info.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Timesheet_Year_Sabbatical_Info
    {
        public const string TABLE_NAME = "TABLE_NAME";

        internal static class Fieldname
        {
            public const string DAYLEAVELASTYEAR = "DAYLEAVELASTYEAR";
            public const string FROM_DATE = "FROM_DATE";
            public const string TO_DATE = "TO_DATE";
        }
    }
}
