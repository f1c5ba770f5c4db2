// Names that Hr_Employee_Contract.OfficialDateAndColumnChange.cs reads as TableList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableList
    {
        public const string Employee = "Employee";
        public const string Work_Status = "Work_Status";
    }
}
