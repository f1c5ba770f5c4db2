// Names that Hr_Employee_Temp_Import.DataRulesImport.cs reads as HRMResourceManager.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMResourceManager
    {
        public const string COLON_2P_SPACE = "COLON_2P_SPACE";
        public const string HR_MA_CHUC_DANH = "HR_MA_CHUC_DANH";
        public const string HR_TEN_NHOM_KHOI = "HR_TEN_NHOM_KHOI";
        public const string HR_TRUNG_MA = "HR_TRUNG_MA";
    }
}
