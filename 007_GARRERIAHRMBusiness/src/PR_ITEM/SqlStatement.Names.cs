// Names that Dm_Pr_Project.cs read as SqlStatement.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SqlStatement
    {
        public const string SELECT_ALL = "";
    }
}
