// Names that Hr_Employee_Temp_Import.5.cs reads as DataDictionaryExtensions.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DataDictionaryExtensions
    {
        public const string CONST_GENERATE_AUTO = "CONST_GENERATE_AUTO";
    }
}
