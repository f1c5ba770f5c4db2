// The organization filter that Hr_Employee_Info_Extend.cs LoadData asks for by table name:
// the base filter (ObjectBase.GetPrOrganizationFilter) with its column named through that table.
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_Extend
    {
        string GetPrOrganizationFilter(string tableName)
        {
            return GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", tableName + ".PR_ORGANIZATION_ID");
        }
    }
}
