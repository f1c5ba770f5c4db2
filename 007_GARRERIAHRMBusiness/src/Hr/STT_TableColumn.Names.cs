// Names that Import_Dm_From_Excel.11.cs reads as STT_TableColumn.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class STT_TableColumn
    {
        public const string ContractID = "ContractID";
        public const string EmployeeID = "EmployeeID";
        public const string RecordUserName = "RecordUserName";
    }
}
