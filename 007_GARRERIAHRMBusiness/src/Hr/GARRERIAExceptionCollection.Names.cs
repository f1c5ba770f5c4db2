// Names that Hr_Employee_Temp_Import.DataRulesImport.cs reads as GARRERIAExceptionCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAExceptionCollection
    {
        public const string DATA_INVALID_UNI = "DATA_INVALID_UNI";
        public const string INVALID_NUMBER_RANGE_EXCEPTION = "INVALID_NUMBER_RANGE_EXCEPTION";
        public const string IS_NOT_EMPTY_FIELD = "IS_NOT_EMPTY_FIELD";
        public const string REQUIRED_FIELD_EXCEPTION = "REQUIRED_FIELD_EXCEPTION";
    }
}
