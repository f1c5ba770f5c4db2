// Names that Pr_Employee_Salary.DayTotalAndPIT.cs read as ET.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ET
    {
        public const string AccessType = "AccessType";
        public const string Day_Start = "Day_Start";
        public const string Employee_ID = "Employee_ID";
        public const string Organization_ID = "Organization_ID";
        public const string Personal_Income_Tax = "Personal_Income_Tax";
        public const string S0 = "S0";
        public const string StatusFlag = "StatusFlag";
    }
}
