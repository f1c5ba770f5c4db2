// Names that Hr_Employee_Temp_Import.3.cs reads as FieldInfoType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldInfoType
    {
        public const string NUMERIC = "NUMERIC";
        public const string STRING_UPPER = "STRING_UPPER";
    }
}
