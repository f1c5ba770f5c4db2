// The statements Pr_Production.cs reads as SQLHelper.X(parameter names). Their SQL text is not in the
// tree: each gives its own name as the statement id, as the other statement-id classes of this folder do.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static class SQLHelper
    {
        internal static string LoadProductionByOrganization(params string[] parameterNames) { return "LoadProductionByOrganization"; }
        internal static string LoadEmployeeByOrganization(params string[] parameterNames) { return "LoadEmployeeByOrganization"; }
        internal static string LoadNormProduction(params string[] parameterNames) { return "LoadNormProduction"; }
        internal static string LoadNormItem(params string[] parameterNames) { return "LoadNormItem"; }
        internal static string LoadMovingEmployee(params string[] parameterNames) { return "LoadMovingEmployee"; }
        internal static string LoadProductionByItem(params string[] parameterNames) { return "LoadProductionByItem"; }
        internal static string LoadEmployeeProduction(params string[] parameterNames) { return "LoadEmployeeProduction"; }
        internal static string LoadEmptyProduction() { return "LoadEmptyProduction"; }
        internal static string GetUnitPriceItem(params string[] parameterNames) { return "GetUnitPriceItem"; }
    }
}
