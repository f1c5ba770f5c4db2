// Names that Pr_Item_Selected_Employee.cs read as eLoad_Organization.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class eLoad_Organization
    {
        public const string BEGIN_DAY = "BEGIN_DAY";
    }
}
