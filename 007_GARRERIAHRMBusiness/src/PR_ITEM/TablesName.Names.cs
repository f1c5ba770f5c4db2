// Names that Dm_Pr_Project.cs read as TablesName.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class TablesName
    {
        public const string Dm_Pr_Project = "Dm_Pr_Project";
        public const string Dm_Pr_Project_Contract_Linkage = "Dm_Pr_Project_Contract_Linkage";
    }
}
