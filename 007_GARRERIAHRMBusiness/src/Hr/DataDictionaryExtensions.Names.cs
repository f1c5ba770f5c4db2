// Names that Hr_Employee_Temp_Import.Import_CV.cs reads as DataDictionaryExtensions.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DataDictionaryExtensions
    {
        public const string CONST_GENERATE_AUTO = "CONST_GENERATE_AUTO";
    }
}
