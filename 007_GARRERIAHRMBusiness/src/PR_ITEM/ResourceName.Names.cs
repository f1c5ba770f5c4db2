// Names that Pr_Item_Output_New.cs read as ResourceName.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ResourceName
    {
        public const string WARNING_008 = "WARNING_008";
    }
}
