// Names that Pr_Employee_Salary.DayTotalAndPIT.cs read as Table_PKColumn.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Table_PKColumn
    {
        public const string REC_COUNT = "REC_COUNT";
        public const string REC_START = "REC_START";
    }
}
