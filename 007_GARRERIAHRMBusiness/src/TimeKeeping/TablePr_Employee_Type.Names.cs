// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Employee_Type.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Employee_Type
    {
        public const string ID = "ID";
        public const string INFO = "INFO";
        public const string NAME_COL = "NAME_COL";
        public const int NORMAL_ID = 0;
    }
}
