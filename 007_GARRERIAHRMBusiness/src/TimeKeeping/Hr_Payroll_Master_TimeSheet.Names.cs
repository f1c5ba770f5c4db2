// Names that Hr_Time_Work_V4.UpdateAndLoadData.cs read as Hr_Payroll_Master_TimeSheet.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Payroll_Master_TimeSheet
    {
        public const string MESSAGE_UPDATE_ALL_COLUMN = "";
    }
}
