// Names that Dm_Timesheet_Year_Sabbatical.UpdateListEm.cs reads as GARRERIA.HRMBusiness.BusinessDefaultValue.X.
namespace GARRERIA.HRMBusiness
{
    internal static class BusinessDefaultValue
    {
        internal static class Hr_Default_Values
        {
            public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
        }
    }
}
