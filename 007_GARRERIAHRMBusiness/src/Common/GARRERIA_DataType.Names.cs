// Names that Json_Data.3.cs reads as GARRERIA_DataType.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class GARRERIA_DataType
    {
        public const string Bool = "Bool";
        public const string Booleans = "Booleans";
        public const string DateTime = "DateTime";
        public const string Double = "Double";
        public const string Guid = "Guid";
        public const string Int = "Int";
        public const string Long = "Long";
        public const string Short = "Short";
    }
}
