// Names that Pr_Item_Output_New_V1.cs read as CustomerName.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class CustomerName
    {
        public const int SANXUAT = 0;
    }
}
