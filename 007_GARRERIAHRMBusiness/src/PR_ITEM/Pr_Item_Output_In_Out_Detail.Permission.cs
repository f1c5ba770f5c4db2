// CheckPermission, which Pr_Item_Output_In_Out_Detail.LoadData narrows its query with before the unit filter.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output_In_Out_Detail
    {
        /// <summary>The query (it ends in WHERE 1 = 1) limited to the organizations the user may see.</summary>
        private string CheckPermission(string query)
        {
            return query + " AND " + GetOrganizationFilter();
        }
    }
}
