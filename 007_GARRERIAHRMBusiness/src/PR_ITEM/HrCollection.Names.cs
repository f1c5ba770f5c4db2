// Names that Pr_Item_Selected_Employee.cs read as HrCollection.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class HrCollection
    {
        public const string HR_SHIFT_DEFAULT = "HR_SHIFT_DEFAULT";
    }
}
