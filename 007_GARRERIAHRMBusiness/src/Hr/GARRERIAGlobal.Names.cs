// Names that Hr_Employee_Status_Edit.cs reads as GARRERIAGlobal.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAGlobal
    {
        public const string AddressName = "AddressName";
        public const string ApproveName = "ApproveName";
        public const string BlankString = "BlankString";
        public const string CloseParen = "CloseParen";
        public const string CloseSingleQuote = "";
        public const string CodeFromExcel = "CodeFromExcel";
        public const string CommaSeparator = "";
        public const string CommentName = "CommentName";
        public const string CompanyName = "CompanyName";
        public const string ContentName = "ContentName";
        public const string ContractTypeName = "ContractTypeName";
        public const string ContractTypeSortName = "ContractTypeSortName";
        public const string DateImportName = "DateImportName";
        public const string DateName = "DateName";
        public const string DieuChinhFromId = "DieuChinhFromId";
        public const string DieuChinhFromIdName = "DieuChinhFromIdName";
        public const string DieuChinhThanhId = "DieuChinhThanhId";
        public const string DieuChinhThanhIdName = "DieuChinhThanhIdName";
        public const string EmployeeId = "EmployeeId";
        public const string EmployeeStateSortCommand = "EmployeeStateSortCommand";
        public const string EmployeeStatus = "EmployeeStatus";
        public const string HeSoLuongName = "HeSoLuongName";
        public const string Home_PhoneName = "Home_PhoneName";
        public const string Hr_EmployeeEmployeeStatusName = "Hr_EmployeeEmployeeStatusName";
        public const string Hr_EmployeeTableName = "Hr_EmployeeTableName";
        public const string Hr_Employee_StatusTableName = "Hr_Employee_StatusTableName";
        public const string Hr_Employee_Status_EditEmptySelectCommand = "";
        public const string Hr_Employee_Status_EditSelectCommand = "";
        public const string Hr_Working_ModeTableName = "Hr_Working_ModeTableName";
        public const string IDName = "IDName";
        public const string InDataBase = "InDataBase";
        public const string IsActivedName = "IsActivedName";
        public const string Mobile_PhoneName = "Mobile_PhoneName";
        public const string NguoiKyDescName = "NguoiKyDescName";
        public const string NguoiKyGiaoViecDesc = "NguoiKyGiaoViecDesc";
        public const string NguoiKyGiaoviecName = "NguoiKyGiaoviecName";
        public const string OpenSingleQuote = "";
        public const string OrganizationIDName = "OrganizationIDName";
        public const string Pr_ContractTypesTableName = "Pr_ContractTypesTableName";
        public const string Pr_Hr_ContractTableName = "Pr_Hr_ContractTableName";
        public const string Pr_Hr_Employee_StateTableName = "Pr_Hr_Employee_StateTableName";
        public const string Pr_Hr_Employee_StatusTableName = "Pr_Hr_Employee_StatusTableName";
        public const string Pr_OrganizationTableName = "Pr_OrganizationTableName";
        public const string Pr_Working_ModeTableName = "Pr_Working_ModeTableName";
        public const string ProductIDName = "ProductIDName";
        public const string Start_DateName = "Start_DateName";
        public const string StatusName = "StatusName";
        public const string Working_ModeName = "Working_ModeName";
    }
}
