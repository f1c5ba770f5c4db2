// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Job_Tran_Config_Workday.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Job_Tran_Config_Workday
    {
        public const string INFO = "INFO";
    }
}
