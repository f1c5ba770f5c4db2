// Names that Hr_Time_Work_V4_Tmp.CalculatorEmpWorkDataRows.cs read as ftuEmployeeWorkDataTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ftuEmployeeWorkDataTable
    {
        public const string COLUMN_WORK_FIELD = "COLUMN_WORK_FIELD";
        public const string COLUMN_WORK_IMPACT_B = "COLUMN_WORK_IMPACT_B";
    }
}
