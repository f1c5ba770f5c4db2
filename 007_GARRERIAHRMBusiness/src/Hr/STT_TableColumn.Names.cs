// Names that Import_Dm_From_Excel.Import_Update_hr_employee_contract.cs reads as STT_TableColumn.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class STT_TableColumn
    {
        public const string ContractID = "ContractID";
        public const string EmployeeID = "EmployeeID";
        public const string RecordUserName = "RecordUserName";
    }
}
