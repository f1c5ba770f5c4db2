// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Employee.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Employee
    {
        public const string ID = "ID";
        public const string INFO = "INFO";
        public const string NAME_COL = "NAME_COL";
    }
}
