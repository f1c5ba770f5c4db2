// Names that Hr_Time_Work_V4.ServiceCalculateTimeWork.cs read as Hr_Time_Workday_Formula_Group_NRule_Column.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Workday_Formula_Group_NRule_Column
    {
        public const string Employee = "Employee";
        public const string Expression = "Expression";
        public const string Month = "Month";
        public const string OrganizationCheck = "OrganizationCheck";
        public const string OrganizationInCharge = "OrganizationInCharge";
        public const string Priority = "Priority";
        public const string StartDatePaidAL = "StartDatePaidAL";
        public const string Static = "Static";
        public const string Year = "Year";
    }
}
