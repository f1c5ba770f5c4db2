// Names that Hr_Employee_Temp_Import.10.cs reads as FieldTypes.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldTypes
    {
        public const string DateTime = "DateTime";
        public const string Guid = "Guid";
        public const string Integer = "Integer";
        public const string String = "String";
    }
}
