// Names that Pr_Employee_Salary_Base_New_View.cs reads as GARRERIA.Base.PPMessage.X (message ids:
// each text is its member name) and GARRERIA.Base.SQLcTable.X (statement texts: not in the tree,
// so empty, like the other statement constants of this folder).
namespace GARRERIA.Base
{
    internal static partial class PPMessage
    {
        public const string ERROR_CAL_FORMULAR_SERVER_WITH_FORMULAR = "ERROR_CAL_FORMULAR_SERVER_WITH_FORMULAR";
        public const string ERROR_CREATE_COLUMN_COMPUTER = "ERROR_CREATE_COLUMN_COMPUTER";
    }

    internal static partial class SQLcTable
    {
        public const string HR_MAP_COLUMN_API_PARTNER = "";
        public const string PR_REASON_TYPE = "";
    }
}
