// Names that Pr_Item_Plan_Organization.cs read as ParamUtility.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ParamUtility
    {
        public const string ModuleName_StoreProc = "";
        public const string View_Row_StoreProc = "";
    }
}
