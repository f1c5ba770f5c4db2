// Names that Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService.cs reads as CheckValueType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CheckValueType
    {
        public const string Always = "Always";
    }
}
