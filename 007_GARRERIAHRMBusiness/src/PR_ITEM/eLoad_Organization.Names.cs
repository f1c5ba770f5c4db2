// The value that Pr_Item_Selected_Employee.cs passes, cast to short, as the is_fund flag of
// Pr_Item_Organization_List.List_Pr_OrganizationID.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal enum eLoad_Organization
    {
        BEGIN_DAY
    }
}
