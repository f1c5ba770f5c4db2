// Names that Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService.cs reads as Iproc.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Iproc
    {
        public const string GARRERIA_OUTPUT = "GARRERIA_OUTPUT";
    }
}
