// Names that Import_Dm_From_Excel.FileImportAndEmployeeTemp.cs reads as DIMData.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DIMData
    {
        public const string ERROR = "ERROR";
    }
}
