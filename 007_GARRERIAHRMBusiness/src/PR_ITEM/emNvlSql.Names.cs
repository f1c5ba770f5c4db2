// Names that Pr_Item_Selected_Employee.cs read as emNvlSql.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class emNvlSql
    {
        public const string current_nvarchar_select = "";
    }
}
