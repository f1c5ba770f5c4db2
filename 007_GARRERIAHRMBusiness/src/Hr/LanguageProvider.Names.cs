// Names that Import_Dm_From_Excel.FileImportAndEmployeeTemp.cs reads as LanguageProvider.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class LanguageProvider
    {
        public const string ErorrFormatFile = "";
        public const string ErrorImportToTables = "ErrorImportToTables";
        public const string ErrorLoaddataFromFile = "ErrorLoaddataFromFile";
        public const string FormatFile = "";
        public const string NodataInExcel = "NodataInExcel";
    }
}
