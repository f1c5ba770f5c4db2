// Names that Pr_Dm_Salary_Level.cs read as StandardSystemService.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class StandardSystemService
    {
        public const string DAO_Where_No_Record = "";
    }
}
