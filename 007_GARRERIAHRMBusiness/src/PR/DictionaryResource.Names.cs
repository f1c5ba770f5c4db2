// Names that Pr_Data_Config.cs read as DictionaryResource.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DictionaryResource
    {
        public const string EN_RESOURCE = "EN_RESOURCE";
        public const string US_RESOURCE = "US_RESOURCE";
    }
}
