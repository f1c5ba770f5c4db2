// Names that Import_Dm_From_Excel.ContractTypeAndUniversitys.cs reads as TranslateConsts.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TranslateConsts
    {
        public const string CONTRACT_TYPE = "CONTRACT_TYPE";
        public const string UNIVERSITY_CODE = "UNIVERSITY_CODE";
    }
}
