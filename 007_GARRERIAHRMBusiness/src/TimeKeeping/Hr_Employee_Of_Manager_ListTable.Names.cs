// Names that Hr_Plan_OverTime_New_V1_Detail.cs read as Hr_Employee_Of_Manager_ListTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Employee_Of_Manager_ListTable
    {
        public const string _ = "_";
    }
}
