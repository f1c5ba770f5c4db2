// Names that Import_Dm_From_Excel.FileImportAndEmployeeTemp.cs reads as HRMData.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMData
    {
        public const string FILE_2007 = "FILE_2007";
    }
}
