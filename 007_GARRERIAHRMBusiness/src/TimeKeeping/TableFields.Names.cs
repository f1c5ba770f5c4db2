// Names that Hr_Shift_Plan_V2.LoadData.cs read as TableFields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableFields
    {
        public const string ColumnEmployeeId = "ColumnEmployeeId";
        public const string ColumnHrTimeHumanId = "ColumnHrTimeHumanId";
    }
}
