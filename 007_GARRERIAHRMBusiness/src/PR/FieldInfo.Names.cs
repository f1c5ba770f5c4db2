// Names that Pr_Pit_Data.5.cs read as FieldInfo.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FieldInfo
    {
        public static class FieldTypes
        {
            public const string Date = "Date";
            public const string Guid = "Guid";
            public const string String = "String";
        }
    }
}
