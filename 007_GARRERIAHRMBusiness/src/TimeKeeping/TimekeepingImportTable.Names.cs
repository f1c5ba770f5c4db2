// Names that Hr_Time_Work_V3.ProcessMeasureTime.cs read as TimekeepingImportTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TimekeepingImportTable
    {
        public const string Contract_ID = "Contract_ID";
    }
}
