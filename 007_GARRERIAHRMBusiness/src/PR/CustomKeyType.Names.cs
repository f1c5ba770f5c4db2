// Names that Pr_Pit_Data.ImportData.cs read as CustomKeyType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CustomKeyType
    {
        public const string IMPORT_CONFIG = "IMPORT_CONFIG";
    }
}
