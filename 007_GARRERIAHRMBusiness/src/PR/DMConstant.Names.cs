// Names that Pr_Employee_Salary_Base_NS.cs read as DMConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DMConstant
    {
        public const string ColID = "ColID";
        public const string ColWork = "ColWork";
        public const string ColWorkDetail = "ColWorkDetail";
        public const string ColWorkName = "ColWorkName";
        public const string GroupId = "GroupId";
        public const string Organization = "Organization";
        public const string Tels_type = "Tels_type";
        public const string WorkCalendar = "WorkCalendar";
        public const string WorkCalendarName = "WorkCalendarName";
    }
}
